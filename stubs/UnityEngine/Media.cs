// Stand-in for the Unity engine: sound, animation, particles, GUI textures and the camera. Nothing is
// heard or drawn; each keeps the state scripts read (what plays, and for how long).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum AudioRolloffMode { Linear }

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1f;
		public AudioRolloffMode rolloffMode;
		[NonSerialized] bool playing;
		[NonSerialized] float startedAt;

		public void Play()
		{
			playing = clip != null;
			startedAt = Time.unscaledTime;
		}

		public void Stop()
		{
			playing = false;
		}

		/// <summary>True for the clip's length after Play, or until Stop when it loops.</summary>
		public bool isPlaying
		{
			get { return playing && (loop || Time.unscaledTime - startedAt < clip.length); }
		}
	}

	public class AnimationClip : Object
	{
		public float length;

		/// <summary>The stand-in's blank clip: a name and a length, for a scene builder.</summary>
		public AnimationClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AnimationState
	{
		public float length;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		public List<AnimationClip> clips = new List<AnimationClip>();
		[NonSerialized] Dictionary<string, AnimationState> states;
		[NonSerialized] AnimationState current;
		[NonSerialized] float playedAt;

		public void AddClip(AnimationClip clip, string newName)
		{
			clips.Add(new AnimationClip(newName, clip.length));
			states = null;
		}

		/// <summary>The state of a clip; null for a name with no clip.</summary>
		public AnimationState this[string name]
		{
			get
			{
				if (states == null)
				{
					states = new Dictionary<string, AnimationState>();
					foreach (AnimationClip clip in clips)
						states[clip.name] = new AnimationState { length = clip.length };
				}
				AnimationState state;
				return states.TryGetValue(name, out state) ? state : null;
			}
		}

		public bool Play(string name)
		{
			AnimationState state = this[name];
			if (state == null)
				return false;
			current = state;
			playedAt = Time.time;
			return true;
		}

		public void CrossFade(string name)
		{
			Play(name);
		}

		public void Stop()
		{
			current = null;
		}

		/// <summary>A looping clip plays until stopped; any other for its length.</summary>
		public bool isPlaying
		{
			get
			{
				if (current == null)
					return false;
				WrapMode mode = current.wrapMode == WrapMode.Default ? wrapMode : current.wrapMode;
				return mode == WrapMode.Loop || Time.time - playedAt < current.length;
			}
		}
	}

	public class ParticleSystem : Component
	{
		public float startSize = 1f;
		public float startSpeed = 1f;
		public float duration = 1f;
		[NonSerialized] float playedAt = float.NegativeInfinity;

		public void Play()
		{
			playedAt = Time.time;
		}

		public bool isPlaying
		{
			get { return Time.time - playedAt < duration; }
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in Scene.ActiveComponents<Camera>())
					if (c.enabled && c.tag == "MainCamera")
						return c;
				return null;
			}
		}
	}
}
