// The start's part of Unity: each scene built in code, with its objects and the values set on their scripts.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Index of the next button position; Build resets it so each scene lays its buttons out from
	/// the grid's first cell.
	/// </summary>
	static int slot;
	/// <summary>
	/// Art shared by every scene: flag_0 to flag_7, kit_0 to kit_7 and "Team 0" to "Team 7", so one
	/// team number picks a matching flag, kit and name.
	/// </summary>
	static readonly Texture2D[] flags = Textures("flag_", 8);
	static readonly Texture2D[] kits = Textures("kit_", 8);
	static readonly string[] names = Enumerable.Range(0, 8).Select(i => "Team " + i).ToArray();

	/// <summary>
	/// Engine.Frame calls this after clearing the old objects and before Awake; names match
	/// case-insensitively, so "MainMenu" and "mainmenu" build the same scene while
	/// Application.loadedLevelName keeps the spelling that was loaded. An unknown name only logs
	/// and leaves the scene empty, as shop_football is.
	/// </summary>
	public static void Build(string scene)
	{
		slot = 0;
		switch (scene.ToLowerInvariant())
		{
			case "mainmenu":
				GameObject loading = Menu();
				// Each menu script gets the scene's hidden "Loading" object as its loading window.
				Button<MainMenu>("Rating", null, m => { m.btn = MainMenu.Status.Rating; m.Loaing_window = loading; });
				Button<MainMenu>("hunting", null, m => m.btn = MainMenu.Status.HUNTING);
				// The inner Add returns its component, so .gameObject hands the same object to the
				// outer Add; the banner starts inactive.
				Add<AdController1>(Add<UnityAdsInit>(Obj("Ads")).gameObject).ads = Obj("banner", null, false);
				Add<Music>(Add<AudioSource>(Obj("music")).gameObject);
				// The inset is laid out for an 800 by 480 screen; the resize test expects it
				// doubled on a 1600 by 960 one.
				Add<Resize>(Add<GUITexture>(Obj("background"), g => g.pixelInset = new Rect(100, 60, 600, 360)).gameObject);
				break;
			case "help":
				Menu();
				Add<Hellp>(Add<GUITexture>(Obj("help_window")).gameObject);
				Add<TappxLoad>(Obj("Ads"));
				break;
			case "setting":
				// Each setting gets one display and one button per Key, named like "Times_next";
				// all of them share that display and one texture array, two textures for Speaker
				// and three (e.g. Times_0 to Times_2) for the others.
				foreach (Settings._setting s in Enum.GetValues(typeof(Settings._setting)))
				{
					GUITexture display = Add<GUITexture>(Obj(s + "_display"));
					Texture2D[] textures = Textures(s + "_", s == Settings._setting.Speaker ? 2 : 3);
					foreach (Settings.Key k in Enum.GetValues(typeof(Settings.Key)))
						Button<Settings>(s + "_" + k, null, b => { b.btn = s; b.keys = k; b.textures = textures; b.gui_texture = display; });
				}
				// Button needs an init, so a script with no values to set gets an empty one.
				Button<Buttons>("title", null, b => { });
				break;
			case "quickplay":
				loading = Gallery(false);
				Button<PlayMatch>("play", null, p => { p.btn = PlayMatch.Statuss.Play_Qmatch; p.Loaing_window = loading; });
				Button<MainMenu>("play_ad", null, m => { m.btn = MainMenu.Status.Play_quick_match; m.Loaing_window = loading; });
				Button<MainMenu>("back", null, m => { m.btn = MainMenu.Status.Back; m.Loaing_window = loading; });
				Add<ChartBoostAds>(Obj("Ads"));
				break;
			case "tounament_1":
				loading = Gallery(true);
				Button<PlayMatch>("play", null, p => { p.btn = PlayMatch.Statuss.Play_Status; p.Loaing_window = loading; });
				Button<PlayMatch>("back", null, p => { p.btn = PlayMatch.Statuss.Back; p.Loaing_window = loading; });
				Add<UnityAdController>(Obj("Ads"));
				break;
			case "tounament_2":
				loading = Loading();
				foreach (bool player in new[] { true, false })
					Add<TournamentFlags>(Add<GUITexture>(Obj(player ? "flag_player" : "flag_opponent")).gameObject, f => { f.is_player_team = player; f.Flag = flags; });
				for (int i = 0; i < 4; i++)
				{
					int round = i;
					// Rounds get statuses 0 to 3, each with its own pair of textures named round_0
					// and round_1.
					Add<TournamentStatus>(Add<GUITexture>(Obj("round_" + i)).gameObject, t => { t.status = round; t.tex = Textures("round_", 2); });
				}
				Button<PlayMatch>("play", null, p => { p.btn = PlayMatch.Statuss.Play_Tmatch; p.Loaing_window = loading; });
				Button<PlayMatch>("new", null, p => { p.btn = PlayMatch.Statuss.New_tounament; p.Loaing_window = loading; });
				Button<PlayMatch>("back", null, p => { p.btn = PlayMatch.Statuss.Back; p.Loaing_window = loading; });
				Button<MainMenu>("continue", null, m => { m.btn = MainMenu.Status.Play_tounament; m.Loaing_window = loading; });
				Button<MainMenu>("shop", null, m => { m.btn = MainMenu.Status.New_tounament; m.Loaing_window = loading; });
				Add<TappxLoad>(Obj("Ads"));
				break;
			case "loadingscene5":
				Match();
				break;
			case "quit":
				loading = Loading();
				// One button per Quit.btns value, named after it, e.g. "Yes", "No" and "More" in
				// the tests.
				foreach (Quit.btns b in Enum.GetValues(typeof(Quit.btns)))
					Button<Quit>(b.ToString(), null, q => q.btn = b);
				Button<PlayMatch>("play", null, p => { p.btn = PlayMatch.Statuss.Play_quick_match; p.Loaing_window = loading; });
				Add<UnityAdController>(Obj("Ads"));
				break;
			case "shop_football":
				break;
			default:
				Debug.Log("no scene " + scene);
				break;
		}
	}

	// The menu's five buttons over their parent "MainMenu", with Admob and the loading window.
	static GameObject Menu()
	{
		// The two arrays pair a button name with its action by index, so they must keep the same
		// length and order; each button also gets an Animation.
		GameObject loading = Loading();
		GameObject menu = Obj("MainMenu");
		string[] buttons = { "abtn_QuickPlay", "abtn_tournament", "abtn_setting", "abtn_hellp", "abtn_more" };
		MainMenu.Status[] actions = { MainMenu.Status.Quick_Match, MainMenu.Status.Tournament, MainMenu.Status.Setting, MainMenu.Status.Helps, MainMenu.Status.MoreGames };
		for (int i = 0; i < buttons.Length; i++)
		{
			MainMenu.Status action = actions[i];
			Add<Animation>(Button<MainMenu>(buttons[i], menu, m => { m.btn = action; m.Loaing_window = loading; }).gameObject);
		}
		return loading;
	}

	// Admob and the loading window, which every scene with buttons has.
	static GameObject Loading()
	{
		Add<GoogleMobileAdsDemoScript>(Obj("Admob"));
		return Obj("Loading", null, false);
	}

	// The team gallery: both sides in a quick match, the player's alone in a tournament.
	static GameObject Gallery(bool tournament)
	{
		// Index 0 is the player's side and 1 the opponent's; a tournament builds only side 0, so
		// kit[1] and flag[1] stay null there.
		Renderer[] kit = new Renderer[2];
		GUITexture[] flag = new GUITexture[2];
		string[] models = { "model_player", "model_opponent" }, characters = { "ch_player", "ch_oplayer" }, displays = { "flag_player", "flag_opponent" };
		for (int side = 0; side < (tournament ? 1 : 2); side++)
		{
			Add<Animation>(Obj(models[side]));
			kit[side] = Add<Renderer>(Add<Animation>(Obj(characters[side])).gameObject);
			flag[side] = Add<GUITexture>(Obj(displays[side]));
		}
		foreach (PlayerGallary.Arrow_ a in Enum.GetValues(typeof(PlayerGallary.Arrow_)))
			if (!tournament || a <= PlayerGallary.Arrow_.back_player)
				Button<PlayerGallary>(a.ToString(), null, g =>
				{
					g.btn = a;
					g.is_tounament = tournament;
					g.tex_Flag = flags;
					g.players_tex = kits;
					g.player_rendr = kit[0];
					g.oplayer_rendr = kit[1];
					g.gui_Flag = flag[a <= PlayerGallary.Arrow_.back_player ? 0 : 1];
				});
		return Loading();
	}

	static void Match()
	{
		GameObject ball = Obj("ball");
		GameObject camera = Obj("camera");
		// With the ball at the origin, the camera's goal is its offset (0, 10, -20); starting at z
		// -30 leaves a gap of 10, which the camera test expects one frame to narrow to -29.5.
		camera.transform.position = new Vector3(0, 10, -30);
		Add<InGameState_Script>(camera);
		Add<Camera_Script>(camera, c => { c.target = ball.transform; c.targetOffsetPos = new Vector3(0, 10, -20); });
		Obj("corner_taker").transform.position = new Vector3(30, 0, 40);
		foreach (string tag in new[] { "GoalKeeper", "GoalKeeper_Oponent" })
			Add<Collider>(Add<GoalKeeper_Script>(Obj(tag == "GoalKeeper" ? "keeper" : "keeper_opponent")).gameObject).gameObject.tag = tag;
		Add<Area_Script>(Add<Collider>(Obj("area")).gameObject);

		// The three windows start inactive, and buttons parented to them are inactive through
		// activeInHierarchy, so click refuses them until their window is shown.
		GameObject pause = Obj("pause_window", null, false), half = Obj("half_window", null, false), over = Obj("gameover_window", null, false);
		Button<Pause>("Pause", null, p => { p.btn = Pause.statuss.Pause; p.window_owned = pause; });
		Button<Pause>("Resume", pause, p => { p.btn = Pause.statuss.Resume; p.window_owned = pause; });
		Button<Pause>("Mainmenu", pause, p => p.btn = Pause.statuss.Mainmenu);
		Button<Pause>("Next_half", half, p => { p.btn = Pause.statuss.Next_half; p.window_owned = half; });
		Add<NextHalf>(Obj("NextHalf"), n =>
		{
			// The init runs at once within Add, so these result objects exist before Awake; they
			// sit under the game-over window.
			n.flag_player = Add<GUITexture>(Obj("result_flag_player", over));
			n.flag_opponent = Add<GUITexture>(Obj("result_flag_opponent", over));
			n.flag_texture = flags;
			n.name_flag = names;
			n.text_status = Add<GUIText>(Obj("status", over));
			n.gameover_window = over;
			n.next_btn = Button<Pause>("Next", over, p => p.btn = Pause.statuss.Next).gameObject;
			n.replay_btn = Button<Pause>("Replay", over, p => p.btn = Pause.statuss.Replay).gameObject;
		});
		foreach (bool player in new[] { true, false })
			Add<GameFlags>(Add<GUITexture>(Obj(player ? "team_player" : "team_opponent")).gameObject, f => { f.is_player_team = player; f.Flag = flags; f.name_ = names; f.text_gui = f.gameObject.AddComponent<GUIText>(); });
		Add<AdController2>(Obj("Ads"));
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		// The constructor already adds the object to Engine.objects; a null parent keeps it at the
		// top level.
		GameObject o = new GameObject(name) { active = active };
		o.transform.parent = parent == null ? null : parent.transform;
		return o;
	}

	static T Add<T>(GameObject o, Action<T> init = null) where T : Component, new()
	{
		// init runs right after the component is added and before the engine calls Awake, so
		// scripts see their values from their first message.
		T c = o.AddComponent<T>();
		if (init != null)
			init(c);
		return c;
	}

	// A button: a GUITexture in a slot of its own, an AudioSource and the script with its textures and sound.
	static T Button<T>(string name, GameObject parent, Action<T> init) where T : MonoBehaviour, new()
	{
		GameObject o = Obj(name, parent);
		// With a count of 1 the texture is named after the button itself; the hover texture is
		// that name plus "_selected".
		Texture2D normal = Textures(name, 1)[0];
		// Buttons fill a grid of 16 per row, 50 px apart, each inset 40 by 40: slot 17 gives (50,
		// 50, 40, 40).
		Add<GUITexture>(o, g => { g.texture = normal; g.pixelInset = new Rect(slot % 16 * 50, slot / 16 * 50, 40, 40); });
		slot++;
		Add<AudioSource>(o);
		T script = Add<T>(o, init);
		// Every button script type must declare public fields normal_texture, selectr_texture and
		// btn_sound; GetField returns null otherwise and the call then throws.
		typeof(T).GetField("normal_texture").SetValue(script, normal);
		typeof(T).GetField("selectr_texture").SetValue(script, Textures(name + "_selected", 1)[0]);
		typeof(T).GetField("btn_sound").SetValue(script, new AudioClip { name = "click" });
		return script;
	}

	static Texture2D[] Textures(string name, int count)
	{
		// Count 1 gives the bare name, larger counts an index suffix: Textures("kit_", 8) makes
		// kit_0 to kit_7.
		return Enumerable.Range(0, count).Select(i => new Texture2D { name = count == 1 ? name : name + i }).ToArray();
	}
}
