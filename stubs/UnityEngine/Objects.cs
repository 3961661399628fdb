// Stand-in for the Unity engine: objects, components, game objects and transforms.
// Only the members the game's scripts call, plus what the host needs to compose a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null || x.destroyed;
			bool yNull = (object)y == null || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object o) { return o != null; }

		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = source.Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (original is GameObject) return copy;
			return copy.GetComponent(original.GetType());
		}

		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.destroyQueue.Add(obj);
		}

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public Animation animation { get { return (Animation)owner.GetComponent(typeof(Animation)); } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponentInChildren(Type type) { return owner.GetComponentInChildren(type); }
		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			Engine.coroutines.Add(c);
			c.Step();
			return c;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName, 0);
			return StartCoroutine((IEnumerator)Engine.Invoke(m, this, null));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			// Awake is not run here. Unity runs Awake inside AddComponent when the object is
			// active.
			if (c is MonoBehaviour) Engine.behaviours.Add((MonoBehaviour)c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponentInChildren(Type type)
		{
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in transform.children)
			{
				// Inactive children are searched too. Unity's GetComponentInChildren skips
				// inactive objects unless asked to include them.
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}

		public void SendMessage(string methodName) { Send(methodName, null, false); }

		public void SendMessage(string methodName, object value) { Send(methodName, value, true); }

		void Send(string methodName, object value, bool hasValue)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour)) continue;
				MethodInfo m = hasValue ? Engine.FindMethod(c.GetType(), methodName, 1) : null;
				if (m != null) { Engine.Invoke(m, c, new object[] { value }); received = true; continue; }
				m = Engine.FindMethod(c.GetType(), methodName, 0);
				if (m != null) { Engine.Invoke(m, c, null); received = true; }
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver on " + name + "!");
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.objects)
				if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			foreach (GameObject g in Engine.objects)
				if (g.tag == tag && g.activeInHierarchy) return g;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			// As with the single search, an undefined tag gives an empty array here, where Unity
			// throws.
			foreach (GameObject g in Engine.objects)
				if (g.tag == tag && g.activeInHierarchy) found.Add(g);
			return found.ToArray();
		}

		/// <summary>A copy of this object, its components and its children; references inside the
		/// copied tree point at the copies, as Unity's Instantiate does.</summary>
		internal GameObject Clone(Transform parent)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(parent, map);
			foreach (Object o in map.Values)
				if (o is Component) Remap((Component)o, map);
			return copy;
		}

		GameObject CopyTree(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.tag = tag;
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			if (parent != null) copy.transform.SetParentLocal(parent);
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				// MemberwiseClone copies every field, including private and unserialised ones,
				// while Unity's Instantiate carries over only serialised fields. Lists and other
				// reference fields stay shared with the original here; only arrays are copied, in
				// Remap.
				Component cc = (Component)c.ShallowCopy();
				cc.owner = copy;
				if (cc is MonoBehaviour) { ((MonoBehaviour)cc).awoken = false; ((MonoBehaviour)cc).started = false; Engine.behaviours.Add((MonoBehaviour)cc); }
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.CopyTree(copy.transform, map);
			return copy;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					if (v is Object && map.ContainsKey((Object)v)) f.SetValue(c, map[(Object)v]);
					else if (v is Array && !f.IsInitOnly)
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++)
						{
							object e = a.GetValue(i);
							if (e is Object && map.ContainsKey((Object)e)) a.SetValue(map[(Object)e], i);
						}
						f.SetValue(c, a);
					}
				}
			}
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		Quaternion local = Quaternion.identity;

		public Quaternion localRotation { get { return local; } set { local = value.Normalized(); } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? local : parentTransform.rotation * local; }
			set { local = parentTransform == null ? value.Normalized() : Quaternion.Inverse(parentTransform.rotation) * value.Normalized(); }
		}

		/// <summary>Children follow their parent; setting the parent keeps the world pose.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = local * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}
}
