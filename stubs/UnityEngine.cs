// A plain in-memory stand-in for the Unity engine, which is not to be had here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) {
			return o != null;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } }

		// Own components first, then the children's, depth first.
		public T[] GetComponentsInChildren<T> () {
			// Components on inactive children are included here, unlike Unity's default, which
			// skips them.
			return gameObject.components.OfType<T> ().Concat (transform.children.SelectMany (child => child.GetComponentsInChildren<T> ())).ToArray ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set { parentTransform = value; value.children.Add (this); }
		}
	}

	public class GameObject : Object {
		static List<GameObject> made = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			made.Add (this);
			transform = AddComponent<Transform> ();
		}

		/// <summary>
		/// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		// The newest of that name, so that each new scene finds its own.
		public static GameObject Find (string name) {
			// Inactive objects are found too in this stub, unlike Unity, which finds only active
			// ones.
			return made.FindLast (go => go.name == name);
		}

		public void SendMessage (string methodName) {
			foreach (Component component in components) {
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, null);
			}
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL: " + url);
		}

		public static void ExternalEval (string script) {
			Console.WriteLine ("ExternalEval: " + script);
		}
	}
}
