// A stand-in for the Unity engine, not Unity's code: the engine's static services
// (GUI, screen, input, physics, time, resources, ...) that Robi's scripts and its host example call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		// every call of the frame, for the host's view
		internal static List<string> draws = new List<string>();

		// the release belongs to the first button under it, at the GUI point the host gave with it
		static bool Clicked(Rect position)
		{
			bool clicked = Input.mouseUp && position.Contains(Input.guiMousePosition);
			Input.mouseUp &= !clicked;
			return clicked;
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			draws.Add("button " + position + " " + text);
			return Clicked(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			draws.Add("button " + position + " " + image.name);
			return Clicked(position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			draws.Add("draw " + position + " " + image.name);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			DrawTexture(position, image);
		}

		public static void Label(Rect position, Texture image)
		{
			draws.Add("label " + position + " " + image.name);
		}
	}

	public static class Screen
	{
		public static Resolution[] resolutions { get; internal set; }
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static bool fullScreen { get; set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	// kept in a plain key=value file that the host names
	public static class PlayerPrefs
	{
		internal static string file;

		static Dictionary<string, int> Read()
		{
			if (!File.Exists(file))
			{
				return new Dictionary<string, int>();
			}
			return File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static bool HasKey(string key)
		{
			return Read().ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	// set by the host
	public static class Input
	{
		internal static HashSet<string> keys = new HashSet<string>();
		internal static bool mouseHeld;
		internal static bool mouseUp;
		internal static Vector3 guiMousePosition;

		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get; internal set; }
		public static int touchCount { get { return touches.Length; } }

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}
	}

	public static class Physics
	{
		// the nearest collider box (transform.position + center, size) the ray enters within maxDistance
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (GameObject go in GameObject.scene)
			{
				Collider c = go.GetComponent<Collider>();
				if (c == null)
				{
					continue;
				}
				Vector3 p = go.transform.position + c.center;
				float[] min = { p.x - c.size.x / 2, p.y - c.size.y / 2, p.z - c.size.z / 2 };
				float[] max = { p.x + c.size.x / 2, p.y + c.size.y / 2, p.z + c.size.z / 2 };
				float enter = 0;
				float leave = nearest;
				for (int i = 0; i < 3 && enter <= leave; i++)
				{
					if (d[i] == 0)
					{
						if (o[i] < min[i] || o[i] > max[i])
						{
							leave = -1;
						}
						continue;
					}
					float t1 = (min[i] - o[i]) / d[i];
					float t2 = (max[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					leave = Math.Min(leave, Math.Max(t1, t2));
				}
				if (enter <= leave && (hitInfo.collider == null || enter < nearest))
				{
					nearest = enter;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed
		{
			set { generator = new System.Random(value); }
		}

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Time
	{
		// each host frame is 0.02 s of game time
		public static float deltaTime { get { return 0.02f; } }
		public static float timeScale { get { return 1; } }
		public static float time { get; internal set; }
	}

	public static class Application
	{
		internal static string levelToLoad;
		internal static bool quitting;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		// Resources/<path>.txt beside the game is a TextAsset; any other asset is missing art: a blank placeholder
		public static Object Load(string path)
		{
			if (!loaded.ContainsKey(path))
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
				loaded[path] = File.Exists(file) ? (Object)new TextAsset { name = path, text = File.ReadAllText(file) } : new Texture2D(1, 1) { name = path };
			}
			return loaded[path];
		}
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
