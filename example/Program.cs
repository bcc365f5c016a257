using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

// The start: plays the game's own path, splash, menu, game and menu again, and prints what the scripts do.
static class program
{
	static string text(string name) => GameObject.Find(name).GetComponent<Text>().text;

	static void opened() => Console.WriteLine($"level {Application.loadedLevel} ({Application.loadedLevelName}) opens");

	static void menu()
	{
		opened();
		host.menu();
		host.frames(5);
		Advertisement.ready = true;
		host.frames(1);
		Console.WriteLine($"menu: high score {text("highscore")}, last score {text("score")}, money {text("money")}");
	}

	static void Main()
	{
		Application.levelNames = new[] { "splash", "menu", "game" };
		Application.LoadLevel(0);
		opened();
		host.add<jump>("splash");
		host.run(() => Application.loadedLevel == 1);
		menu();
		GameObject.Find("play").SendMessage("OnMouseDown");
		opened();
		host.game();
		host.frames(1);
		Console.WriteLine($"the crowd plays {GameObject.Find("crowd").GetComponent<AudioSource>().clip.name}");
		var hoop = GameObject.Find("hoop");
		var tags = new[] { "Finish", "target", "star", "manquine", "miss", "shont" };
		var outcomes = new[] { "hoop", "hoop on the target", "hoop on the star", "mannequin hit", "miss", "a ball falls to shont" };
		for (int o = 0; o < tags.Length; o++) {
			var at = GameObject.FindGameObjectWithTag(tags[o]);
			if (tags[o] == "shont") {
				host.run(() => host.ball() != null);
				Host.Frame();
				host.touch(host.ball(), "shont");
			} else {
				var shot = host.shoot();
				Console.Write($"ball shot with velocity {shot.GetComponent<Rigidbody2D>().velocity}; ");
				shot.transform.position = at.transform.position;
				Host.Frame();
				shot.SendMessage("OnTriggerEnter2D", (o == 1 || o == 2 ? hoop : at).GetComponent<Collider2D>());
			}
			Host.Frame();
			if (Application.loadedLevel != 2) {
				Console.WriteLine($"{outcomes[o]}: no chances left");
				break;
			}
			var hearts = Enumerable.Range(1, 3).Count(i => GameObject.Find("heart" + i).GetComponent<Image>().color.a > 0);
			Console.WriteLine($"{outcomes[o]}: score {text("manager")}, hearts {hearts}, money {PlayerPrefs.GetInt("money")}, " +
				$"hoop sound {hoop.GetComponent<AudioSource>().isPlaying}, mannequin sound {GameObject.Find("manquine").GetComponent<AudioSource>().isPlaying}, " +
				$"mannequin at x {GameObject.Find("manquine").transform.position.x:0.00}");
		}
		menu();
	}
}
