// Stand-in for the Unity engine, not the engine itself: the built-in components and assets the
// scripts look up. Nothing is drawn or heard; what is asked of them is kept so the host can show it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public string sortingLayerName;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Animator : Behaviour
	{
		/// <summary>The last state played.</summary>
		public string state;
		/// <summary>How many times Play was called.</summary>
		public int plays;
		public string trigger;
		readonly Dictionary<string, bool> booleani = new Dictionary<string, bool>();

		public void Play(string stateName)
		{
			state = stateName;
			plays++;
		}

		public void SetBool(string name, bool value)
		{
			booleani[name] = value;
		}

		public bool GetBool(string name)
		{
			return booleani.ContainsKey(name) && booleani[name];
		}

		public void SetTrigger(string name)
		{
			trigger = name;
		}

		/// <summary>The state played and the bools that are set.</summary>
		public override string ToString()
		{
			return string.Join("+", new[] { state }.Concat(booleani.Where(b => b.Value).Select(b => b.Key)).Where(s => s != null));
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>How many times Play was called.</summary>
		public int plays;

		public void Play()
		{
			plays++;
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		/// <summary>Width and height around the object's position; z is not used.</summary>
		public Vector3 size = new Vector3(1, 1, 0);
	}
}
