/*
 * Drives the game without a player. The constructor clears the player loop, builds the scene and
 * lets a tenth of a second pass. Run then turns each command line into a wait, a printout, a press
 * or drag message, or a reflective call on a live component. Every command except wait and show
 * ends with one PlayerLoop frame, so the game reacts before the next command. Find resolves slash
 * paths of names for all of these.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Plays the part of the Unity player: loads the scene, runs frames, and turns typed commands into what a player's
/// taps and drags would do.
/// </summary>
public class Host
{
	/// <summary>
	/// Root returned by Scene.Build; Find skips every object whose top ancestor is this one.
	/// </summary>
	GameObject prefabs;

	public Host()
	{
		PlayerLoop.Reset();
		prefabs = Scene.Build();
		Wait(0.1f);
	}

	/// <summary>
	/// Runs one command; each but wait and show is followed by one frame.
	/// </summary>
	public void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0])
		{
			case "wait":
				Wait(Number(words[1]));
				return;
			case "show":
				Console.Write(words.Length > 1 ? Describe(Find(words[1])) + "\n" : Screen());
				return;
			case "press":
			case "release":
				Find(words[1]).SendMessage("OnPress", words[0] == "press");
				break;
			case "drag":
				GameObject dragged = Find(words[1]);
				// "onto X" gives the offset that carries the dragged object onto X: dragged at
				// (10,0) and X at (40,5) gives (30,5); otherwise two numbers are x and y.
				Vector3 delta = words[2] == "onto" ? Find(words[3]).transform.position - dragged.transform.position : new Vector3(Number(words[2]), Number(words[3]), 0);
				dragged.SendMessage("OnDrag", new Vector2(delta.x, delta.y));
				break;
			default:
				Call(words[0], string.Join(" ", words.Skip(1)));
				break;
		}
		PlayerLoop.Frame();
	}

	public void Wait(float seconds)
	{
		// The frame count ignores timeScale: 0.1 s at a step of 1/64 is 6.4, rounded to 6 frames,
		// and at timeScale 0.5 those frames cover half as much game time.
		for (int i = (int)Math.Round(seconds / PlayerLoop.Step); i > 0; i--)
			PlayerLoop.Frame();
	}

	/// <summary>
	/// "Type.Method arg": what a button wired to that handler does, on the live component of that type.
	/// </summary>
	void Call(string handler, string arg)
	{
		int dot = handler.LastIndexOf('.');
		// Splits at the last dot and looks up the full type name in GameManager's assembly; a
		// handler without a dot is an unknown command.
		Type type = (dot < 0 ? null : typeof(GameManager).Assembly.GetType(handler.Substring(0, dot))) ?? throw new ArgumentException("Unknown command " + handler);
		Object target = Object.FindObjectOfType(type) ?? throw new ArgumentException("No live " + type.Name);
		MethodInfo method = type.GetMethod(handler.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ?? throw new ArgumentException("No method " + handler);
		ParameterInfo[] parameters = method.GetParameters();
		// Only the first parameter is filled from the rest of the line; exceptions arrive wrapped,
		// which is why Program prints InnerException.
		method.Invoke(target, parameters.Length == 0 ? null : new[] { Argument(arg, parameters[0].ParameterType) });
	}

	object Argument(string arg, Type type)
	{
		if (type == typeof(GameObject))
			return Find(arg);
		if (type.IsEnum)
			return Enum.Parse(type, arg);
		// The invariant culture makes "0.5" parse the same on every machine.
		return Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The object at the end of a path of names ("Slide/Bin"), switched on if one is, outside the prefabs.
	/// </summary>
	public GameObject Find(string path)
	{
		string[] names = path.Split('/');
		GameObject found = null;
		foreach (GameObject g in PlayerLoop.Objects)
		{
			// Matches walks upward from the object's own name, so "Slide/Bin" matches any Bin
			// whose parent is Slide, whatever lies above.
			if (!Matches(g.transform, names) || Root(g) == prefabs)
				continue;
			if (g.activeInHierarchy)
				return g;
			// An inactive match is only a fallback; the first active match in PlayerLoop.Objects
			// order wins.
			found = found ?? g;
		}
		return found ?? throw new ArgumentException("No object " + path);
	}

	static bool Matches(Transform t, string[] names)
	{
		for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
		{
			if (t == null || t.gameObject.name != names[i])
				return false;
		}
		return true;
	}

	static GameObject Root(GameObject g)
	{
		Transform t = g.transform;
		while (t.parent != null)
			t = t.parent;
		return t.gameObject;
	}

	public static string Describe(GameObject g)
	{
		List<string> parts = new List<string> { g.name + (g.activeInHierarchy ? "" : " (off)") };
		Vector3 at = g.transform.position;
		parts.Add("at " + at.x.ToString("0.##") + " " + at.y.ToString("0.##"));
		UITexture texture = g.GetComponent<UITexture>();
		if (texture != null)
			parts.Add("texture " + (texture.mainTexture ? texture.mainTexture.name : "none"));
		UIWidget widget = g.GetComponent<UIWidget>();
		if (widget != null)
			parts.Add("alpha " + widget.alpha.ToString("0.###"));
		UILabel label = g.GetComponent<UILabel>();
		if (label != null)
			parts.Add("text \"" + label.text + "\"");
		UIProgressBar bar = g.GetComponent<UIProgressBar>();
		if (bar != null)
			parts.Add("bar " + bar.value.ToString("0.###"));
		BoxCollider box = g.GetComponent<BoxCollider>();
		if (box != null)
			parts.Add("collider " + (box.enabled ? "on" : "off"));
		AudioSource source = g.GetComponent<AudioSource>();
		if (source != null)
			parts.Add("sounding [" + string.Join(" ", source.sounding.Select(c => c.name)) + "]" + (source.mute ? " muted" : ""));
		ParticleEmitter emitter = g.GetComponent<ParticleEmitter>();
		if (emitter != null)
			parts.Add("bursts " + emitter.bursts + (emitter.emit ? " emitting" : ""));
		Rigidbody body = g.GetComponent<Rigidbody>();
		if (body != null)
			parts.Add("gravity " + (body.useGravity ? "on" : "off"));
		return string.Join(", ", parts);
	}

	/// <summary>
	/// The panels on screen, each a tree of the objects that are switched on.
	/// </summary>
	string Screen()
	{
		StringBuilder text = new StringBuilder();
		// The navigation controller's direct children are the panel copies ShowPanels parents
		// there.
		foreach (Transform panel in GameNavigationController.Instance.transform)
			Print(panel, 0, text);
		return text.ToString();
	}

	static void Print(Transform t, int depth, StringBuilder text)
	{
		// activeSelf is enough, because recursion already stops at any switched-off ancestor.
		if (!t.gameObject.activeSelf)
			return;
		text.AppendLine(new string(' ', 2 * depth) + Describe(t.gameObject));
		foreach (Transform child in t)
			Print(child, depth + 1, text);
	}
}
