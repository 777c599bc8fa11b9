// Stand-in for the Unity engine (not Unity's code): objects, components and game objects, with only
// the members that the scripts call and the host's way to build them (new GameObject, AddComponent).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		/// <summary>
		/// Only a GameObject can be destroyed here, since the cast throws for a component, while
		/// Unity's Destroy also removes a single component.
		/// </summary>
		public static void Destroy(Object obj, float t) { if (obj != null) Engine.ScheduleDestroy((GameObject)obj, Time.time + t); }

		// Copies a GameObject with its components and their field values
		public static Object Instantiate(Object original)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			// Children are not copied, and cloned fields that point at the original or its
			// components keep pointing there; Unity copies the whole hierarchy and remaps such
			// references to the copy.
			foreach (var c in source.components.Skip(1))	// [0] is the Transform, made with the copy
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) b.started = false;
				copy.components.Add(clone);
			}
			copy.SetActive(source.activeSelf);
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return Engine.Active().Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
		public T[] GetComponentsInChildren<T>() where T : Component => gameObject.GetComponentsInChildren<T>();
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage(methodName, value, options);
		}
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => gameObject.guiTexture;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) { Engine.ScheduleInvoke(this, methodName, Time.time + time); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Active when it and its parents are, until it is destroyed
		public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public T GetComponentInChildren<T>() where T : Component => GetComponentsInChildren<T>().FirstOrDefault();
		/// <summary>
		/// Components on inactive children are included here, while Unity's GetComponentsInChildren
		/// leaves them out unless includeInactive is true.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		// Calls the method, public or not, on every component; one without a parameter is called without the value
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (var c in components.ToArray())
				{
					MethodInfo m = Engine.Method(c, methodName);
					if (m == null) continue;
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
					received = true;
				}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);
		public static GameObject FindWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain world position: children do not move with their parent here, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent		// set by the host to build children
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		// In the object's own axes
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }
	}
}
