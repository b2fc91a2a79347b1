// Stand-in for the Unity engine, not the engine itself: game objects and their components,
// only with the members that src/, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies a GameObject with its components and their public field values, named "Name(Clone)"
		/// and active as the original is.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			// The cast makes cloning a component throw InvalidCastException here, unlike Unity,
			// which clones the object the component is on.
			GameObject originale = (GameObject)original;
			GameObject copia = new GameObject(originale.name + "(Clone)");
			copia.tag = originale.tag;
			copia.activeSelf = false;
			foreach (Component c in originale.components)
			{
				Component nuovo = c is Transform ? copia.transform : (Component)Activator.CreateInstance(c.GetType());
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (f.Name != "gameObject")
						f.SetValue(nuovo, f.GetValue(c));
				if (nuovo != copia.transform)
				{
					nuovo.gameObject = copia;
					copia.components.Add(nuovo);
				}
			}
			copia.SetActive(originale.activeSelf);
			return copia;
		}

		/// <summary>Removes the object t seconds later.</summary>
		public static void Destroy(Object obj, float t)
		{
			// The cast means destroying a component throws here, unlike Unity, which removes just
			// that component.
			Host.distruzioni.Add(new KeyValuePair<GameObject, float>((GameObject)obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).mantenuto = true;
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is taken as a tag, unlike Unity, which throws when the tag is not defined in
		/// its settings.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool mantenuto;
		internal bool distrutto;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !distrutto; }
		}

		/// <summary>Outside a scene build, a component added to an active object wakes at once.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (!Host.costruendo && activeInHierarchy && c is MonoBehaviour)
				Host.Sveglia((MonoBehaviour)(Component)c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type)
					return c;
			return null;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (Host.costruendo || distrutto)
				return;
			foreach (MonoBehaviour mb in Host.Script(this))
			{
				if (value)
					Host.Sveglia(mb);
				else
					Host.Chiama(mb, "OnDisable");
			}
		}

		/// <summary>The first active object with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject o in Host.objects)
				if (o.name == name && o.activeInHierarchy)
					return o;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public GUIText guiText
		{
			get { return GetComponent<GUIText>(); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool svegliato;
		internal bool avviato;

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		/// <summary>A rate of 0 calls the method once.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.chiamate.Add(new Host.Chiamata { script = this, metodo = methodName, quando = Time.time + time, ogni = repeatRate });
		}

		public void CancelInvoke()
		{
			Host.chiamate.RemoveAll(c => c.script == this);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate(Vector3 translation)
		{
			// Adds in world axes and ignores rotation, unlike Unity, whose one-argument Translate
			// moves along the object's own axes.
			position = position + translation;
		}
	}
}
