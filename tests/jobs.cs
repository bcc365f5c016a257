/*
 * Exercises each job of the scripts with xUnit. Every test loads a level, builds the objects it
 * needs with the host helpers or by hand, steps frames, and checks the level, positions, texts,
 * sounds, PlayerPrefs and the scripts' statics. All tests share the engine's static state: the
 * object list, input, time, PlayerPrefs and those statics. For that reason the assembly attribute
 * runs the tests one at a time, and the constructor, run before each test, resets the levels,
 * objects, prefs and flags.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each job the scripts offer, through the scripts as the example's host joins them.
public class jobs
{
	public jobs()
	{
		Application.levelNames = new[] { "splash", "menu", "game", "tutorial", "market" };
		Application.LoadLevel(0);
		PlayerPrefs.DeleteAll();
		star_manager.spawn = touch2.shoot = Advertisement.ready = Advertisement.shown = false;
	}

	static void click(Component c) => c.gameObject.SendMessage("OnMouseDown");

	static void game()
	{
		// Loading first clears the previous objects; the frame after building runs every Start.
		Application.LoadLevel(2);
		host.game();
		Host.Frame();
	}

	// The market level: its camera between the two pages, the arrows, a ball and a mannequin on sale, each with its
	// label, "buying" (with a close button) and "not" dialogs.
	static market_camera_behav market()
	{
		Application.LoadLevel(4);
		var cam = host.make("camera", "MainCamera");
		cam.AddComponent<Camera>();
		var c = cam.AddComponent<market_camera_behav>();
		c.left = host.make("left");
		c.right = host.make("right", "Untagged", 10, 0);
		foreach (var n in new[] { "LO_0", "LO_24" })
			host.add<ball_pos>(n).gameObject.AddComponent<SpriteRenderer>();
		host.add<market_manager>("market");
		host.make("check");
		host.make("check2");
		foreach (var (name, tag, price) in new[] { ("ball1", "chsbl", 5), ("manquine1", "chsmnq", 3) }) {
			var item = host.add<ball_choosed>(name, tag);
			item.price = price;
			item.index = 1;
			// Items sit at x equal to their price, 5 and 3, so the positions of check and check2
			// show which item each marks.
			item.transform.position = new Vector3(price, 1);
			foreach (var d in new[] { "label", "buying", "not" }) {
				var g = host.make(d, tag);
				// Child order matters: dialog reads 0 as the label, 1 as buying and 2 as not, and
				// a scale of 0 keeps each one hidden.
				g.transform.parent = item.transform;
				g.transform.localScale = new Vector3(0, 0, 0);
				if (d != "label")
					g.AddComponent<buy>();
			}
			host.add<buying_child>("close").transform.parent = item.transform.GetChild(1);
		}
		Host.Frame();
		return c;
	}

	static Transform dialog(string item, int child) => GameObject.Find(item).transform.GetChild(child);

	[Fact]
	public void splash_opens_the_menu_after_6_s()
	{
		host.add<jump>("splash");
		// 290 frames are 5.8 s at 0.02 s a frame and 310 are 6.2 s, so the menu must open in
		// between.
		host.frames(290);
		Assert.Equal(0, Application.loadedLevel);
		host.frames(20);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void scene_buttons_open_their_levels()
	{
		manager.score = 5;
		click(host.add<play_btn>("play"));
		Assert.Equal(0, manager.score);
		Assert.Equal(2, Application.loadedLevel);
		var s = host.add<scrr>("tutorial");
		s.scene = 3;
		click(s);
		Assert.Equal(3, Application.loadedLevel);
		var e = host.add<exit>("back");
		e.scene = 1;
		// exit answers the pointer-down handler, not OnMouseDown.
		e.OnPointerDown(new PointerEventData());
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void facebook_opens_the_page()
	{
		click(host.add<facebook>("facebook"));
		Assert.Equal("https://www.facebook.com/quareno999/?fref=ts", Application.openedURL);
	}

	[Fact]
	public void ad_is_shown_once_when_ready()
	{
		host.add<new_ads>("ads");
		host.frames(5);
		Assert.False(Advertisement.shown);
		Advertisement.ready = true;
		Host.Frame();
		Assert.True(Advertisement.shown);
		Advertisement.shown = false;
		host.frames(5);
		Assert.False(Advertisement.shown);
	}

	[Fact]
	public void menu_shows_high_score_last_score_and_money()
	{
		PlayerPrefs.SetInt("highscore", 7);
		PlayerPrefs.SetInt("money", 3);
		manager.score = 5;
		host.menu();
		Host.Frame();
		Assert.Equal(new[] { "7", "5", "3" }, new[] { "highscore", "score", "money" }.Select(n => GameObject.Find(n).GetComponent<Text>().text));
	}

	[Fact]
	public void spawner_throws_the_selected_ball_up_every_2_s()
	{
		PlayerPrefs.SetInt("ball_index", 1);
		game();
		host.run(() => host.ball() != null);
		// The 0.05 s margin allows up to about two frames past 2 s.
		Assert.InRange(Time.timeSinceLevelLoad, 2, 2.05f);
		Assert.Equal("ball1(Clone)", host.ball().name);
		Host.Frame();
		var v = host.ball().GetComponent<Rigidbody2D>().velocity;
		// The stub's AddForce adds force × 0.02. If the force is added once, these ranges mean 150
		// to 300 sideways and 300 to 360 upward.
		Assert.InRange(v.x, 3, 6);
		Assert.InRange(v.y, 6, 7.2f);
	}

	[Fact]
	public void released_finger_shoots_the_ball_in_the_shooting_area()
	{
		game();
		host.run(() => host.ball() != null);
		Host.Frame();
		// Screen (240, 100) maps to world (0, -3.75). This first tap comes before the ball has
		// entered the shooting area, so no shot appears.
		var at = new Vector3(240, 100);
		host.tap(at);
		Assert.Null(GameObject.Find("ball_shot(Clone)"));
		host.touch(host.ball(), "shooting_area");
		host.tap(at);
		var player = GameObject.Find("hachoud");
		Assert.True(player.GetComponent<Animator>().GetBool("shoot"));
		Assert.True(player.transform.position == new Vector3(0, -2.5f));
		Assert.Null(host.ball());
		Host.Frame();
		var v = GameObject.Find("ball_shot(Clone)").GetComponent<Rigidbody2D>().velocity;
		// The expected velocity is 4.8 across and 13.6 up, checked to three decimals.
		Assert.Equal(0.3f * 800 * 0.02f, v.x, 3);
		Assert.Equal(680 * 0.02f, v.y, 3);
	}

	[Fact]
	public void hoop_scores_1_on_the_target_2_and_the_star_gives_money()
	{
		game();
		// The score goes to 1 for the hoop and to 3 after the target's 2. It reaches 4 after the
		// star, which also adds 1 money.
		host.shot_at("Finish", "hoop");
		Assert.Equal(1, manager.score);
		Assert.True(GameObject.Find("hoop").GetComponent<AudioSource>().isPlaying);
		var popup = GameObject.Find("+1(Clone)").transform;
		var y = popup.position.y;
		Host.Frame();
		Assert.True(popup.position.y > y);
		Assert.Equal("1", GameObject.Find("manager").GetComponent<Text>().text);

		var target = GameObject.FindGameObjectWithTag("target");
		host.shot_at("target", "hoop");
		Assert.Equal(3, manager.score);
		Assert.NotNull(GameObject.Find("+2(Clone)"));
		Assert.NotNull(GameObject.Find("broken_target(Clone)"));
		var next = GameObject.FindGameObjectWithTag("target");
		Assert.NotSame(target, next);
		Assert.InRange(next.transform.position.x, -2, -1);

		var star = GameObject.FindGameObjectWithTag("star");
		host.shot_at("star", "hoop");
		Host.Frame();
		Assert.Equal(4, manager.score);
		Assert.True(star.GetComponent<AudioSource>().isPlaying);
		Assert.NotSame(star, GameObject.FindGameObjectWithTag("star"));
		// money goes up once, not on every frame while the star flies to the corner
		host.frames(30);
		Assert.Equal(1, PlayerPrefs.GetInt("money"));
		// The star ends at (1.42, 5), compared with the stub's 1e-5 tolerance on ==.
		Assert.True(star.transform.position == new Vector3(1.42f, 5, 0));
	}

	[Fact]
	public void mannequin_miss_and_shont_cost_the_3_chances()
	{
		PlayerPrefs.SetInt("highscore", 10);
		game();
		var shot = host.shot_at("manquine", "manquine");
		// Play starts with three chances; the mannequin hit leaves 2 and clears the third heart's
		// alpha.
		Assert.Equal(2, manager.chances);
		Assert.True(GameObject.Find("manquine").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(new float[] { 1, 1, 0 }, Enumerable.Range(1, 3).Select(i => GameObject.Find("heart" + i).GetComponent<Image>().color.a));
		// a shot that has hit costs no more
		host.touch(shot, "miss");
		Assert.Equal(2, manager.chances);
		host.shot_at("miss", "miss");
		Assert.Equal(1, manager.chances);
		manager.score = 4;
		// A score of 4 is below the stored 10, so the high score stays when shont ends the game
		// and the menu, level 1, loads.
		host.touch(host.ball(), "shont");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(10, PlayerPrefs.GetInt("highscore"));

		game();
		// In a fresh game, a score above 10 is written to highscore within one frame.
		manager.score = 12;
		Host.Frame();
		Assert.Equal(12, PlayerPrefs.GetInt("highscore"));
	}

	[Fact]
	public void mannequin_walks_between_its_points_with_the_chosen_sprite()
	{
		PlayerPrefs.SetInt("manquine", 1);
		var m = host.add<manquine_behave>("manquine");
		m.gameObject.AddComponent<SpriteRenderer>();
		m.left = host.make("left", "Untagged", -1, 0);
		m.right = host.make("right", "Untagged", 1, 0);
		m.speed = 0.5f;
		m.sp = new[] { new Sprite(), new Sprite() };
		// it turns at the right point within the frame it gets there, and at the left point on the next
		var xs = Enumerable.Range(0, 8).Select(i => { Host.Frame(); return m.transform.position.x; }).ToArray();
		// Each step is 0.5, the speed; the repeated 0.5 and the single -1 are the two turns.
		Assert.Equal(new[] { 0.5f, 0.5f, 0, -0.5f, -1, -0.5f, 0, 0.5f }, xs);
		Assert.Same(m.sp[1], m.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void crowd_plays_one_of_its_four_clips()
	{
		var clips = Enumerable.Range(0, 4).Select(i => new AudioClip()).ToArray();
		// Sixty crowds build up without a level load, and each frame starts only the newest, so
		// older ones keep their clip. If each pick is uniform, the chance of missing one of the
		// four clips in 60 tries is about 4 × 0.75^60, near 1.3e-7.
		var played = Enumerable.Range(0, 60).Select(i => {
			var s = host.add<stadd>("crowd");
			s.clip = clips;
			var src = s.gameObject.AddComponent<AudioSource>();
			Host.Frame();
			Assert.True(src.isPlaying);
			return src.clip;
		}).Distinct();
		Assert.Equal(clips.Length, played.Intersect(clips).Count());
	}

	[Fact]
	public void tutorial_player_follows_the_pressed_finger_and_shoots_on_release()
	{
		Application.LoadLevel(3);
		host.make("camera", "MainCamera").AddComponent<Camera>();
		var player = host.make("hachoud", "Player", 0, -2.5f).AddComponent<Animator>();
		var t = host.add<touch2>("touch");
		var hand = (t.tut = host.make("hand")).AddComponent<Animator>();
		t.ball = host.ball_prefab("ball", host.shot_prefab());
		Host.Frame();
		// Screen x 320 maps to world x (320 - 240) / 80 = 1, and the later 160 maps to -1; the
		// player follows that x.
		Host.Press(new Vector3(320, 100));
		Host.Frame();
		Assert.NotNull(GameObject.Find("ball(Clone)"));
		Assert.True(hand.GetBool("peress"));
		Assert.Equal(1, player.transform.position.x);
		Input.mousePosition = new Vector3(160, 100);
		Host.Frame();
		Assert.Equal(-1, player.transform.position.x);
		Host.Release(Input.mousePosition);
		Host.Frame();
		Assert.False(hand.GetBool("peress"));
		Assert.True(player.GetBool("shoot"));
		Assert.NotNull(GameObject.Find("ball_shot(Clone)"));
		// The shoot flag holds through ten frames, counting the release frame, and is off by the
		// twelfth.
		host.frames(9);
		Assert.True(player.GetBool("shoot"));
		host.frames(2);
		Assert.False(player.GetBool("shoot"));
	}

	[Fact]
	public void market_arrows_slide_the_camera_between_the_pages()
	{
		var c = market();
		Color color(string n) => GameObject.Find(n).GetComponent<SpriteRenderer>().color;
		Assert.Equal((Color.green, Color.white), (color("LO_0"), color("LO_24")));
		click(GameObject.Find("LO_0").transform);
		host.frames(5);
		// Clicking the page already shown leaves the camera at x 0.
		Assert.Equal(0, c.transform.position.x);
		click(GameObject.Find("LO_24").transform);
		host.frames(20);
		Assert.Equal(10, c.transform.position.x);
		Assert.Equal((Color.white, Color.green), (color("LO_0"), color("LO_24")));
		click(GameObject.Find("LO_0").transform);
		host.frames(20);
		Assert.Equal(0, c.transform.position.x);
	}

	[Fact]
	public void bought_ball_and_mannequin_are_chosen_and_used_in_the_game()
	{
		PlayerPrefs.SetInt("money", 10);
		market();
		foreach (var item in new[] { "ball1", "manquine1" }) {
			click(GameObject.Find(item).transform);
			// Twelve frames let the buying dialog grow to about a third of full scale.
			host.frames(12);
			Assert.InRange(dialog(item, 1).localScale.x, 0.3f, 0.34f);
			// Clicking the buying dialog buys the item: the two items cost 5 + 3 of the 10 money,
			// leaving 2.
			click(dialog(item, 1));
			Assert.False(dialog(item, 1).GetComponent<buy>().scale);
		}
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("money"));
		Assert.True(GameObject.Find("check").transform.position == GameObject.Find("ball1").transform.position);
		Assert.True(GameObject.Find("check2").transform.position == GameObject.Find("manquine1").transform.position);
		// PlayerPrefs outlive the level load, so the game spawns ball1 and shows the manquine1
		// sprite.
		game();
		host.run(() => host.ball() != null);
		Assert.Equal("ball1(Clone)", host.ball().name);
		Assert.Equal("manquine1", GameObject.Find("manquine").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void market_dialogs_hold_other_clicks_and_an_item_is_paid_once()
	{
		PlayerPrefs.SetInt("money", 4);
		market();
		click(GameObject.Find("ball1").transform);
		// With 4 money, the ball priced 5 opens the not dialog (child 2), while buying stays at
		// scale 0.
		host.frames(12);
		Assert.Equal(0, dialog("ball1", 1).localScale.x);
		Assert.InRange(dialog("ball1", 2).localScale.x, 0.3f, 0.34f);
		click(GameObject.Find("manquine1").transform);
		Host.Frame();
		Assert.False(dialog("manquine1", 1).GetComponent<buy>().scale);
		click(dialog("ball1", 2));
		Assert.True(market_manager.enabal);
		click(GameObject.Find("manquine1").transform);
		// close, the buying dialog's only child, cancels it without paying.
		click(dialog("manquine1", 1).GetChild(0));
		Assert.True(market_manager.enabal);
		Assert.False(dialog("manquine1", 1).GetComponent<buy>().scale);
		click(GameObject.Find("manquine1").transform);
		click(dialog("manquine1", 1));
		// After a fresh market load, clicking the owned mannequin again pays nothing, so money
		// stays at 4 - 3 = 1.
		market();
		click(GameObject.Find("manquine1").transform);
		Assert.Equal(1, PlayerPrefs.GetInt("manquine"));
		Assert.Equal(1, PlayerPrefs.GetInt("money"));
		Assert.True(market_manager.enabal);
	}

	[Fact]
	public void shot_force_follows_the_offset_bands_and_scores_only_in_the_game()
	{
		manager.score = 0;
		// The player sits at y -2.5, and each shot at -2.5 plus its band's offset.
		host.make("hachoud", "Player", -0.2f, -2.5f);
		var hoop = host.make("hoop", "Finish");
		hoop.AddComponent<Collider2D>();
		hoop.AddComponent<AudioSource>();
		// offset 0.55 falls between the bands: the fallback force
		var bands = new Dictionary<float, float> { [0.05f] = 700, [0.15f] = 680, [-0.25f] = 670, [0.35f] = 650, [0.45f] = 600, [0.55f] = 600, [0.7f] = 680, [1] = 600 };
		var shots = bands.Keys.Select(dy => host.make("shot", "Untagged", 0, -2.5f + dy)).ToList();
		foreach (var g in shots) {
			g.AddComponent<ball_script>();
			g.AddComponent<Rigidbody2D>();
			g.AddComponent<CircleCollider2D>();
			g.AddComponent<SpriteRenderer>();
		}
		Host.Frame();
		// Keys and Values enumerate in the same order, so each shot pairs with its band's force,
		// seen in the velocity as force × 0.02.
		Assert.Equal(bands.Values.Select(y => y * 0.02f), shots.Select(g => g.GetComponent<Rigidbody2D>().velocity.y));
		host.touch(shots[0], "hoop");
		// The loaded level is 0 from the constructor, not the game, so the hoop plays its sound
		// but adds no score.
		Assert.Equal(0, manager.score);
		Assert.True(hoop.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void spawner_is_quicker_as_the_score_grows()
	{
		// Each pair is a score and the expected seconds to the first ball; each pass's level load
		// resets the clock and removes the objects.
		foreach (var (score, every) in new[] { (10, 2), (11, 1.8f), (21, 1.5f), (31, 1.2f), (41, 1f) }) {
			Application.LoadLevel(0);
			manager.score = score;
			host.add<spawner>("spawner").ball = new[] { host.prefab("ball0") };
			host.run(() => host.ball() != null);
			Assert.InRange(Time.timeSinceLevelLoad, every, every + 0.05f);
		}
	}
}
