// Stand-in for the Unity engine: the frame loop, coroutines and scene loading that the engine
// runs for the scripts. Not a Unity API: the host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>One frame is 1/20 s of game time (PlayerManager asks for 20 frames a second).</summary>
		public const float Step = 0.05f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static string pendingLevel;

		/// <summary>The scene builders, by scene name: each composes that scene's objects.</summary>
		public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action>();

		public static Action<string> Log = delegate { };

		/// <summary>An exception a script threw: reported, and the frame goes on, as in Unity.</summary>
		public static Action<string> Error = delegate { };
		public static int FrameCount { get; private set; }
		public static bool QuitRequested { get; internal set; }

		/// <summary>The name of a scene asked for that has no builder; the host stops there.</summary>
		public static string NotComposed { get; private set; }

		public static bool Android;

		/// <summary>Empties the scene and starts the clock again; PlayerPrefs are read from file.</summary>
		public static void Reset(string prefsFile)
		{
			Clear();
			resources.Clear();
			keys.Clear();
			pendingLevel = null;
			NotComposed = null;
			QuitRequested = false;
			FrameCount = 0;
			Time.time = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Application.loadedLevelName = null;
			PlayerPrefs.Open(prefsFile);
		}

		static void Clear()
		{
			foreach (GameObject g in objects) Kill(g);
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			GUI.Clear();
		}

		public static void Register(string name, Object asset) { resources[name] = asset; }

		public static void HoldKey(KeyCode key, bool down) { if (down) keys.Add(key); else keys.Remove(key); }

		/// <summary>Composes the named scene at once, from its builder.</summary>
		public static bool Load(string scene)
		{
			Clear();
			Application.loadedLevelName = scene;
			Action build;
			if (!Builders.TryGetValue(scene, out build))
			{
				NotComposed = scene;
				Log("Scene " + scene + " is not composed yet.");
				return false;
			}
			build();
			Log("Loaded scene " + scene);
			return true;
		}

		/// <summary>Runs one frame: Awake, Start, Update, FixedUpdate, the due coroutines, OnGUI,
		/// then the destroys and a scene load asked for during the frame.</summary>
		public static void Frame()
		{
			FrameCount++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Live())
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (MonoBehaviour b in Live())
				if (!b.started && b.enabled && !b.destroyed)
				{
					b.started = true;
					object r = Call(b, "Start");
					if (r is IEnumerator) b.StartCoroutine((IEnumerator)r);
				}
			foreach (MonoBehaviour b in Live())
				if (b.started && b.enabled && !b.destroyed) Call(b, "Update");
			foreach (MonoBehaviour b in Live())
				if (b.started && b.enabled && !b.destroyed) Call(b, "FixedUpdate");
			foreach (Coroutine c in coroutines.ToArray())
				if (c.IsDue()) c.Step();
			coroutines.RemoveAll(c => c.done);
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Live())
				if (b.started && b.enabled && !b.destroyed) Call(b, "OnGUI");
			GUI.EndFrame();
			foreach (Object o in destroyQueue.ToArray()) Kill(o);
			destroyQueue.Clear();
			objects.RemoveAll(g => g.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			PlayerPrefs.Flush();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		static List<MonoBehaviour> Live()
		{
			return behaviours.FindAll(b => !b.destroyed && b.owner.activeInHierarchy);
		}

		static void Kill(Object o)
		{
			if (o is GameObject)
			{
				GameObject g = (GameObject)o;
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
				foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
				if (g.transform.parent != null) g.transform.SetParentLocal(null);
			}
			else if (o is Component)
			{
				o.destroyed = true;
				((Component)o).owner.components.Remove((Component)o);
			}
			else o.destroyed = true;
		}

		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

		/// <summary>A method of that name and parameter count, whatever its access, on the type or
		/// a base type below the engine's own classes.</summary>
		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			string key = type.FullName + ":" + name + ":" + parameters;
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == parameters) { found = m; break; }
				if (found != null) break;
			}
			methodCache[key] = found;
			return found;
		}

		static object Call(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod(b.GetType(), name, 0);
			if (m == null) return null;
			return Invoke(m, b, null);
		}

		internal static object Invoke(MethodInfo m, object target, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(m.DeclaringType.Name + "." + m.Name, e.InnerException);
				return null;
			}
		}

		internal static void Report(string where, Exception e)
		{
			Error(where + ": " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}

	/// <summary>A running coroutine: a stack of iterators that waits on what it yields.</summary>
	public sealed class Coroutine
	{
		readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		float resumeTime;
		int resumeFrame;
		Coroutine waitFor;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			if (routine == null) done = true; else stack.Push(routine);
		}

		internal bool IsDue()
		{
			if (done) return false;
			if (owner.destroyed || !owner.owner.activeInHierarchy) { done = true; return false; }
			if (waitFor != null && !waitFor.done) return false;
			return Engine.FrameCount >= resumeFrame && Time.time + 0.0001f >= resumeTime;
		}

		internal void Step()
		{
			waitFor = null;
			while (!done)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Engine.Report("coroutine of " + owner.GetType().Name, e);
					done = true;
					return;
				}
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) done = true;
					continue;
				}
				object y = top.Current;
				if (y is WaitForSeconds) { resumeTime = Time.time + ((WaitForSeconds)y).seconds; resumeFrame = Engine.FrameCount + 1; return; }
				if (y is Coroutine) { if (((Coroutine)y).done) continue; waitFor = (Coroutine)y; return; }
				if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
				resumeFrame = Engine.FrameCount + 1;
				return;
			}
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
