/*
 * Walks the game through its own order of levels with the host helpers. The splash runs until the
 * scripts open the menu, then play is pressed, the game level is built and five shot outcomes are
 * fired. A ball is then let fall to shont so the scripts return to the menu, and each step prints
 * what the scripts left in texts, statics, PlayerPrefs and audio sources.
 */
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
		// The ad flag is set only after five menu frames, so the ads behaviour first runs with no
		// ad ready.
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
		// Each tuple gives the printed label, the tag of the object the shot is moved onto, and
		// the name of the object whose collider is delivered.
		var outcomes = new[] {
			("hoop", "Finish", "hoop"), ("hoop on the target", "target", "hoop"), ("hoop on the star", "star", "hoop"),
			("mannequin hit", "manquine", "manquine"), ("miss", "miss", "miss") };
		foreach (var (outcome, tag, by) in outcomes) {
			host.shot_at(tag, by);
			var hearts = Enumerable.Range(1, 3).Count(i => GameObject.Find("heart" + i).GetComponent<Image>().color.a > 0);
			Console.WriteLine($"{outcome}: score {text("manager")}, chances {manager.chances}, hearts {hearts}, money {PlayerPrefs.GetInt("money")}, " +
				$"hoop sound {GameObject.Find("hoop").GetComponent<AudioSource>().isPlaying}, " +
				$"mannequin sound {GameObject.Find("manquine").GetComponent<AudioSource>().isPlaying}");
		}
		host.run(() => host.ball() != null);
		host.touch(host.ball(), "shont");
		Console.WriteLine($"a ball falls to shont: chances {manager.chances}");
		host.run(() => Application.loadedLevel == 1);
		menu();
	}
}
