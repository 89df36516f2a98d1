using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Does Unity's part for the tests: an empty engine with a build order, and scenes laid out in code.
/// </summary>
static class Layout
{
	/// <summary>
	/// No objects and no choices made; the build order is level0 to level21, then "LoadingScene".
	/// </summary>
	public static void Fresh ()
	{
		Host.Reset ();
		Host.SetBuildOrder (Enumerable.Range (0, 22).Select (i => "level" + i).Append ("LoadingScene").ToArray ());
		Host.Register ("LoadingScene", () => new GameObject ("loading").AddComponent<LoadingScene> ());
		typeof (GameManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		LoadingScene.SceneNumber = -1;
	}

	/// <summary>
	/// Loads a scene holding the named objects and the script T on "scene", which setup fills in
	/// as the scene would before Awake.
	/// </summary>
	public static T Open<T> (Action<T> setup, params string[] names) where T : MonoBehaviour, new()
	{
		T script = null;
		Host.Register ("test", () => {
			foreach (string name in names) {
				Make (name);
			}
			script = new GameObject ("scene").AddComponent<T> ();
			setup?.Invoke (script);
		});
		Host.Load ("test");
		return script;
	}

	/// <summary>
	/// Objects as the scenes hold them: sprite, animator, collider, particles, sound and button.
	/// </summary>
	public static GameObject Make (string name, string tag = "Untagged")
	{
		GameObject o = new GameObject (name) { tag = tag };
		o.AddComponent<SpriteRenderer> ();
		o.AddComponent<Animator> ();
		o.AddComponent<BoxCollider> ();
		o.AddComponent<ParticleSystem> ();
		o.AddComponent<AudioSource> ();
		o.AddComponent<tk2dButton> ();
		return o;
	}

	public static T Get<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	/// <summary>
	/// Points the named object's button at the script.
	/// </summary>
	public static tk2dButton Button (string name, MonoBehaviour target, string released, string pressed = null)
	{
		tk2dButton button = Get<tk2dButton> (name);
		button.targetObject = target.gameObject;
		button.releasedMessage = released;
		button.pressedMessage = pressed;
		return button;
	}

	/// <summary>
	/// Sets a field as the scene would, private serialized ones included.
	/// </summary>
	public static void Set (object target, string field, object value)
	{
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (target, value);
	}

	public static Sprite[] Sprites (int count)
	{
		return Enumerable.Range (0, count).Select (i => new Sprite ()).ToArray ();
	}
}
