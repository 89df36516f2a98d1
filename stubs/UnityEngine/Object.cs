// Plain stand-in for the Unity engine's object model (not Unity's code): GameObject, Component,
// Behaviour, MonoBehaviour and Transform, with only the members this game's scripts call. Host.cs
// runs them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		/// <summary>
		/// Happens at the end of the frame; null is ignored.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj != null) {
				Host.doomed.Add (obj);
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		/// <summary>
		/// The new object joins the loaded scene.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Deactivating ends the coroutines of this object's scripts; activating wakes scripts not
		/// yet awake.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
			if (value) {
				Host.Wake ();
			} else {
				Host.routines.RemoveAll (r => !r.owner.gameObject.activeInHierarchy);
			}
		}

		/// <summary>
		/// Only active objects are found; null when none has that name.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Host.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public T GetComponent<T> () where T : Component
		{
			return components.Find (c => c is T) as T;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			Attach (component);
			if (!Host.layingOut) {
				Host.Wake ();
			}
			return component;
		}

		void Attach (Component component)
		{
			component.gameObject = this;
			components.Add (component);
		}

		/// <summary>
		/// Calls the method of that name, private ones included, on every script of this object.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour behaviour) {
					Host.Send (behaviour, methodName, value);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake;
		internal bool started;
	}

	/// <summary>
	/// Positions are plain offsets from the parent, and rotation is kept as Euler angles; there is
	/// no scaling or rotating of children as a renderer would.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		/// <summary>
		/// Reparenting keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles {
			get { return parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parent == null ? value : value - parent.eulerAngles; }
		}

		public void Rotate (Vector3 axis, float angle)
		{
			localEulerAngles = localEulerAngles + axis * angle;
		}
	}
}
