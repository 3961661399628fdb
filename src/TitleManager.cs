/*
 * Routes title menu choices and in-event clicks to TitleScript, keeps the step counter, and resets
 * the GUI when an event ends; Start must run first to find both components on "Managers".
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class TitleManager : MonoBehaviour
{
	public TitleManager()
	{
	}

	public new virtual void Start()
	{
		this.gui = (TitleGUI)GameObject.Find("Managers").GetComponent(typeof(TitleGUI));
		this.script = (TitleScript)GameObject.Find("Managers").GetComponent(typeof(TitleScript));
		// 0 means the key was never saved, so a default of 40 is written.
		if (PlayerPrefs.GetInt("battlesize") == 0)
		{
			PlayerPrefs.SetInt("battlesize", 40);
		}
	}

	public new virtual void StartEvent(int id)
	{
		this.gui.ShowNext();
		this.gui.isEvent = true;
		// Reset before the script starts, so the first RunEvent passes step 1.
		this.progress = 0;
		this.script.StartEvent(id);
	}

	public new virtual void RunEvent(int selection)
	{
		this.progress++;
		this.gui.HideInfo();
		this.gui.HideSelection();
		// The info text and choices are cleared before the next step runs.
		this.script.StartCoroutine_Auto(this.script.Run(this.progress, selection));
	}

	public new virtual void SetProgress(int id)
	{
		// Stored one less, since RunEvent increments before use: SetProgress(5) makes the next
		// step 5.
		this.progress = id - 1;
	}

	public new virtual void EndEvent()
	{
		this.gui.HideBackGround();
		this.gui.HideSelection();
		this.gui.HideTalk();
		this.gui.HideText();
		this.gui.HideNext();
		this.gui.isEvent = false;
	}

	public new virtual void Update()
	{
		// On Android the back key quits the app.
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public new virtual void Main()
	{
	}

	private TitleGUI gui;

	private TitleScript script;

	private int progress;
}
