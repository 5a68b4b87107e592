// Stand-in for NGUI's tweens: UITweener runs from 0 to 1 (forward) or back over duration seconds of game time in
// Update while enabled, then switches itself off and calls onFinished. TweenPosition, TweenRotation, TweenScale
// and TweenAlpha apply the blend.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float factor;
	float direction = 1;

	void Update()
	{
		factor += direction * Time.deltaTime / duration;
		if (factor >= 1 || factor <= 0)
		{
			factor = Math.Clamp(factor, 0, 1);
			Sample(factor);
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
		else
		{
			Sample(factor);
		}
	}

	public void PlayForward()
	{
		direction = 1;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		factor = direction > 0 ? 0 : 1;
		Sample(factor);
	}

	protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	public bool worldSpace;

	protected override void Sample(float f)
	{
		if (worldSpace)
			transform.position = Vector3.Lerp(from, to, f);
		else
			transform.localPosition = Vector3.Lerp(from, to, f);
	}

	/// <summary>
	/// Moves go from where it is to pos over duration seconds, with the object's TweenPosition or a new one.
	/// </summary>
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.worldSpace = worldSpace;
		tween.from = worldSpace ? go.transform.position : go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.PlayForward();
		tween.ResetToBeginning();
		return tween;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float f)
	{
		transform.localEulerAngles = Vector3.Lerp(from, to, f);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1, 1, 1);
	public Vector3 to = new Vector3(1, 1, 1);

	protected override void Sample(float f)
	{
		transform.localScale = Vector3.Lerp(from, to, f);
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1;
	public float to = 0;

	protected override void Sample(float f)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null)
			widget.alpha = from + (to - from) * f;
	}
}
