// Stand-in for the Unity player's loop: the live objects, and one frame at a time Start, Update, the trigger
// physics of BoxColliders, Invoke timers, coroutines and deferred Destroy. The host calls Frame and Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		/// <summary>
		/// Game time a frame takes at a timeScale of 1.
		/// </summary>
		public const float Step = 1f / 64;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> destroyQueue = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();
		internal static List<Routine> routines = new List<Routine>();
		static List<(BoxCollider, BoxCollider)> touching = new List<(BoxCollider, BoxCollider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal class Timer
		{
			public MonoBehaviour owner;
			public string methodName;
			public float due;
			public float repeatRate;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public string methodName;
			public IEnumerator steps;
			public float resume;
		}

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		/// <summary>
		/// Drops every object without OnDestroy, as when the program ends, and starts time again.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
				foreach (Component c in g.components)
					c.destroyed = true;
			}
			objects.Clear();
			destroyQueue.Clear();
			timers.Clear();
			routines.Clear();
			touching.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			Physics();
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray())
			{
				if (g.activeInHierarchy)
					scripts.AddRange(g.components.OfType<MonoBehaviour>());
			}
			foreach (MonoBehaviour m in scripts)
			{
				if (!m.started && Running(m))
				{
					m.started = true;
					Call(m, "Start", null);
				}
			}
			foreach (MonoBehaviour m in scripts)
			{
				if (m.started && Running(m))
					Call(m, "Update", null);
			}
			foreach (Timer t in timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToList())
			{
				if (!timers.Contains(t))
					continue;
				if (t.repeatRate > 0)
					t.due += t.repeatRate;
				else
					timers.Remove(t);
				Call(t.owner, t.methodName, null);
			}
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.resume <= Time.time)
					Resume(r);
			}
			foreach (GameObject g in destroyQueue.ToArray())
				DestroyNow(g);
			destroyQueue.Clear();
		}

		static bool Running(MonoBehaviour m)
		{
			return m && m.enabled && m.gameObject.activeInHierarchy;
		}

		internal static void Resume(Routine r)
		{
			bool more = false;
			try
			{
				more = r.steps.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
			if (!more)
				routines.Remove(r);
			else
				r.resume = Time.time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
		}

		static void DestroyNow(GameObject g)
		{
			if (g.destroyed)
				return;
			foreach (Transform child in g.transform)
				DestroyNow(child.gameObject);
			g.destroyed = true;
			objects.Remove(g);
			g.transform.SetParent(null);
			foreach (Component c in g.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour m && m.awoken)
					Call(m, "OnDestroy", null);
			}
			timers.RemoveAll(t => t.owner.gameObject == g);
			routines.RemoveAll(r => r.owner.gameObject == g);
		}

		// Enabled BoxColliders of active objects that overlap get OnTriggerEnter on the first step and
		// OnTriggerStay after, on both sides, as long as both are still on at delivery.
		static void Physics()
		{
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject g in objects)
			{
				if (g.activeInHierarchy)
					boxes.AddRange(g.components.OfType<BoxCollider>().Where(b => b.enabled));
			}
			List<(BoxCollider, BoxCollider)> now = new List<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = i + 1; j < boxes.Count; j++)
				{
					if (Overlap(boxes[i], boxes[j]))
						now.Add((boxes[i], boxes[j]));
				}
			}
			foreach ((BoxCollider a, BoxCollider b) in now)
			{
				string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				if (On(a) && On(b))
					a.gameObject.Receive(message, b);
				if (On(a) && On(b))
					b.gameObject.Receive(message, a);
			}
			touching = now;
		}

		static bool On(BoxCollider box)
		{
			return box.enabled && box.gameObject.activeInHierarchy;
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 pa = a.transform.position;
			Vector3 pb = b.transform.position;
			return Math.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Math.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2;
		}

		/// <summary>
		/// Calls a method of that name, public or not, with no parameter or with value; false if there is none. An
		/// exception is logged, as Unity does, and the game goes on.
		/// </summary>
		internal static bool Call(object target, string methodName, object value)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, methodName), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
				}
				methods[(type, methodName)] = method;
			}
			if (method == null)
				return false;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (Exception e)
			{
				Debug.Log(e is TargetInvocationException ? e.InnerException : e);
			}
			return true;
		}
	}
}
