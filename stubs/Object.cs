/*
 * Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour,
 * Transform, RectTransform), written from the game's scripts: only the members they call. The
 * lifecycle calls (Awake, OnEnable, Start, Update, ...) are made by Engine.cs.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// False once destroyed, as a Unity object compares to null then.
		public static implicit operator bool(Object o)
		{
			// Only this bool conversion treats a destroyed object as gone; with no == overload, a
			// destroyed object compared with null gives false here, unlike Unity.
			return o != null && !o.destroyed;
		}

		// Deep-copies a GameObject with its components and children; references between them are
		// pointed at the copies. The copy is a root object.
		public static Object Instantiate(Object original)
		{
			var source = (GameObject)original;
			var copies = new Dictionary<Object, Object>();
			Engine.Suspend(1);
			GameObject copy = source.CopyTree(null, copies);
			foreach (Component c in copies.Values.OfType<Component>())
			{
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.GetValue(c) is Object target && copies.TryGetValue(target, out Object mapped))
					{
						f.SetValue(c, mapped);
					}
				}
			}
			copy.name = source.name + "(Clone)";
			Engine.Suspend(-1);
			Engine.ShownChanged(copy);
			return copy;
		}

		// Destroys a GameObject with its children and components.
		public static void Destroy(Object target)
		{
			// Destruction happens at once and only a GameObject is accepted, while Unity waits
			// until the end of the frame and also destroys components.
			Engine.Destroy((GameObject)target);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal int scene;
		internal bool kept;

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			Engine.Created(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			bool wasShown = activeInHierarchy;
			active = value;
			if (wasShown != activeInHierarchy)
			{
				Engine.ShownChanged(this);
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			if (c is Transform t)
			{
				// A RectTransform takes the place of the plain Transform.
				transform.MoveTo(t);
				components[0] = t;
				t.gameObject = this;
				transform = t;
				return c;
			}
			Attach(c);
			Engine.Added(c);
			return c;
		}

		T Attach<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal GameObject CopyTree(Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(name) { active = active };
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			foreach (Component c in components.Skip(1))
			{
				Component cc = c.Copy();
				copies[c] = copy.Attach(cc);
				Engine.Added(cc);
			}
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.CopyTree(copy.transform, copies);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			var c = (Component)MemberwiseClone();
			if (c is MonoBehaviour b)
			{
				b.awoken = b.live = b.started = false;
			}
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool live;
		internal bool started;
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localEulerAngles;

		public Transform Find(string n)
		{
			// Only direct children with this exact name match; Unity also takes a path such as
			// "a/b".
			return children.FirstOrDefault(c => c.gameObject.name == n);
		}

		public void SetParent(Transform p)
		{
			// Local position, scale and rotation stay unchanged, while Unity's SetParent keeps the
			// world position by default.
			bool wasShown = gameObject.activeInHierarchy;
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
			if (wasShown != gameObject.activeInHierarchy)
			{
				Engine.ShownChanged(gameObject);
			}
		}

		public void Rotate(float x, float y, float z)
		{
			localEulerAngles += new Vector3(x, y, z);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}

		internal void MoveTo(Transform t)
		{
			t.localPosition = localPosition;
			t.localScale = localScale;
			t.localEulerAngles = localEulerAngles;
			t.parent = parent;
			if (parent != null)
			{
				parent.children[parent.children.IndexOf(this)] = t;
			}
			t.children.AddRange(children);
			foreach (Transform child in children)
			{
				child.parent = t;
			}
		}
	}

	public class RectTransform : Transform
	{
	}
}
