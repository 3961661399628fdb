/*
 * Drives the title scene as a player would: each test starts Title through Play.Start with its own
 * PlayerPrefs, taps buttons by name, lets game time pass, then checks the scene reached, the
 * PlayerPrefs stored and that no errors were logged. Play.Start rewrites the shared prefs file and
 * reseeds Random, so each test begins from only the prefs it passes.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void NewGameStoresFontLanguageAndLoadsOpening()
	{
		GameHost game = Play.Start("Title");
		game.Tap("startgame");
		Assert.Contains("Starting Game", game.ScreenText());
		game.Wait(1.2f);
		// The three font choices appear once 1.2 seconds have passed after Starting Game.
		Assert.Equal(new[] { "小さい/small", "ふつう/Normal", "大きい/Large" }, game.Buttons());
		// Large is picked, then taken back with Reselect, so the stored font is the last pick:
		// small, which the check below reads as 1.
		game.Tap("大きい/Large", "選びなおす/Reselect", "小さい/small");
		game.FitsTheScreen();
		// The first English is refused with No and has to be chosen again before Yes confirms it.
		game.Tap("進む/Ready", "英語/English", "いいえ/No", "英語/English", "はい/Yes");
		game.Wait(1.5f);
		Assert.Equal("Opening", game.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("i_playerdata_font"));
		Assert.Equal(1, PlayerPrefs.GetInt("language"));
		// A new game stores 0 here, while Continue with a save turns a stored 2 into 1.
		Assert.Equal(0, PlayerPrefs.GetInt("i_StartMain"));
		game.NoErrors();
	}

	[Fact]
	public void ContinueWithoutSaveReturnsToMenu()
	{
		GameHost game = Play.Start("Title", false, "i_playerdata_font=3");
		game.Tap("continue");
		game.Wait(1.5f);
		Assert.Equal("Title", game.Scene);
		Assert.Contains("startgame", game.Buttons());
		game.NoErrors();
	}

	[Fact]
	public void ContinueWithSaveLoadsMain()
	{
		// With Saved=1 present, Continue goes on to Main instead of falling back to the menu.
		GameHost game = Play.Start("Title", false, "i_playerdata_font=3", "Saved=1", "i_StartMain=2");
		game.Tap("continue");
		game.Wait(1.5f);
		Assert.Equal("Main", game.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("i_StartMain"));
		game.NoErrors();
	}

	[Fact]
	public void OptionsStoreEachSetting()
	{
		GameHost game = Play.Start("Title", false, "i_playerdata_font=2");
		game.Tap("option");
		game.Tap("Vibration", "Vibration", "オフ/Off");
		Assert.Contains("Vibration is now Off", game.ScreenText());
		game.Tap("NextBtn", "Sound", "Sound", "オフ/Off", "NextBtn");
		game.Tap("battle size", "６０", "NextBtn");
		game.Tap("Graphics", "Low resolution", "オン/On", "NextBtn");
		// Each setting switched Off or On is read back as 1, and the battle size as the number
		// tapped.
		Assert.Equal(1, PlayerPrefs.GetInt("vibration"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(60, PlayerPrefs.GetInt("battlesize"));
		Assert.Equal(1, PlayerPrefs.GetInt("field"));
		game.Tap("Finish");
		Assert.Contains("option", game.Buttons());
		game.NoErrors();
	}

	[Fact]
	public void ExitOnAndroidFadesThenQuits()
	{
		// Without the Android flag the title offers no exit button at all.
		Assert.DoesNotContain("exit", Play.Start("Title", false, "i_playerdata_font=2").Buttons());
		GameHost game = Play.Start("Title", true, "i_playerdata_font=2");
		game.Tap("exit");
		game.Wait(1f);
		Assert.False(game.Ended);
		// At 1 second the fade is nearly opaque but the game has not ended; it ends within the
		// next 1.2 seconds.
		Assert.True(((CameraFade)Camera.main.GetComponent(typeof(CameraFade))).alpha > 0.9f);
		game.Wait(1.2f);
		Assert.True(game.Ended);

		game = Play.Start("Title", true, "i_playerdata_font=2");
		// On Android, Escape ends the game at once, with no fade wait.
		game.Key(KeyCode.Escape, true);
		Assert.True(game.Ended);
	}

	[Fact]
	public void FirstLaunchStoresDefaults()
	{
		GameHost game = Play.Start("Title");
		Assert.Equal(2, PlayerPrefs.GetInt("i_playerdata_font"));
		Assert.Equal(40, PlayerPrefs.GetInt("battlesize"));
		Assert.Contains("startgame", game.Buttons());
		game.NoErrors();
	}
}
