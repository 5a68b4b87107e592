using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Starts the game through the host, as the start command does, and drives it with the host's commands.
/// </summary>
public abstract class SceneTest
{
	protected Host host;
	protected StringWriter output = new StringWriter();

	/// <summary>
	/// A first start empties the saved preferences; a later start keeps them.
	/// </summary>
	protected void Start(bool first = true)
	{
		Console.SetOut(output);
		if (first)
			PlayerPrefs.DeleteAll();
		host = new Host();
	}

	protected void Run(params string[] commands)
	{
		foreach (string command in commands)
			host.Run(command);
	}

	protected GameObject Find(string path)
	{
		return host.Find(path);
	}

	protected T Get<T>(string path)
	{
		return host.Find(path).GetComponent<T>();
	}

	protected bool Active(string path)
	{
		return host.Find(path).activeInHierarchy;
	}

	protected static T Live<T>() where T : Object
	{
		return Object.FindObjectOfType<T>();
	}

	protected static AudioSource Effects
	{
		get { return SoundManager.Instance.inGameLoopAudioSource; }
	}

	protected void ToMainMenu()
	{
		Start();
		Run("GDPRConsent.OnAgree Agree", "wait 1.1");
	}
}
