// Stands in for the Unity engine: what the scripts call, and the frame the host drives.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float z;
	}
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}
	public class Transform : Component {
		public Vector3 eulerAngles;
		/// <summary>
		/// This stub ignores x and y and changes only z, unlike Unity, which rotates about all
		/// three axes.
		/// </summary>
		public void Rotate (float x, float y, float z) => eulerAngles.z = (eulerAngles.z + z + 360) % 360;
	}
	public class MonoBehaviour : Component {
		public static void print (object m) => Console.WriteLine (m);
	}
	public static class Debug {
		public static void Log (object m) => Console.WriteLine (m);
	}
	public static class Input {
		public static int button = -1;
		public static bool GetMouseButtonDown (int b) => b == button;
	}
	public class GameObject {
		public static List<GameObject> scene = new ();
		public string name;
		public Transform transform = new ();
		List<Component> parts = new ();
		public GameObject (string n) {
			name = n;
			transform.gameObject = this;
			scene.Add (this);
		}
		public override string ToString () => name;
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			parts.Add (c);
			return c;
		}
		public static GameObject Find (string n) => scene.Find (o => o.name == n);
		public void SendMessage (string m) {
			foreach (var c in parts)
				c.GetType ().GetMethod (m, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, null);
		}
	}
	public static class Application {
		public static int loadedLevel;
		public static bool quit;
		public static Action<int> build;
		static int next = -1;
		public static void LoadLevel (int l) => next = l;
		public static void Quit () => quit = true;
		public static void Frame (int button, GameObject over) {
			Input.button = button;
			over?.SendMessage ("OnMouseOver");
			foreach (var o in GameObject.scene.ToArray ())
				o.SendMessage ("Update");
			Input.button = -1;
			if (next < 0)
				return;
			GameObject.scene.Clear ();
			loadedLevel = next;
			next = -1;
			build (loadedLevel);
			foreach (var o in GameObject.scene.ToArray ())
				o.SendMessage ("Start");
		}
	}
}
