// Stand-in for the Unity player, not the engine itself: scene loading, the scripts' life cycle,
// invokes, triggers and the frame step, driven by a host program that builds the scenes in code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Chiamata
		{
			public MonoBehaviour script;
			public string metodo;
			public float quando;
			public float ogni;
		}

		/// <summary>Every object of the loaded scenes, in creation order.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Chiamata> chiamate = new List<Chiamata>();
		internal static readonly List<KeyValuePair<GameObject, float>> distruzioni = new List<KeyValuePair<GameObject, float>>();
		internal static bool costruendo;
		internal static int livelloDaCaricare = -1;

		static readonly Dictionary<int, KeyValuePair<string, Action>> livelli = new Dictionary<int, KeyValuePair<string, Action>>();
		static readonly Dictionary<string, MethodInfo> metodi = new Dictionary<string, MethodInfo>();
		static HashSet<Tuple<BoxCollider2D, BoxCollider2D>> sovrapposti = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();
		static int frame;

		/// <summary>The builder makes the scene's objects; nothing of them runs until it returns.</summary>
		public static void Register(int index, string name, Action builder)
		{
			livelli[index] = new KeyValuePair<string, Action>(name, builder);
		}

		/// <summary>
		/// Unloads every object not kept by DontDestroyOnLoad, builds level index, then gives each
		/// new active object Awake and OnEnable.
		/// </summary>
		public static void Load(int index)
		{
			livelloDaCaricare = -1;
			foreach (GameObject o in objects.Where(o => !o.mantenuto).ToList())
				Rimuovi(o);
			int primo = objects.Count;
			costruendo = true;
			livelli[index].Value();
			costruendo = false;
			Application.loadedLevelName = livelli[index].Key;
			foreach (GameObject o in objects.Skip(primo).ToList())
				if (o.activeInHierarchy)
					foreach (MonoBehaviour mb in Script(o))
						Sveglia(mb);
		}

		/// <summary>Start/Update, due invokes, triggers, due destroys, then a pending level load.</summary>
		public static void Frame()
		{
			frame++;
			Time.time = frame * Time.deltaTime;
			List<MonoBehaviour> attivi = objects.Where(o => o.activeInHierarchy).SelectMany(Script).ToList();
			foreach (MonoBehaviour mb in attivi)
			{
				if (!mb.avviato && mb.gameObject.activeInHierarchy)
				{
					mb.avviato = true;
					Chiama(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in attivi)
				if (mb.gameObject.activeInHierarchy)
					Chiama(mb, "Update");

			foreach (Chiamata c in chiamate.Where(c => c.quando <= Time.time + 0.0001f).OrderBy(c => c.quando).ToList())
			{
				if (!chiamate.Contains(c))
					continue;
				if (c.ogni > 0)
					c.quando += c.ogni;
				else
					chiamate.Remove(c);
				Chiama(c.script, c.metodo);
			}

			Trigger();

			foreach (KeyValuePair<GameObject, float> d in distruzioni.Where(d => d.Value <= Time.time + 0.0001f).ToList())
			{
				distruzioni.Remove(d);
				Rimuovi(d.Key);
			}

			if (livelloDaCaricare >= 0)
				Load(livelloDaCaricare);
		}

		/// <summary>Runs the frames of that many seconds of game time.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
				Frame();
		}

		/// <summary>A mouse press on the object: OnMouseDown of its scripts.</summary>
		public static void Click(GameObject o)
		{
			foreach (MonoBehaviour mb in Script(o))
				Chiama(mb, "OnMouseDown");
		}

		/// <summary>A new start of the player: no objects, no invokes, time 0, PlayerPrefs empty.</summary>
		public static void Reset()
		{
			objects.Clear();
			chiamate.Clear();
			distruzioni.Clear();
			sovrapposti.Clear();
			PlayerPrefs.valori.Clear();
			livelloDaCaricare = -1;
			frame = 0;
			Time.time = 0;
		}

		internal static List<MonoBehaviour> Script(GameObject o)
		{
			return o.components.OfType<MonoBehaviour>().ToList();
		}

		internal static void Sveglia(MonoBehaviour mb)
		{
			if (!mb.svegliato)
			{
				mb.svegliato = true;
				Chiama(mb, "Awake");
			}
			Chiama(mb, "OnEnable");
		}

		/// <summary>Calls the script's method of that name, private too, if it has one.</summary>
		internal static void Chiama(MonoBehaviour mb, string nome, params object[] argomenti)
		{
			string chiave = mb.GetType().FullName + "." + nome;
			MethodInfo m;
			if (!metodi.TryGetValue(chiave, out m))
			{
				m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == nome && x.GetParameters().Length == argomenti.Length);
				metodi[chiave] = m;
			}
			if (m != null)
				m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, argomenti, null);
		}

		static void Rimuovi(GameObject o)
		{
			if (o.distrutto)
				return;
			if (o.activeInHierarchy)
				foreach (MonoBehaviour mb in Script(o))
					Chiama(mb, "OnDisable");
			o.distrutto = true;
			objects.Remove(o);
			chiamate.RemoveAll(c => c.script.gameObject == o);
		}

		/// <summary>Pairs of enabled box colliders on active objects that start to overlap this frame.</summary>
		static void Trigger()
		{
			List<BoxCollider2D> box = objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
			HashSet<Tuple<BoxCollider2D, BoxCollider2D>> ora = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();
			for (int i = 0; i < box.Count; i++)
			{
				for (int j = i + 1; j < box.Count; j++)
				{
					BoxCollider2D a = box[i], b = box[j];
					Vector3 pa = a.transform.position, pb = b.transform.position;
					if (Math.Abs(pa.x - pb.x) >= (a.size.x + b.size.x) / 2 || Math.Abs(pa.y - pb.y) >= (a.size.y + b.size.y) / 2)
						continue;
					Tuple<BoxCollider2D, BoxCollider2D> coppia = Tuple.Create(a, b);
					ora.Add(coppia);
					if (sovrapposti.Contains(coppia))
						continue;
					foreach (MonoBehaviour mb in Script(a.gameObject))
						if (a.gameObject.activeInHierarchy)
							Chiama(mb, "OnTriggerEnter2D", b);
					foreach (MonoBehaviour mb in Script(b.gameObject))
						if (b.gameObject.activeInHierarchy)
							Chiama(mb, "OnTriggerEnter2D", a);
				}
			}
			sovrapposti = ora;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>The working folder unless the host sets another.</summary>
		public static string persistentDataPath = Directory.GetCurrentDirectory();

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Host.livelloDaCaricare = index;
		}
	}

	public static class Time
	{
		public static readonly float deltaTime = 1f / 60f;
		public static float time;
	}
}
