// A stand-in for the Unity engine, not Unity's code: the built-in components and assets
// that Robi's scripts and its host example use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Collider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Material material = new Material();
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public enum TextAnchor
	{
		MiddleCenter = 4
	}

	public enum ScaleMode
	{
		ScaleAndCrop = 1
	}

	public class AudioSource : Behaviour
	{
		// what played since the host last looked
		internal static List<string> played = new List<string>();

		public bool mute;

		public void Play()
		{
			played.Add(name + (mute ? " (muted)" : string.Empty));
		}
	}

	public class AnimationClip : Object
	{
	}

	// a clip lasts (lastFrame - firstFrame) frames at 30 per second of game time
	public class Animation : Behaviour
	{
		List<string> clipNames = new List<string>();
		List<float> clipLengths = new List<float>();
		List<string> queue = new List<string>();
		float playingUntil;

		public AnimationClip clip;

		public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame)
		{
			clipNames.Add(newName);
			clipLengths.Add((lastFrame - firstFrame) / 30f);
		}

		public void PlayQueued(string animation)
		{
			Advance();
			if (queue.Count == 0)
			{
				playingUntil = Time.time;
			}
			queue.Add(animation);
			if (queue.Count == 1)
			{
				playingUntil += Length(animation);
			}
		}

		public bool isPlaying
		{
			get
			{
				Advance();
				return queue.Count > 0;
			}
		}

		public bool IsPlaying(string name)
		{
			Advance();
			return queue.Count > 0 && queue[0] == name;
		}

		float Length(string name)
		{
			return clipLengths[clipNames.IndexOf(name)];
		}

		void Advance()
		{
			while (queue.Count > 0 && Time.time >= playingUntil)
			{
				queue.RemoveAt(0);
				if (queue.Count > 0)
				{
					playingUntil += Length(queue[0]);
				}
			}
		}
	}

	// a perspective camera looking straight down (-y), screen up = +z, vertical field of view 60 degrees
	public class Camera : Behaviour
	{
		static float PerPixel
		{
			get { return (float)Math.Tan(Math.PI / 6) / (Screen.height / 2f); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position, new Vector3((position.x - Screen.width / 2f) * PerPixel, -1, (position.y - Screen.height / 2f) * PerPixel));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float depth = transform.position.y - position.y;
			return new Vector3(Screen.width / 2f + (position.x - transform.position.x) / depth / PerPixel, Screen.height / 2f + (position.z - transform.position.z) / depth / PerPixel, depth);
		}
	}
}
