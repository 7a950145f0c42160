/*
 * Tests that script the game through Run with text commands such as pref, scene, click, tap, wait,
 * send and set, then check saved prefs, textures, the loaded scene, object state and logged
 * output. Each test sets the prefs it relies on before loading a scene, so the scene starts from
 * known values. The assertions fix the rules for flag galleries, menus, settings, tournament
 * progress, the camera, the keeper and end-of-match buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests : GameTest
{
	/// <summary>
	/// Flags run from 0 to 7, and a side never lands on the other side's flag. For example, with
	/// player 1 and opponent 2, next skips 2 and gives 3. With player 6 and opponent 7, next stays
	/// at 6 because both 7 and the end block the move.
	/// </summary>
	[Theory]
	[InlineData(1, 2, "next_player", "flag_player_no", 3)]
	[InlineData(6, 7, "next_player", "flag_player_no", 6)]
	[InlineData(7, 2, "next_player", "flag_player_no", 7)]
	[InlineData(3, 2, "back_player", "flag_player_no", 1)]
	[InlineData(1, 0, "back_player", "flag_player_no", 1)]
	[InlineData(2, 1, "back_oplayer", "flag_oplayer_no", 0)]
	[InlineData(6, 7, "next_oplayer", "flag_oplayer_no", 7)]
	public void GallerySkipsTheOtherSideAndStopsAtTheEnds(int player, int opponent, string arrow, string key, int expected)
	{
		Run("pref flag_player_no " + player, "pref flag_oplayer_no " + opponent, "scene Quickplay", "click " + arrow);
		Assert.Equal(expected, Pref(key));
		// The shown texture must match the new number, on whichever side's flag the key belongs
		// to.
		Assert.Equal("flag_" + expected, Texture(key == "flag_player_no" ? "flag_player" : "flag_opponent"));
	}

	[Fact]
	public void GalleryIgnoresAPressWhileItsModelRuns()
	{
		// The second click comes only 0.5 seconds after the first, so it must be ignored and leave
		// the player flag at 1.
		Run("pref flag_oplayer_no 7", "scene Quickplay", "click next_player", "wait 0.5", "click next_player");
		Assert.Equal(1, Pref("flag_player_no"));
		Run("wait 2", "click next_player");
		Assert.Equal(2, Pref("flag_player_no"));
	}

	[Fact]
	public void LockedMenuIgnoresAClick()
	{
		// Once QuickPlay is pressed, the tournament press must not change the mode or the target
		// scene.
		Run("scene MainMenu", "click abtn_QuickPlay", "click abtn_tournament", "wait 3");
		Assert.Equal(1, Pref("is_Quickmatch"));
		Assert.Equal("Quickplay", Scene);
		// The same check repeats with touch taps on android.
		Run("scene MainMenu", "platform android", "tap abtn_QuickPlay", "tap abtn_tournament", "wait 3");
		Assert.Equal(1, Pref("is_Quickmatch"));
		Assert.Equal("Quickplay", Scene);
	}

	[Fact]
	public void MenuKeepsSavedTeamsAndGoesOnWithDrawnGroups()
	{
		// The saved flag 5 must survive loading the menu, and the unset opponent flag and sound
		// prefs must read 0.
		Run("pref flag_player_no 5", "pref is_tounament_team_set 1", "scene MainMenu");
		Assert.Equal(new[] { 5, 0, 0 }, new[] { Pref("flag_player_no"), Pref("flag_oplayer_no"), Pref("sound") });
		// With a team already set, the tournament button goes straight to tounament_2 and shows no
		// Admob interstitial.
		Run("click abtn_tournament", "wait 2");
		Assert.Equal("tounament_2", Scene);
		Assert.DoesNotContain("Admob interstitial shown", Output);
	}

	[Fact]
	public void TouchActsOnlyWhenItEndsOnTheButtonAndSoundNeedsSoundOn()
	{
		Run("pref flag_player_no 0", "scene MainMenu", "platform android", "hover abtn_more");
		Assert.Equal("abtn_more", Texture("abtn_more"));
		Rect inset = Get<GUITexture>("abtn_more").pixelInset;
		// The touch starts one pixel inside the inset's lower-left corner, so the button shows as
		// selected.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(inset.x + 1, inset.y + 1) } };
		Engine.Frame(Commands.step);
		Assert.Equal("abtn_more_selected", Texture("abtn_more"));
		Assert.False(Get<AudioSource>("abtn_more").isPlaying);
		// The touch ends at 700,400, away from the button, so the texture reverts and no URL
		// opens.
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(700, 400) } };
		Engine.Frame(Commands.step);
		Assert.Equal("abtn_more", Texture("abtn_more"));
		Assert.DoesNotContain("OpenURL", Output);
		Run("tap abtn_more");
		Assert.Contains("OpenURL", Output);
	}

	[Fact]
	public void HelpClosesOnEscape()
	{
		Run("scene Help");
		// The flag is set by hand so the test can see that Escape clears it.
		MainMenu.is_btn_press = true;
		Run("key Escape");
		Assert.False(Obj("help_window").active);
		Assert.False(MainMenu.is_btn_press);
	}

	[Theory]
	[InlineData("times 2", "Times_next", "times", 2, "Times_2")]
	[InlineData("times 0", "Times_back", "times", 0, "Times_0")]
	[InlineData("mode 1", "Mode_back", "mode", 0, "Mode_0")]
	[InlineData("sound 0", "Speaker_back", "sound", 1, "Speaker_0")]
	public void SettingsStepWithinTheirTextures(string saved, string arrow, string key, int expected, string shown)
	{
		Run("pref " + saved, "scene setting", "click " + arrow);
		Assert.Equal(expected, Pref(key));
		// The display object is named from the arrow's prefix, for example Speaker_back gives
		// Speaker_display.
		Assert.Equal(shown, Texture(arrow.Split('_')[0] + "_display"));
	}

	/// <summary>
	/// Only a tournament win below stage 3 moves on. Stage 2 won 1-0 becomes 3 and shows Next. A
	/// win at stage 3, a loss, or a 1-1 draw resets both prefs to 0. A quick match leaves them as
	/// they were.
	/// </summary>
	[Theory]
	[InlineData(1, 2, 1, 0, 2, 1, false)]
	[InlineData(0, 2, 1, 0, 3, 1, true)]
	[InlineData(0, 3, 1, 0, 0, 0, false)]
	[InlineData(0, 1, 0, 1, 0, 0, false)]
	[InlineData(0, 1, 1, 1, 0, 0, false)]
	public void MatchEndMovesEndsOrResetsTheTournament(int quick, int stage, int scored, int conceded, int nextStage, int teamSet, bool next)
	{
		Run("pref is_Quickmatch " + quick, "pref tounament_status " + stage, "pref is_tounament_team_set 1", "pref score_player " + scored, "pref score_opponent " + conceded, "scene LoadingScene5", "send NextHalf winner", "send NextHalf manage_window");
		Assert.Equal(new[] { nextStage, teamSet }, new[] { Pref("tounament_status"), Pref("is_tounament_team_set") });
		Assert.Equal(new[] { next, !next }, new[] { Obj("Next").active, Obj("Replay").active });
		if (scored == conceded)
			Assert.Equal("WithDraw !", Get<GUIText>("status").text);
	}

	[Fact]
	public void DrawPicksFourDifferentOpponentsButThePlayer()
	{
		// No team is saved, so the player's is 0, the draw's first guess for p2.
		for (int i = 0; i < 20; i++)
		{
			// The draw is repeated 20 times so that one lucky run can't pass the check.
			Run("scene tounament_1", "click play");
			int[] groups = Enumerable.Range(0, 4).Select(g => Pref("group_t_" + g)).ToArray();
			Assert.Equal(4, groups.Distinct().Count());
			Assert.All(groups, g => Assert.InRange(g, 0, 7));
			Assert.DoesNotContain(0, groups);
		}
	}

	[Fact]
	public void CameraStandsBehindTheCornerTakerAndStaysWithoutOne()
	{
		// Without a corner taker, the camera must not move between the 0.1 and 0.4 second marks.
		Run("scene LoadingScene5", "set camera InGameState_Script state CORNER_DOING", "wait 0.1");
		Vector3 before = Obj("camera").transform.position;
		Run("wait 0.3");
		Assert.Equal(before, Obj("camera").transform.position);
		Obj("corner_taker").transform.eulerAngles = new Vector3(0, 90, 0);
		Run("set camera InGameState_Script candidateToThrowIn corner_taker", "wait 0.1");
		Vector3 p = Obj("camera").transform.position;
		// With the taker turned 90 degrees, the camera sits at 15, 3, 40. Values are rounded to 3
		// places to absorb float error.
		Assert.Equal(new[] { 15f, 3f, 40f }, new[] { p.x, p.y, p.z }.Select(v => (float)System.Math.Round(v, 3)));
	}

	[Fact]
	public void KeeperOfEitherTagGoesToOriginAndOtherCollidersAreLeft()
	{
		// The second exit comes from a non-keeper collider and must log no error.
		Run("scene LoadingScene5", "send area OnTriggerExit keeper", "send area OnTriggerExit area");
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.GO_ORIGIN, Get<GoalKeeper_Script>("keeper").state);
		Assert.DoesNotContain("error", Output);
	}

	[Theory]
	[InlineData(1, "Replay", "LoadingScene5")]
	[InlineData(0, "Replay", "tounament_1")]
	[InlineData(0, "Next", "Quickplay")]
	public void GameOverButtonsLoadTheirScenes(int quick, string button, string scene)
	{
		// After Pause, each button must leave timeScale at 1 and set is_match_start before its
		// scene loads.
		Run("pref is_Quickmatch " + quick, "scene LoadingScene5", "set gameover_window GameObject active True", "click Pause", "click " + button, "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, Pref("is_match_start"));
		Assert.Equal(scene, Scene);
	}

	[Fact]
	public void NextHalfClosesItsWindowAndRestartsTime()
	{
		Run("scene LoadingScene5", "set half_window GameObject active True", "click Pause", "click Next_half");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Obj("half_window").active);
	}

	[Fact]
	public void TournamentAndQuickMatchButtons()
	{
		// Starting a new tournament shows a Tappx interstitial and clears both tournament prefs.
		Run("pref is_tounament_team_set 1", "pref tounament_status 2", "scene tounament_2", "click new", "wait 0.1");
		Assert.Contains("Tappx interstitial shown", Output);
		Assert.Equal(new[] { 0, 0 }, new[] { Pref("is_tounament_team_set"), Pref("tounament_status") });
		Assert.Equal("tounament_1", Scene);
		Run("click back", "wait 0.1");
		Assert.Equal("MainMenu", Scene);
		// A quick match start clears is_tournament, even when it was 2.
		Run("pref is_tournament 2", "scene Quickplay", "click play", "wait 0.1");
		Assert.Equal(new[] { 0, 1 }, new[] { Pref("is_tournament"), Pref("is_match_start") });
		Assert.Equal("LoadingScene5", Scene);
		Run("scene Quit", "click play", "wait 0.1");
		Assert.Equal("LoadingScene5", Scene);
		Run("scene Quit", "key Escape");
		Assert.True(Application.quit);
	}
}
