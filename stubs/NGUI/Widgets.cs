// Stand-in for NGUI's widgets: UIWidget (alpha, size, aspect ratio), UITexture, UILabel, UIProgressBar, and the
// layout pieces UIGrid, UICenterOnChild and NGUITools.MarkParentAsChanged. Nothing is drawn.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum AspectRatioSource
	{
		Free,
		BasedOnHeight
	}

	/// <summary>
	/// Not clamped: the game's tools count on an alpha passing 1 or falling below 0.
	/// </summary>
	public float alpha = 1;
	public int width = 100;
	protected int mHeight = 100;
	public AspectRatioSource keepAspectRatio;

	/// <summary>
	/// With keepAspectRatio BasedOnHeight, the width follows the height.
	/// </summary>
	public int height
	{
		get { return mHeight; }
		set
		{
			if (keepAspectRatio == AspectRatioSource.BasedOnHeight)
				width = (int)Math.Round(value * (double)width / mHeight);
			mHeight = value;
		}
	}

	public virtual void MakePixelPerfect()
	{
	}
}

public class UITexture : UIWidget
{
	public enum Flip
	{
		Nothing,
		Horizontally
	}

	public Texture mainTexture;
	public Flip flip;

	public override void MakePixelPerfect()
	{
		if (mainTexture != null)
		{
			width = mainTexture.width;
			mHeight = mainTexture.height;
		}
	}
}

public class UILabel : UIWidget
{
	public string text;
}

public class UIProgressBar : MonoBehaviour
{
	float mValue;

	/// <summary>
	/// Kept between 0 and 1.
	/// </summary>
	public float value
	{
		get { return mValue; }
		set { mValue = Math.Clamp(value, 0, 1); }
	}
}

/// <summary>
/// Lays its active children out in a row, cellWidth apart.
/// </summary>
public class UIGrid : MonoBehaviour
{
	public float cellWidth = 400;

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (child.gameObject.activeSelf)
				child.localPosition = new Vector3(cellWidth * i++, 0, 0);
		}
	}
}

public class UICenterOnChild : MonoBehaviour
{
}

public static class NGUITools
{
	public static void MarkParentAsChanged(GameObject go)
	{
	}
}
