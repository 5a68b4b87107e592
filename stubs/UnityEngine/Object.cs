// Stand-in for the Unity engine's UnityEngine.Object: names, the destroyed test behind "if (obj)", deferred
// Destroy, FindObjectOfType and Instantiate (a copy of an object tree whose fields point into the copy).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		[NonSerialized] internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// The object goes at the end of the frame, as in Unity.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// Only a GameObject can be passed in this stub: a component throws
			// InvalidCastException, while Unity destroys just that component.
			PlayerLoop.destroyQueue.Add((GameObject)obj);
		}

		/// <summary>
		/// Does nothing here, unlike Unity, which keeps the object across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject g in PlayerLoop.objects)
			{
				if (!g.activeInHierarchy)
					continue;
				foreach (Component c in g.components)
				{
					if (type.IsInstanceOfType(c))
						return c;
				}
			}
			return null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<GameObject, GameObject> copies = new Dictionary<GameObject, GameObject>();
			GameObject copy = Copy(source, null, copies);
			foreach (KeyValuePair<GameObject, GameObject> pair in copies)
			{
				for (int i = 1; i < pair.Key.components.Count; i++)
				{
					CopyFields(pair.Key.components[i], pair.Value.components[i], copies);
				}
			}
			copy.SetActive(source.activeSelf);
			if (original is GameObject)
				return (T)(Object)copy;
			return (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<GameObject, GameObject> copies)
		{
			// The copy keeps the original's name, unlike Unity, which appends "(Clone)".
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.active = parent != null && source.activeSelf;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			copies[source] = copy;
			for (int i = 1; i < source.components.Count; i++)
			{
				Component c = (Component)Activator.CreateInstance(source.components[i].GetType(), true);
				c.go = copy;
				copy.components.Add(c);
			}
			foreach (Transform child in source.transform)
			{
				Copy(child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		static void CopyFields(Component source, Component copy, Dictionary<GameObject, GameObject> copies)
		{
			for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (var field in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
				{
					// Private fields are copied here too, unlike Unity, which copies only public
					// fields and those marked SerializeField.
					if (!field.IsDefined(typeof(NonSerializedAttribute), false))
						field.SetValue(copy, Map(field.GetValue(source), copies));
				}
			}
		}

		// A reference into the copied tree points at the copy; anything else is kept.
		static object Map(object value, Dictionary<GameObject, GameObject> copies)
		{
			switch (value)
			{
				case GameObject g:
					return copies.TryGetValue(g, out GameObject copy) ? copy : g;
				case Component c:
					return copies.TryGetValue(c.gameObject, out GameObject owner) ? owner.components[c.gameObject.components.IndexOf(c)] : c;
				case EventDelegate d:
					return new EventDelegate((MonoBehaviour)Map(d.target, copies), d.methodName);
				case Array a:
					Array array = (Array)a.Clone();
					for (int i = 0; i < a.Length; i++)
						array.SetValue(Map(a.GetValue(i), copies), i);
					return array;
				case IList l:
					IList list = (IList)Activator.CreateInstance(l.GetType());
					foreach (object item in l)
						list.Add(Map(item, copies));
					return list;
			}
			return value;
		}
	}
}
