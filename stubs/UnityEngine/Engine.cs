// A stand-in for the Unity engine (not the engine): time, input, levels, settings, and the host's frame call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, timeSinceLevelLoad;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool down, up;
		/// <summary>
		/// The button is ignored here, unlike Unity, which reports each button apart.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => down;
		public static bool GetMouseButtonUp(int button) => up;
	}

	public static class Application
	{
		// The levels' names, as the build settings would give them.
		public static string[] levelNames;
		public static string openedURL;
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName => levelNames[loadedLevel];

		// Unloads every object of the scene; the host then builds level n's objects.
		public static void LoadLevel(int n)
		{
			loadedLevel = n;
			Time.timeSinceLevelLoad = 0;
			GameObject.all.ForEach(g => g.destroyed = true);
			GameObject.all.Clear();
		}

		public static void OpenURL(string url)
		{
			Debug.Log("open " + url);
			openedURL = url;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		// An orthographic camera of size 5 on a 480 x 800 screen.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3(c.x + (p.x - 240) / 80, c.y + (p.y - 400) / 80, c.z + p.z);
		}
	}

	// The host's part of Unity's player loop.
	public static class Host
	{
		internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();

		public static void Press(Vector3 at)
		{
			Input.mousePosition = at;
			Input.down = true;
		}

		public static void Release(Vector3 at)
		{
			Input.mousePosition = at;
			Input.up = true;
		}

		/// <summary>
		/// A frame lasts 0.02 s unless given; Unity measures each frame's real duration.
		/// </summary>
		public static void Frame(float deltaTime = 0.02f)
		{
			Time.deltaTime = deltaTime;
			Time.timeSinceLevelLoad += deltaTime;
			var behaviours = GameObject.all.Where(g => g.live).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours.Where(b => !b.started)) {
				b.started = true;
				b.Call("Start", null);
			}
			foreach (var b in behaviours)
				if (b.enabled && b.gameObject.live)
					b.Call("Update", null);
			foreach (var r in routines.ToList())
				if (!r.owner.gameObject.live || !r.routine.MoveNext())
					routines.Remove(r);
			GameObject.all.RemoveAll(g => g.destroyed);
			Input.down = Input.up = false;
		}
	}
}
