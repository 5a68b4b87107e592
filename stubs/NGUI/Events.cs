// Stand-in for NGUI's input pieces: UIDragObject (OnDrag moves its target), UIEventTrigger (OnPress calls its
// onPress or onRelease delegates) and EventDelegate (a method of a script, called by name).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIDragObject : MonoBehaviour
{
	/// <summary>
	/// What a drag moves; this object's own transform when none is set.
	/// </summary>
	public Transform target;

	void OnDrag(Vector2 delta)
	{
		if (enabled)
			(target ?? transform).position += delta;
	}
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onPress = new List<EventDelegate>();
	public List<EventDelegate> onRelease = new List<EventDelegate>();

	void OnPress(bool isPressed)
	{
		EventDelegate.Execute(isPressed ? onPress : onRelease);
	}
}

[Serializable]
public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray())
		{
			if (d.target)
				PlayerLoop.Call(d.target, d.methodName, null);
		}
	}
}
