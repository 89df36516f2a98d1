// Plain stand-in for the Unity engine's components and assets (not Unity's code): they hold the
// state the scripts set, with no rendering, animation, physics or audio behind them.
namespace UnityEngine
{
	public class SpriteRenderer : Component
	{
		public bool enabled { get; set; } = true;
		public Color color = Color.white;
		public Sprite sprite;
		public int sortingOrder;
	}

	public class Animator : Behaviour
	{
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// For the host: the clip of the last PlayOneShot.
		/// </summary>
		public AudioClip lastOneShot { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			lastOneShot = clip;
		}
	}

	/// <summary>
	/// The view of this stand-in: screen points are world points.
	/// </summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	/// <summary>
	/// Blank placeholder for sprite art.
	/// </summary>
	public class Sprite : Object
	{
	}

	/// <summary>
	/// Blank placeholder for a sound.
	/// </summary>
	public class AudioClip : Object
	{
	}
}
