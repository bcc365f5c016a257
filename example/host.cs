/*
 * Builds the menu and game levels object by object, with the names and tags the scripts look up,
 * and drives frames and input. Templates made by prefab are inactive, so Find, Start and Update
 * skip them, and only their "(Clone)" copies from Instantiate take part. The builders expect a
 * freshly loaded level, since LoadLevel removes every object. shoot waits for a ball, delivers the
 * shooting-area trigger, taps over the ball and waits for the shot's collider. shot_at then puts
 * that shot on a tagged object and delivers the trigger the named object would.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The host's part, as Unity would do it: builds each level's objects (prefabs are inactive templates), runs the
// frames, presses the mouse and delivers the triggers that physics would.
public static class host
{
	public static GameObject make(string name, string tag = "Untagged", float x = 0, float y = 0)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y);
		return g;
	}

	public static T add<T>(string name, string tag = "Untagged") where T : Component, new() => make(name, tag).AddComponent<T>();

	public static GameObject prefab(string name, string tag = "Untagged")
	{
		var g = make(name, tag);
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// Checks the condition before each frame, so it returns at once if the condition already
	/// holds. It gives up after 5000 frames, which is 100 s of game time at the default 0.02 s
	/// step.
	/// </summary>
	public static void run(Func<bool> until)
	{
		for (int i = 0; !until(); i++) {
			if (i == 5000)
				throw new Exception("the scripts did not get there");
			Host.Frame();
		}
	}

	public static void frames(int n)
	{
		for (int i = 0; i < n; i++)
			Host.Frame();
	}

	/// <summary>
	/// Sends OnTriggerEnter2D to every MonoBehaviour on g, with the collider of the live object
	/// named with; it throws if no such object is live.
	/// </summary>
	public static void touch(GameObject g, string with) => g.SendMessage("OnTriggerEnter2D", GameObject.Find(with).GetComponent<Collider2D>());

	public static void menu()
	{
		add<play_btn>("play");
		add<highsore>("highscore").gameObject.AddComponent<Text>();
		add<menu_text>("score").gameObject.AddComponent<Text>();
		add<money_text>("money").gameObject.AddComponent<Text>();
		add<new_ads>("ads");
	}

	public static void game()
	{
		make("camera", "MainCamera").AddComponent<Camera>();
		var mg = add<manager>("manager");
		mg.txt = mg.gameObject.AddComponent<Text>();
		for (int i = 1; i <= 3; i++) {
			var h = add<chances>("heart" + i);
			h.ind = i;
			h.gameObject.AddComponent<Image>();
		}
		add<touch>("touch").hachoud = make("hachoud", "Player", 0, -2.5f);
		GameObject.Find("hachoud").AddComponent<Animator>();
		make("shooting_area", "Untagged", 0, -2).AddComponent<Collider2D>();
		var hoop = make("hoop", "Finish", 0, 3.5f);
		hoop.AddComponent<Collider2D>();
		hoop.AddComponent<AudioSource>();
		foreach (var t in new[] { "miss", "shont" })
			make(t, t).AddComponent<Collider2D>();

		var s = add<spawner>("spawner");
		s.transform.position = new Vector3(0.5f, -1.8f);
		var shot = shot_prefab();
		// Both ball prefabs share one shot prefab.
		s.ball = new[] { ball_prefab("ball0", shot), ball_prefab("ball1", shot) };

		var tm = add<target_manager>("target_manager");
		tm.minx = -2; tm.maxx = -1; tm.miny = 2; tm.maxy = 3;
		tm.spawner = prefab("target", "target");
		tm.spawner.AddComponent<target_behave>().destroyed = prefab("broken_target");
		// One target and one star exist from the start, each placed inside its manager's x and y
		// range.
		UnityEngine.Object.Instantiate(tm.spawner, new Vector3(-1.5f, 2.5f), Quaternion.identity);
		var sm = add<star_manager>("star_manager");
		sm.minx = 1; sm.maxx = 2; sm.miny = 2; sm.maxy = 3;
		sm.star = prefab("star", "star");
		sm.star.AddComponent<star_behave>();
		sm.star.AddComponent<AudioSource>();
		UnityEngine.Object.Instantiate(sm.star, new Vector3(1.5f, 2.5f), Quaternion.identity);

		var m = add<manquine_behave>("manquine", "manquine");
		m.left = make("left", "Untagged", -2, 1.5f);
		m.right = make("right", "Untagged", 2, 1.5f);
		m.speed = 0.05f;
		m.sp = new[] { new Sprite { name = "manquine0" }, new Sprite { name = "manquine1" } };
		m.gameObject.AddComponent<SpriteRenderer>();
		m.gameObject.AddComponent<AudioSource>();
		m.gameObject.AddComponent<Collider2D>();
		var crowd = add<stadd>("crowd");
		crowd.clip = Enumerable.Range(1, 4).Select(i => new AudioClip { name = "crowd" + i }).ToArray();
		crowd.gameObject.AddComponent<AudioSource>();
	}

	public static GameObject shot_prefab()
	{
		var shot = prefab("ball_shot");
		var bs = shot.AddComponent<ball_script>();
		bs.one = prefab("+1");
		bs.one.AddComponent<one_behave>();
		bs.two = prefab("+2");
		bs.two.AddComponent<one_behave>();
		shot.AddComponent<Rigidbody2D>();
		shot.AddComponent<CircleCollider2D>();
		shot.AddComponent<SpriteRenderer>();
		return shot;
	}

	public static GameObject ball_prefab(string name, GameObject shot)
	{
		var b = prefab(name);
		b.AddComponent<ball_bahave>().shot_ball = shot;
		b.AddComponent<Rigidbody2D>();
		b.AddComponent<Animator>();
		return b;
	}

	// Presses and releases the finger at a screen position, a frame each.
	public static void tap(Vector3 at)
	{
		Host.Press(at);
		Host.Frame();
		Host.Release(at);
		Host.Frame();
	}

	// Takes the next ball, once started, into the shooting area, presses and releases over it; returns the shot ball
	// once its collider is on.
	public static GameObject shoot()
	{
		run(() => GameObject.Find("ball_shot(Clone)") == null && ball() != null);
		var b = ball();
		// The ball was instantiated during a frame whose behaviour list was already taken, so this
		// frame runs its Start before the trigger arrives.
		Host.Frame();
		touch(b, "shooting_area");
		// Inverts the camera's ScreenToWorldPoint for a camera at x 0. A ball at x 0.5 gives
		// screen x 240 + 40 = 280, and screen y 100 lands at world y (100 - 400) / 80 = -3.75.
		var at = new Vector3(240 + 80 * b.transform.position.x, 100);
		tap(at);
		var shot = GameObject.Find("ball_shot(Clone)");
		Host.Frame();
		run(() => shot.GetComponent<CircleCollider2D>().enabled);
		return shot;
	}

	// Shoots, moves the shot ball onto the object tagged tag, as physics would, and delivers its trigger with by.
	public static GameObject shot_at(string tag, string by)
	{
		var shot = shoot();
		// With no physics, the shot is put on the tagged object directly.
		shot.transform.position = GameObject.FindGameObjectWithTag(tag).transform.position;
		Host.Frame();
		touch(shot, by);
		Host.Frame();
		return shot;
	}

	/// <summary>
	/// ball0's clone is found first when both exist.
	/// </summary>
	public static GameObject ball() => GameObject.Find("ball0(Clone)") ?? GameObject.Find("ball1(Clone)");
}
