// Stand-in for the Unity engine's GameObject: a named, tagged object with a Transform and components, switched on
// and off with SetActive (Awake on first activation, OnEnable on each), and reached by SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { go = this });
			PlayerLoop.objects.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Activate(this);
		}

		static void Activate(GameObject g)
		{
			foreach (Component c in g.components.ToArray())
			{
				if (c is MonoBehaviour m)
					m.Activate();
			}
			foreach (Transform child in g.transform)
			{
				if (child.gameObject.active)
					Activate(child.gameObject);
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T t)
					return t;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour m && activeInHierarchy)
				m.Activate();
			return c;
		}

		/// <summary>
		/// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return PlayerLoop.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A missing receiver is printed as a plain line here, where Unity logs it as an error.
			if (activeInHierarchy && !Receive(methodName, value))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				received |= t.gameObject.Receive(methodName, value);
			}
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		// Every script here with a method of that name gets the call, enabled or not.
		internal bool Receive(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour)
					received |= PlayerLoop.Call(c, methodName, value);
			}
			return received;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;

		public GameObject gameObject
		{
			get { return go; }
		}

		public Transform transform
		{
			get { return go.transform; }
		}

		public string tag
		{
			get { return go.tag; }
		}

		public T GetComponent<T>()
		{
			return go.GetComponent<T>();
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			go.SendMessageUpwards(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		bool mEnabled = true;

		public bool enabled
		{
			get { return mEnabled; }
			set
			{
				bool was = mEnabled;
				mEnabled = value;
				// No OnDisable is ever called here, neither on disabling nor on SetActive(false),
				// unlike Unity, which calls it on both.
				if (!was && value && this is MonoBehaviour m && m.awoken && go.activeInHierarchy)
					PlayerLoop.Call(m, "OnEnable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken;
		[NonSerialized] internal bool started;

		internal void Activate()
		{
			if (!awoken)
			{
				awoken = true;
				PlayerLoop.Call(this, "Awake", null);
			}
			if (enabled)
				PlayerLoop.Call(this, "OnEnable", null);
		}

		/// <summary>
		/// Calls the method after time seconds of game time, even if this object is switched off meanwhile.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			PlayerLoop.timers.Add(new PlayerLoop.Timer { owner = this, methodName = methodName, due = Time.time + time });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.timers.Add(new PlayerLoop.Timer { owner = this, methodName = methodName, due = Time.time + time, repeatRate = repeatRate });
		}

		public void CancelInvoke()
		{
			PlayerLoop.timers.RemoveAll(t => t.owner == this);
		}

		public void StartCoroutine(string methodName)
		{
			// Returns nothing in this stub, unlike Unity, which returns a Coroutine.
			PlayerLoop.Routine routine = new PlayerLoop.Routine { owner = this, methodName = methodName, steps = (System.Collections.IEnumerator)GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(this, null) };
			PlayerLoop.routines.Add(routine);
			PlayerLoop.Resume(routine);
		}

		public void StopCoroutine(string methodName)
		{
			PlayerLoop.routines.RemoveAll(r => r.owner == this && r.methodName == methodName);
		}
	}
}
