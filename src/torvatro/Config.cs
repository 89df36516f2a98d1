/*
 * Static helpers that look up a GameObject by name and then act on it. They switch an Animator,
 * BoxCollider, tk2dButton or SpriteRenderer; start an iTween move, scale or rotation; reparent or
 * reposition; add or remove Drag; or play or stop a ParticleSystem or AudioSource. None checks the
 * lookup: if GameObject.Find returns null, the next member access throws NullReferenceException.
 * Every move is linear and in local space. The scale helpers and z_rotate leave out islocal.
 */
using UnityEngine;


namespace torvatro
{
	public class Config : MonoBehaviour
	{
		
		public Config ()
		{
		}

		public static void animation_bool (string ob,bool flag)
		{
			GameObject.Find (ob).GetComponent<Animator> ().enabled = flag;	
		}

		public static void box_collider_bool (string ob,bool flag)
		{
			GameObject.Find (ob).GetComponent<BoxCollider> ().enabled = flag;
		}

		public static void btn_bool (string ob,bool flag)
		{
			GameObject.Find (ob).GetComponent<tk2dButton> ().enabled = flag;
		}

		public static void move_obj (string ob,float x , float y,float time)
		{
			// iTween animates only the axes listed in the hash. move_obj_y and move_obj_x below
			// therefore keep the other axis where it is.
			iTween.MoveTo (GameObject.Find (ob), iTween.Hash ("x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
		}

		public static void move_obj_loop (string ob,float x , float y,float time)
		{
			// With looptype loop, iTween jumps back to the start position and repeats the move
			// endlessly.
			iTween.MoveTo (GameObject.Find (ob), iTween.Hash ("x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true,"looptype","loop"));
		}

		public static void move_obj_y (string ob , float y,float time)
		{
			iTween.MoveTo (GameObject.Find (ob), iTween.Hash ("y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
		}

		public static void move_obj_x (string ob , float x,float time)
		{
			iTween.MoveTo (GameObject.Find (ob), iTween.Hash ("x", x, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
		}

		public static void move_gameObject (GameObject ob,float x , float y,float time)
		{
			iTween.MoveTo (ob, iTween.Hash ("x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time, "islocal", true));
		}

		public static void scale_obj_y (string ob,float y,float time)
		{
			iTween.ScaleTo (GameObject.Find (ob), iTween.Hash ("y", y, "easeType", iTween.EaseType.linear, "time", time));
		}

		public static void scale_obj (string ob , float x , float y,float time)
		{
			iTween.ScaleTo (GameObject.Find (ob), iTween.Hash ("x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time));
		}

		public static void scale_obj_loop (string ob , float x , float y,float time)
		{
			iTween.ScaleTo (GameObject.Find (ob), iTween.Hash ("x", x, "y", y, "easeType", iTween.EaseType.linear, "time", time,"looptype","loop"));
		}

		public static void change_parent (string ob , string parent)
		{
			// Assigning transform.parent keeps the object's world position, so its local position
			// changes to match the new parent.
			GameObject.Find (ob).transform.parent = GameObject.Find (parent).transform;
		}

		public static void z_rotate (string ob,float rotate_z,float time)
		{
			iTween.RotateTo (GameObject.Find (ob), iTween.Hash ("z", rotate_z, "easeType", iTween.EaseType.linear, "time", time));
		}

		public static void sprite_renderer_bool (string ob,bool flag)
		{
			GameObject.Find (ob).GetComponent<SpriteRenderer> ().enabled = flag;
		}

		/// <summary>
		/// Only 1 plays and 0 stops; any other value does nothing. play_sound differs, because
		/// every value except 1 stops there.
		/// </summary>
		public static void action_particle (string ob,int i)
		{
			if (i == 1) {
				GameObject.Find (ob).GetComponent<ParticleSystem> ().Play ();
			}
			if (i == 0) {
				GameObject.Find(ob).GetComponent<ParticleSystem>().Stop();
			}

		}

		public static void play_sound (string ob, int i)
		{
			if (i == 1) {
				GameObject.Find (ob).GetComponent<AudioSource> ().Play ();	
			} else {
				GameObject.Find (ob).GetComponent<AudioSource> ().Stop ();
			}

		}

		public static void add_drag (string ob)
		{
			// AddComponent adds another Drag even when one exists. _destroy_drag then removes just
			// the one GetComponent returns.
			GameObject.Find (ob).AddComponent<Drag> ();
		}

		public static void _destroy_drag (string ob)
		{
			// Unity's Destroy takes effect at the end of the current frame, so Drag is still
			// present until then.
			Destroy ( GameObject.Find(ob).GetComponent<Drag> ());
		}

		public static void _set_position(string ob, float x ,float y)
		{
			// A Vector2 becomes a Vector3 with z set to 0, so this also resets local z.
			GameObject.Find (ob).transform.localPosition = new Vector2 (x, y);
		}

		public static void _change_sprite (string ob , Sprite sp)
		{
			GameObject.Find (ob).GetComponent<SpriteRenderer> ().sprite = sp;
		}

		public static void z_rotate_local (string ob,float rotate_z,float time)
		{
			iTween.RotateTo (GameObject.Find (ob), iTween.Hash ("z", rotate_z, "easeType", iTween.EaseType.linear, "time", time,"islocal",true));
		}

		public static void z_rotate_local_pingpong (string ob,float rotate_z,float time)
		{
			// With pingpong, the rotation runs to rotate_z and back repeatedly.
			iTween.RotateTo (GameObject.Find (ob), iTween.Hash ("z", rotate_z, "easeType", iTween.EaseType.linear, "time", time,"islocal",true,"looptype","pingpong"));
		}

		public static void _change_layer (string ob,int order)
		{
			// Within the same sorting layer, a higher sortingOrder is drawn on top.
			GameObject.Find(ob).GetComponent<SpriteRenderer>().sortingOrder=order;
		}
	
	}
}
