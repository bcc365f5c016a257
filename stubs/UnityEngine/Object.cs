// A stand-in for the Unity engine (not the engine): objects, components, behaviours and transforms.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// An active copy: a fresh transform at the position, and a copy of each other component, not yet started.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be copied here; Unity also takes a component, copies its whole
			// object and returns the copy's component.
			var from = original as GameObject;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag, layer = from.layer };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = from.transform.localScale;
			foreach (var c in from.components.Skip(1)) {
				// A shallow copy: fields still point at the original's objects, where Unity points
				// references within the copied object at the copy.
				var cc = (Component)c.MemberwiseClone();
				cc.gameObject = copy;
				if (cc is MonoBehaviour mb)
					mb.started = false;
				copy.components.Add(cc);
			}
			return copy as T;
		}

		// Gone at the end of the frame.
		public static void Destroy(Object obj)
		{
			((GameObject)obj).destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool active = true, destroyed;
		public string tag = "Untagged";
		public int layer;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		internal bool live => active && !destroyed;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// false makes a prefab template: not found, started or updated.
		public void SetActive(bool value) => active = value;

		// Calls the method, public or private, on each behaviour of the object, with the value if it takes one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var mb in components.OfType<MonoBehaviour>().ToList())
				mb.Call(methodName, value);
		}

		public static GameObject Find(string name) => all.Find(g => g.live && g.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.live && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		Transform p;
		List<Transform> children = new List<Transform>();

		public Vector3 up => Vector3.up;

		public Transform parent
		{
			get => p;
			set { p = value; value.children.Add(this); }
		}

		public Transform GetChild(int index) => children[index];

		public void Translate(Vector3 v) => position += v;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the method up to its first yield; the frame call resumes it once a frame after Update.
		public void StartCoroutine(string methodName)
		{
			var routine = (System.Collections.IEnumerator)Call(methodName, null);
			if (routine.MoveNext())
				Host.routines.Add((this, routine));
		}

		internal object Call(string methodName, object value)
		{
			var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}
