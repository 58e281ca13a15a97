// Engine stand-in, not the game engine: the object model the game's scripts run on (objects,
// components, transforms with parents, scripts and their coroutines). It holds only the members
// that the scripts, iTween, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		static int made;
		internal readonly int id = ++made;
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Takes effect at the end of the frame; a destroyed object or component is gone for good.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj != null) Engine.DestroyLater (obj);
		}

		/// <summary>
		/// Keeps the object's root, with all it holds, through scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object obj) {
			var go = obj as GameObject ?? (obj as Component)?.gameObject;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;

		public Transform transform { get; }
		public string tag { get; set; } = "Untagged";
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = (Transform)Add (typeof (Transform));
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) {
			active = value;
		}

		/// <summary>
		/// The first component of type T, or null when the object has none.
		/// </summary>
		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Adds the component, after any that its [RequireComponent] asks for and the object lacks.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			return (T)Add (typeof (T));
		}

		internal Component Add (Type type) {
			foreach (RequireComponent need in type.GetCustomAttributes (typeof (RequireComponent), true)) {
				if (!components.Any (c => need.type.IsInstanceOfType (c))) Add (need.type);
			}
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour script) Engine.scripts.Add (script);
			return component;
		}

		/// <summary>
		/// The first active object of that name, whether it belongs to the scene or was kept by
		/// DontDestroyOnLoad; null when there is none.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method on each of the object's scripts that has it; a method that returns
		/// IEnumerator is started as a coroutine.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (var script in components.OfType<MonoBehaviour> ().ToList ()) Engine.Call (script, methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public override string name {
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>
		/// Runs the named method of this script to its first yield at once; the rest runs frame by
		/// frame until it ends or its object is destroyed or made inactive.
		/// </summary>
		public Coroutine StartCoroutine (string methodName) {
			return Engine.StartCoroutine (this, methodName);
		}
	}

	/// <summary>
	/// Position, scale and a z rotation. A parent moves its children by its own position only.
	/// </summary>
	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
		public Vector3 localEulerAngles { get; set; }

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>
		/// Setting it keeps the world position.
		/// </summary>
		public Transform parent {
			get => parentTransform;
			set {
				var world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent (Type type) {
			this.type = type;
		}
	}

	public class Coroutine {
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Collider : Behaviour {
	}

	/// <summary>
	/// A box of 1 x 1 times the object's scale, centred on the object.
	/// </summary>
	public class BoxCollider : Collider {
	}
}
