// Plain stand-in for the Unity engine, which is not rebuilt.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static implicit operator bool (Object o) => o != null;
		public override string ToString () => name;
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new();
		public List<Component> components = new();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		public GameObject gameObject => this;
		/// <summary>
		/// Here the second argument sets the tag, whereas Unity's constructor takes component types
		/// after the name.
		/// </summary>
		public GameObject (string name, string tag = "Untagged") { this.name = name; this.tag = tag; transform = AddComponent<Transform>(); scene.Add(this); }
		public void SetActive (bool value) => activeSelf = value;
		public T AddComponent<T> () where T : Component, new() { T c = new() { gameObject = this, name = name }; components.Add(c); return c; }
		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
		public static GameObject FindGameObjectWithTag (string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag (string tag) => scene.Where(g => g.activeSelf && g.tag == tag).ToArray();

		/// <summary>
		/// Here a method that no component has is skipped silently, whereas Unity logs an error by
		/// default when a message has no receiver.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach(Component c in components.ToArray())
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public bool CompareTag (string t) => tag == t;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		List<Transform> children = new();
		public Transform GetChild (int index) => children[index];
		public Transform Find (string n) => children.FirstOrDefault(c => c.name == n);
		public void SetParent (Transform parent) => parent?.children.Add(this);
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine) => Time.Resume(routine);
		public void StopCoroutine (IEnumerator routine) => Time.waiting.Remove(routine);
	}

	public class Collider : Component { }
	public class Camera : Behaviour { public float depth; }
	public class Canvas : Behaviour { public Camera worldCamera; }
	public class WaitForSeconds { public float until; public WaitForSeconds (float seconds) { until = Time.time + seconds; } }
	public static class Debug { public static void Log (object message) => System.Console.WriteLine(message); }

	public static class Time
	{
		public static float time;
		public static List<IEnumerator> waiting = new();
		internal static void Resume (IEnumerator routine) { if(routine.MoveNext()) waiting.Add(routine); }

		// In frames of 0.25 s.
		public static void Advance (float seconds)
		{
			for(float end = time + seconds; time < end; )
			{
				time += 0.25f;
				foreach(IEnumerator routine in waiting.ToArray())
					if(!(routine.Current is WaitForSeconds w && w.until > time) && waiting.Remove(routine))
						Resume(routine);
			}
		}
	}
}
