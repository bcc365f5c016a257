// A stand-in for the Unity engine (not the engine): the components the scripts use. No physics, rendering or sound.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		// One physics step of the default force mode, for a mass of 1.
		public void AddForce(Vector2 force) => velocity += force * 0.02f;
	}

	public class Collider2D : Behaviour { }

	public class CircleCollider2D : Collider2D { }

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
		public Sprite sprite;
		public int sortingOrder;
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true once set here; in Unity it turns false when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}

namespace UnityEngine.Advertisements
{
	// A stand-in for Unity's ad service (not the service): no ad is ready until the host marks one.
	public static class Advertisement
	{
		public static bool ready, shown;
		public static bool IsReady() => ready;

		public static void Show()
		{
			Debug.Log("ad shown");
			shown = true;
		}
	}
}
