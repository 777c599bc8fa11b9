// Stand-in for the Unity engine (not Unity's code): the host's frame loop. The example and the tests
// call Reset to start a scene and Frame to run frames, as the engine would.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();

		// Empties the scene and the engine's state, as loading a new scene would
		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			destroys.Clear();
			Time.time = 0;
			Input.Reset();
			Application.requestedLevel = null;
			Debug.logs.Clear();
		}

		// Start (once, before the first Update), Update and OnGUI of enabled components on active objects;
		// then bodies move, due Invokes run and destroyed objects go
		public static void Frame(float deltaTime = 0.1f, int count = 1)
		{
			for (int n = 0; n < count; n++)
			{
				Time.deltaTime = deltaTime;
				Time.time += deltaTime;
				var behaviours = Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
				foreach (var b in behaviours.Where(b => !b.started).ToList())
				{
					b.started = true;
					Call(b, "Start");
				}
				foreach (var step in new[] { "Update", "OnGUI" })
					foreach (var b in behaviours.Where(b => b.enabled && b.gameObject.activeInHierarchy))
						Call(b, step);
				foreach (var body in Active().Select(o => o.rigidbody).Where(r => r != null).ToList())
					body.transform.position += body.velocity * deltaTime;
				foreach (var call in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
				{
					invokes.Remove(call);
					if (!call.target.gameObject.destroyed) Call(call.target, call.method);
				}
				GameObject gone;
				while ((gone = destroys.Where(d => d.Value <= Time.time).Select(d => d.Key).FirstOrDefault()) != null)
					DestroyNow(gone);
				Input.EndFrame();
			}
		}

		internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy).ToList();

		internal static MethodInfo Method(Component c, string name)
		{
			return c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		static void Call(Component c, string name) { Method(c, name)?.Invoke(c, null); }

		internal static void ScheduleInvoke(MonoBehaviour target, string method, float due) { invokes.Add((target, method, due)); }

		// The earliest request wins
		internal static void ScheduleDestroy(GameObject obj, float due)
		{
			if (!destroys.TryGetValue(obj, out float old) || due < old) destroys[obj] = due;
		}

		// Calls OnDestroy and takes the children with it; what is already gone is left alone
		static void DestroyNow(GameObject obj)
		{
			destroys.Remove(obj);
			if (obj.destroyed) return;
			obj.destroyed = true;
			foreach (var b in obj.components.OfType<MonoBehaviour>()) Call(b, "OnDestroy");
			foreach (var child in obj.transform.children.ToList()) DestroyNow(child.gameObject);
			obj.transform.parent = null;
			objects.Remove(obj);
		}
	}
}
