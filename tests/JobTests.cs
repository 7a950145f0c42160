/*
 * Drives the game through the host's typed commands and checks what it leaves behind: scene names,
 * PlayerPrefs values, texture names, object activity, time scale and the console output that
 * GameTest captures. Each test begins from the scene its first command loads, and "wait" advances
 * whole 0.1 s frames so a delayed load or an animation can be seen partway. Output checks rely on
 * the ad classes printing a line for each load or show. Static script counters outlive a test, so
 * tests compare them with values read at their start rather than with fixed numbers.
 */
using UnityEngine;
using Xunit;

// One test for each job of shared/JOBS.md, from the scene where it starts.
public class JobTests : GameTest
{
	[Fact]
	public void MenuStartRequestsAnInterstitialAndSavesFirstRunDefaults()
	{
		Run("scene MainMenu");
		Assert.Contains("Admob interstitial loaded", Output);
		Assert.False(MainMenu.is_btn_press);
		// GameTest clears every pref, so these are the values MainMenu writes on a first run:
		// match start 1, player flag 0, opponent flag 2, sound 1.
		Assert.Equal(new[] { 1, 0, 2, 1 }, new[] { Pref("is_match_start"), Pref("flag_player_no"), Pref("flag_oplayer_no"), Pref("sound") });
	}

	[Fact]
	public void ButtonHoverHighlightsAndPlaysItsSound()
	{
		Run("scene MainMenu", "hover abtn_more");
		// Hover sends OnMouseEnter only; the texture keeps its "_selected" name until leave sends
		// OnMouseExit.
		Assert.Equal("abtn_more_selected", Texture("abtn_more"));
		Assert.True(Get<AudioSource>("abtn_more").isPlaying);
		Run("leave abtn_more");
		Assert.Equal("abtn_more", Texture("abtn_more"));
	}

	[Fact]
	public void QuickMatchLocksTheMenuAndLoadsQuickplay()
	{
		Run("scene MainMenu", "click abtn_QuickPlay");
		// Click runs no frame, so the pref and the out animation come from OnMouseUp itself.
		Assert.Equal(1, Pref("is_Quickmatch"));
		Assert.True(MainMenu.is_btn_press);
		Assert.True(Get<Animation>("abtn_setting").IsPlaying("out_setting"));
		// 1.7 s is 17 frames: the loading window shows but the scene is still MainMenu; 1.3 s
		// more, 30 frames in all, must reach Quickplay.
		Run("wait 1.7");
		Assert.True(Obj("Loading").active);
		Assert.Equal("MainMenu", Scene);
		Run("wait 1.3");
		Assert.Equal("Quickplay", Scene);
	}

	[Fact]
	public void TournamentWithNoGroupsShowsAnAdThenTeamSelection()
	{
		// is_Quickmatch is set first so the test shows the tournament path resetting it to 0.
		Run("scene MainMenu", "pref is_Quickmatch 1", "click abtn_tournament", "wait 4");
		Assert.Equal(0, Pref("is_Quickmatch"));
		Assert.Contains("Admob interstitial shown", Output);
		Assert.Equal("tounament_1", Scene);
	}

	[Fact]
	public void SettingAndHelpShowAnAdAndHelpClosesOnClick()
	{
		Run("scene MainMenu", "click abtn_setting", "wait 4");
		Assert.Contains("Admob interstitial shown", Output);
		Assert.Equal("setting", Scene);
		Run("scene MainMenu", "click abtn_hellp", "wait 4");
		Assert.Contains("Tappx interstitial shown", Output);
		Assert.Equal("Help", Scene);
		// is_btn_press is static, so it is set directly to show that clicking the help window
		// clears it.
		MainMenu.is_btn_press = true;
		Run("click help_window");
		Assert.False(Obj("help_window").active);
		Assert.False(MainMenu.is_btn_press);
	}

	[Fact]
	public void MenuButtonsOfOtherScreensAndStoreLinks()
	{
		// With the team already set, "continue" keeps tounament_2 after one frame, while "shop"
		// must reach shop_football within 20 frames.
		Run("scene tounament_2", "pref is_tounament_team_set 1", "click continue", "wait 0.1");
		Assert.Equal("tounament_2", Scene);
		Run("click shop", "wait 2");
		Assert.Equal("shop_football", Scene);
		Run("scene Quickplay", "click play_ad", "wait 3");
		Assert.Contains("Admob interstitial shown", Output);
		Assert.Equal("LoadingScene5", Scene);
		Assert.Equal(1, Pref("is_Quickmatch"));
		Run("scene Quickplay", "click back", "wait 0.1");
		Assert.Equal("MainMenu", Scene);
		// Rating, abtn_more and hunting each open a store address, checked in the output.
		Run("click Rating", "click abtn_more", "click hunting");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.soccermatch", Output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000", Output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.wildtracker", Output);
		// On the default platform, Escape in the menu shows an interstitial and loads Quit.
		Run("key Escape", "wait 0.1");
		Assert.Contains("Tappx interstitial shown", Output);
		Assert.Equal("Quit", Scene);
	}

