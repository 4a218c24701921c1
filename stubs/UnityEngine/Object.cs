// A stand-in for the Unity engine, not Unity's code: objects, components and the scene,
// with only the members that Robi's scripts and its host example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ((GameObject)original).Clone(position, rotation);
		}

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null || go.destroyed)
			{
				return;
			}
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
			}
			GameObject.scene.Remove(go);
		}
	}

	public sealed class GameObject : Object
	{
		// the active scene, in creation order; prefabs are GameObjects outside it
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		Transform sajattransform;

		public string tag;

		public GameObject(string name)
		{
			this.name = name;
			sajattransform = AddComponent<Transform>();
			scene.Add(this);
		}

		public Transform transform { get { return sajattransform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public static GameObject Find(string name)
		{
			return scene.Find(go => go.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return scene.Find(go => go.tag == tag);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null && typeof(Component).IsAssignableFrom(t));
			return AddComponent(type);
		}

		Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			return c;
		}

		// Instantiate: the clone joins the scene with a copy of every component: public fields
		// (and the engine's own state) copied, arrays, lists and materials never shared
		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(name + "(Clone)");
			clone.tag = tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				Component copy = clone.AddComponent(c.GetType());
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsPublic || t.Assembly == typeof(Object).Assembly)
						{
							f.SetValue(copy, CopyValue(f.GetValue(c)));
						}
					}
				}
			}
			return clone;
		}

		static object CopyValue(object value)
		{
			if (value is Array)
			{
				return ((Array)value).Clone();
			}
			if (value is Material)
			{
				Material m = (Material)value;
				return new Material { name = m.name, mainTexture = m.mainTexture, color = m.color };
			}
			if (value is ICollection)
			{
				return Activator.CreateInstance(value.GetType(), value);
			}
			return value;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public Renderer renderer { get { return go.renderer; } }
		public Animation animation { get { return go.animation; } }

		public override string name
		{
			get { return go.name; }
			set { go.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return go.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public bool useGUILayout = true;
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}
}
