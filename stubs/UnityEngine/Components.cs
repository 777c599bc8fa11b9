// Stand-in for the Unity engine (not Unity's code): the built-in components the scripts use. No
// physics solver, animation or sound: each keeps what is set on it, and the host reads it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Font : Object { }
	public class Texture : Object { }

	public class Collider : Component
	{
		public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
	}

	// A flat floor at y = 0 is the only thing to stand on
	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			transform.position = p;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;		// the frame moves the body by it
		public void AddForce(Vector3 force) { velocity += force * 0.02f; }	// one physics step of 0.02 s on mass 1
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
	}

	// Made by the host for a contact, as the engine would
	public class Collision
	{
		public Collision(Collider collider) { this.collider = collider; }
		public Collider collider { get; }
		public GameObject gameObject => collider.gameObject;
	}

	public class ControllerColliderHit : Collision
	{
		public ControllerColliderHit(Collider collider) : base(collider) { }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public string state = "";		// host: the state playing now

		public void SetBool(string name, bool value) { values[name] = value; }
		public void SetFloat(string name, float value) { values[name] = value; }
		public bool GetBool(string name) => values.TryGetValue(name, out object v) && (bool)v;
		public float GetFloat(string name) => values.TryGetValue(name, out object v) ? (float)v : 0;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
	}

	public struct AnimatorStateInfo
	{
		readonly string state;
		internal AnimatorStateInfo(string state) { this.state = state; }
		public bool IsName(string name) => name == state;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public int playCount;		// host: how often it was played
		public void Play() { playCount++; }
		public void PlayOneShot(AudioClip clip) { playCount++; }
	}

	public class Renderer : Behaviour { }		// enabled: drawn or not

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
		public Font font;
		public Color color;
	}

	public class GUITexture : Component
	{
		public Color color;
		public Rect pixelInset;
	}
}
