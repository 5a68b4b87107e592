// Stand-in for the Unity engine's built-in components: audio (AudioSource, AudioListener.volume), BoxCollider,
// Rigidbody and the legacy ParticleEmitter. Nothing is heard or drawn; each keeps the state the game sets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		/// <summary>
		/// The clips sounding now: the clip that Play started and the one-shots over it, until Stop.
		/// </summary>
		[NonSerialized] public List<AudioClip> sounding = new List<AudioClip>();

		public bool isPlaying
		{
			get { return sounding.Count > 0; }
		}

		public void Play()
		{
			if (clip != null && !sounding.Contains(clip))
				sounding.Add(clip);
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			sounding.Add(oneShot);
		}

		public void Stop()
		{
			sounding.Clear();
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(100, 100, 0);
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
		public Vector3 worldVelocity;
		/// <summary>
		/// How many bursts Emit has given.
		/// </summary>
		[NonSerialized] public int bursts;

		public void Emit()
		{
			bursts++;
		}
	}
}