	[Fact]
	public void SettingsShowTheSavedChoicesAndSaveASteppedOne()
	{
		// Prefs are set before the scene so its scripts read them on start: times 1 shows Times_1
		// and mode 2 Mode_2, but sound 1 shows Speaker_0.
		Run("pref times 1", "pref mode 2", "pref sound 1", "scene setting");
		Assert.Equal(new[] { "Times_1", "Mode_2", "Speaker_0" }, new[] { Texture("Times_display"), Texture("Mode_display"), Texture("Speaker_display") });
		// Next steps times from 1 to 2 and flips sound from 1 to 0, whose display then shows
		// Speaker_1.
		Run("click Times_next", "click Speaker_next");
		Assert.Equal(new[] { 2, 0 }, new[] { Pref("times"), Pref("sound") });
		Assert.Equal(new[] { "Times_2", "Speaker_1" }, new[] { Texture("Times_display"), Texture("Speaker_display") });
		Run("platform android", "key Escape", "wait 0.1");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void GalleryStepsATeamAndRunsItsModelOutAndIn()
	{
		Run("pref flag_player_no 4", "pref flag_oplayer_no 2", "scene Quickplay");
		Assert.Equal(new[] { "flag_4", "flag_2" }, new[] { Texture("flag_player"), Texture("flag_opponent") });
		// back_oplayer steps the opponent from 2 to 1; the flag changes at once, but the kit waits
		// for the model's out animation, one second of game time, so it still reads kit_2.
		Run("click back_oplayer");
		Assert.Equal(1, Pref("flag_oplayer_no"));
		Assert.Equal("flag_1", Texture("flag_opponent"));
		Assert.Equal("kit_2", Get<Renderer>("ch_oplayer").material.mainTexture.name);
		// After 1.1 s the kit is kit_1 and in_opponent plays; 1.1 s later the character rests,
		// facing y 0.
		Run("wait 1.1");
		Assert.Equal("kit_1", Get<Renderer>("ch_oplayer").material.mainTexture.name);
		Assert.True(Get<Animation>("model_opponent").IsPlaying("in_opponent"));
		Run("wait 1.1");
		Assert.True(Get<Animation>("ch_oplayer").IsPlaying("rest"));
		Assert.Equal(0f, Obj("model_opponent").transform.eulerAngles.y);
		Run("platform android", "key Escape", "wait 0.1");
		// loadedLevelName keeps the spelling given to LoadLevel, so the lowercase "mainmenu" is
		// the name the gallery loads.
		Assert.Equal("mainmenu", Scene);
	}

	[Fact]
	public void TournamentDrawThenTheTournamentMatch()
	{
		// Play in tounament_1 must mark the team set, start at status 0 and reach tounament_2
		// within one frame.
		Run("pref flag_player_no 3", "scene tounament_1", "click play", "wait 0.1");
		Assert.Equal("tounament_2", Scene);
		Assert.Equal(new[] { 1, 0 }, new[] { Pref("is_tounament_team_set"), Pref("tounament_status") });
		Run("click play", "wait 2.5");
		Assert.Contains("Admob interstitial shown", Output);
		Assert.Equal(2, Pref("is_tournament"));
		Assert.Equal("LoadingScene5", Scene);
	}

	[Fact]
	public void FlagsShowTheTeamsAndTheCurrentRound()
	{
		// With status 2 the opponent is read from group_t_2 and written to flag_oplayer_no; only
		// round_2, the current round, shows round_1.
		Run("pref flag_player_no 1", "pref group_t_2 6", "pref tounament_status 2", "scene tounament_2");
		Assert.Equal(new[] { "flag_1", "flag_6" }, new[] { Texture("flag_player"), Texture("flag_opponent") });
		Assert.Equal(6, Pref("flag_oplayer_no"));
		Assert.Equal(new[] { "round_0", "round_0", "round_1", "round_0" }, new[] { Texture("round_0"), Texture("round_1"), Texture("round_2"), Texture("round_3") });
		Run("scene LoadingScene5");
		Assert.Equal(new[] { "flag_1", "flag_6" }, new[] { Texture("team_player"), Texture("team_opponent") });
		Assert.Equal(new[] { "Team 1", "Team 6" }, new[] { Get<GUIText>("team_player").text, Get<GUIText>("team_opponent").text });
	}

	[Fact]
	public void PauseStopsTimeUntilResume()
	{
		Run("scene LoadingScene5", "click Pause");
		// With timeScale 0 each frame adds no game time, so timers and coroutines stand still
		// until Resume; leaving by Mainmenu must restore 1.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Obj("pause_window").active);
		Run("click Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Obj("pause_window").active);
		Run("click Pause", "click Mainmenu", "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, Pref("is_match_start"));
		Assert.Equal("mainmenu", Scene);
	}

	[Fact]
	public void MatchEndNamesTheWinnerAndOpensTheGameOverWindow()
	{
		Run("pref flag_player_no 5", "pref flag_oplayer_no 7", "scene LoadingScene5");
		Assert.Equal(new[] { "flag_5", "flag_7" }, new[] { Texture("result_flag_player"), Texture("result_flag_opponent") });
		// score_player is unset, so GetInt gives 0 and the opponent, team 7, wins with 2; the text
		// must match exactly, double space included.
		Run("pref score_opponent 2", "send NextHalf winner", "send NextHalf manage_window");
		Assert.Equal("Team 7  Is Winer", Get<GUIText>("status").text);
		Assert.Equal(new[] { true, true, false }, new[] { Obj("gameover_window").active, Obj("Next").active, Obj("Replay").active });
		Assert.Equal(1, Pref("tounament_status"));
	}

	[Fact]
	public void CameraClosesFivePercentOfTheGapEachFrame()
	{
		Run("scene LoadingScene5");
		// The goal is z -20, so 5 percent of the gap of 10 is 0.5 and one frame moves -30 to
		// -29.5, checked to three decimals; a positive x angle means the camera looks down at the
		// ball.
		Assert.Equal(-29.5f, Obj("camera").transform.position.z, 3);
		Assert.True(Obj("camera").transform.eulerAngles.x > 0);
	}

	[Fact]
	public void KeeperLeavingTheAreaGoesToOrigin()
	{
		// The keeper's Collider is the argument of the OnTriggerExit sent to the area.
		Run("scene LoadingScene5", "send area OnTriggerExit keeper_opponent");
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.GO_ORIGIN, Get<GoalKeeper_Script>("keeper_opponent").state);
	}

	[Fact]
	public void QuitDialogCachesAnAdAndAnswersEachButton()
	{
		// Starting the Quit scene caches an interstitial; More opens a store address, No returns
		// to MainMenu after one frame, and Yes sets Application.quit, which ends the host's read
		// loop.
		Run("scene Quit");
		Assert.Contains("Chartboost interstitial cached at HomeScreen", Output);
		Run("click More");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.studio.game", Output);
		Run("click No", "wait 0.1");
		Assert.Equal("MainMenu", Scene);
		Run("scene Quit", "click Yes");
		Assert.True(Application.quit);
	}

	[Fact]
	public void MusicFollowsTheSoundSettingAndResizeScalesToTheScreen()
	{
		Screen.width = 1600;
		Screen.height = 960;
		Run("pref flag_player_no 0", "pref sound 0", "scene MainMenu");
		Assert.False(Get<AudioSource>("music").isPlaying);
		Rect inset = Get<GUITexture>("background").pixelInset;
		// Doubling the screen doubles the inset (100, 60, 600, 360) built for 800 by 480; sound 0
		// leaves the music stopped.
		Assert.Equal(new[] { 200f, 120f, 1200f, 720f }, new[] { inset.x, inset.y, inset.width, inset.height });
	}

	[Fact]
	public void AdScriptsLoadAndShowTheirAds()
	{
		// counter1 is static and outlives scenes and tests, so the banner is checked against its
		// starting parity: active on this load when that count is even, and the next load flips
		// it.
		int awakes = AdController1.counter1;
		Run("scene MainMenu");
		Assert.Contains("Tappx interstitial loaded", Output);
		Assert.Contains("Unity Ads initialized", Output);
		Assert.Contains("Admob banner shown at Bottom", Output);
		Assert.Equal(awakes % 2 == 0, Obj("banner").active);
		Run("scene MainMenu");
		Assert.Equal(awakes % 2 == 1, Obj("banner").active);
		Run("scene tounament_1");
		Assert.Contains("Unity Ads shown", Output);
		Run("scene Quickplay");
		Assert.Contains("Chartboost interstitial shown at Default", Output);
		int counted = AdController2.counter1;
		Run("scene LoadingScene5");
		// AdController2's static counter1 must grow by one for each match scene load.
		Assert.Equal(counted + 1, AdController2.counter1);
	}
}
