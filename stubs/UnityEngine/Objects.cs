// Stand-in for the Unity engine (Unity 4 API): scene objects, components and the script calls.
// It keeps the objects of one scene and calls the scripts the way Unity does; it draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Alive(Object o) { return !(o is null) && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o is null && !Alive(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Clones the object with its children, components and their public fields, then wakes the clone.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject clone = source.CloneTree(null, map);
			clone.transform.localPosition = position;
			clone.transform.localRotation = rotation;
			foreach (Object copy in map.Values)
				if (copy is Component component) component.Remap(map);
			if (clone.activeInHierarchy) clone.Wake();
			return map[original];
		}

		public static void Destroy(Object obj)
		{
			// This stub removes the object at once; Unity destroys it only after the current
			// Update loop.
			if (obj is GameObject g) g.Remove();
			else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			g.transform.root.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool value)
		{
			active = value;
			// Only Awake is called here; unlike Unity, no OnEnable or OnDisable is sent when the
			// object is activated or deactivated.
			if (activeInHierarchy) Wake();
		}

		/// <summary>Calls Awake on the scripts not yet awake, here and in the active children.</summary>
		internal void Wake()
		{
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray())
				if (activeInHierarchy) m.Awaken();
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeInHierarchy) child.gameObject.Wake();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			if (activeInHierarchy && component is MonoBehaviour m) m.Awaken();
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// This stub matches the whole name only; Unity also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name) { return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }

		/// <summary>Calls the named method on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A script without the method is skipped silently here, while Unity's default
			// RequireReceiver logs an error when no script has it.
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray()) m.Call(methodName, value);
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			// Clones keep the source's name here; Unity adds (Clone) to the name of the cloned
			// root.
			var copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			if (!(parent is null)) copy.transform.SetParent(parent);
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				var k = (Component)Activator.CreateInstance(c.GetType());
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (!f.IsInitOnly) f.SetValue(k, f.GetValue(c));
				copy.Attach(k);
				map[c] = k;
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.CloneTree(copy.transform, map);
			return copy;
		}

		internal void Remove()
		{
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			transform.parent?.children.Remove(transform);
			scene.Remove(this);
		}
	}

	public class Component : Object
	{
		static int count;
		internal int serial = ++count;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		/// <summary>Points references to the cloned hierarchy at the clone, as Unity does.</summary>
		internal void Remap(Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object value = f.GetValue(this);
				if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(this, mapped);
				if (value is Object[] array && array.Any(e => !(e is null) && map.ContainsKey(e)))
				{
					var copy = (Object[])array.Clone();
					for (int i = 0; i < copy.Length; i++)
						if (!(copy[i] is null) && map.TryGetValue(copy[i], out Object m)) copy[i] = m;
					f.SetValue(this, copy);
				}
			}
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentT;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
		public Vector3 position
		{
			// World position is the parent's position plus the local one, ignoring the parent's
			// rotation; Unity applies the parent's rotation and scale.
			get { return parentT is null ? localPosition : parentT.position + localPosition; }
			set { localPosition = parentT is null ? value : value - parentT.position; }
		}
		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentT; }
			set { Vector3 p = position; SetParent(value); position = p; }
		}
		public Transform root { get { return parentT is null ? this : parentT.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		internal void SetParent(Transform value)
		{
			parentT?.children.Remove(this);
			parentT = value;
			value?.children.Add(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal bool Runs { get { return awoken && !destroyed && enabled && gameObject.activeInHierarchy; } }

		internal void Awaken()
		{
			if (awoken || destroyed) return;
			awoken = true;
			Call("Awake");
		}

		internal void Call(string method, object arg = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Pending(this, methodName, Time.time + time)); }
		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(p => p.target == this && p.method == methodName); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
