/*
 * Stand-in for the Unity engine's player loop and scene loading: not part of Unity's API, it does
 * the engine's part for the game's scripts. Scenes are built by the builders that Play registers;
 * while one is built nothing is called, then Awake and OnEnable run for its active components.
 * Each Frame calls Start, then Update, then OnGUI, then resumes coroutines waiting for the end of
 * the frame, then clears the keys pressed. No renderer, no physics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static int suspended;
		static int loadingScene;

		public static bool HasQuit { get; private set; }

		// The live objects, in creation order.
		public static IReadOnlyList<GameObject> Objects => objects;

		public static void Register(int scene, Action builder)
		{
			builders[scene] = builder;
		}

		// Starts afresh, as a new run of the program does: no objects, no keys, no time.
		public static void Reset()
		{
			builders.Clear();
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			pressed.Clear();
			suspended = 0;
			loadingScene = 0;
			HasQuit = false;
			Time.deltaTime = 0f;
			PlayerPrefs.Reload();
			UnityEngine.Advertisements.Advertisement.initialized = false;
		}

		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour b in behaviours.ToList())
			{
				if (b.live && !b.started)
				{
					b.started = true;
					if (Call(b, "Start") is IEnumerator routine && routine.MoveNext())
					{
						coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(b, routine));
					}
				}
			}
			foreach (string message in new[] { "Update", "OnGUI" })
			{
				foreach (MonoBehaviour b in behaviours.ToList())
				{
					if (b.live && b.started)
					{
						Call(b, message);
					}
				}
			}
			foreach (var pair in coroutines.ToList())
			{
				if (!pair.Key.live || !pair.Value.MoveNext())
				{
					coroutines.Remove(pair);
				}
			}
			pressed.Clear();
		}

		internal static void Load(int scene)
		{
			int before = loadingScene;
			loadingScene = scene;
			suspended++;
			builders[scene]();
			suspended--;
			ShownChanged(null);
			loadingScene = before;
		}

		internal static bool Unload(int scene)
		{
			List<GameObject> doomed = objects.Where(o => Root(o).scene == scene && !Root(o).kept).ToList();
			Remove(doomed);
			return doomed.Count > 0;
		}

		internal static void Destroy(GameObject target)
		{
			target.transform.parent?.children.Remove(target.transform);
			Remove(objects.Where(o => Under(o, target)).ToList());
		}

		// Hides the doomed objects, so their behaviours get OnDisable, then destroys them.
		static void Remove(List<GameObject> doomed)
		{
			doomed.ForEach(o => o.active = false);
			ShownChanged(null);
			foreach (GameObject o in doomed)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.RemoveAll(o => o.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
		}

		internal static void Quit()
		{
			if (!HasQuit)
			{
				HasQuit = true;
				foreach (MonoBehaviour b in behaviours.Where(b => b.live).ToList())
				{
					Call(b, "OnApplicationQuit");
				}
			}
		}

		internal static void Created(GameObject o)
		{
			o.scene = loadingScene;
			objects.Add(o);
		}

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour b)
			{
				behaviours.Add(b);
				ShownChanged(c.gameObject);
			}
		}

		// Brings the behaviours under o (all, for null) in line with their objects' active state: Awake
		// (once) and OnEnable for those now shown, OnDisable for those now hidden. Nothing while a
		// scene is built or an object copied.
		internal static void ShownChanged(GameObject o)
		{
			if (suspended > 0)
			{
				return;
			}
			foreach (MonoBehaviour b in behaviours.ToList())
			{
				if (b.destroyed || (o != null && !Under(b.gameObject, o)))
				{
					continue;
				}
				bool shown = b.gameObject.activeInHierarchy;
				if (shown && !b.live)
				{
					b.live = true;
					if (!b.awoken)
					{
						b.awoken = true;
						Call(b, "Awake");
					}
					Call(b, "OnEnable");
				}
				else if (!shown && b.live)
				{
					b.live = false;
					Call(b, "OnDisable");
				}
			}
		}

		internal static void Suspend(int step)
		{
			suspended += step;
		}

		static bool Under(GameObject o, GameObject top)
		{
			for (Transform t = o.transform; t != null; t = t.parent)
			{
				if (t.gameObject == top)
				{
					return true;
				}
			}
			return false;
		}

		static GameObject Root(GameObject o)
		{
			Transform t = o.transform;
			while (t.parent != null)
			{
				t = t.parent;
			}
			return t.gameObject;
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static object Call(MonoBehaviour b, string message)
		{
			Type type = b.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, message)] = m;
			}
			return m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
