// Stand-in for the Unity engine: objects, components and the scene graph. Not Unity's code; it
// holds only what the game's scripts call, so they run without the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in the engine.
		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		// Gone at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) Engine.pendingDestroy.Add(obj);
		}

		/// <summary>
		/// Only a GameObject can be cloned in this stub: passing a component fails the cast, unlike
		/// Unity, which copies the component's whole object and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Activate();
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.Live().Where(c => c.gameObject.activeInHierarchy).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			List<Component> before = Subtree().Where(c => c.gameObject.activeInHierarchy).ToList();
			active = value;
			foreach (Component c in Subtree())
			{
				bool was = before.Contains(c);
				if (!was && c.gameObject.activeInHierarchy) c.Wake();
				if (was && !c.gameObject.activeInHierarchy) c.Sleep();
			}
		}

		internal IEnumerable<Component> Subtree()
		{
			foreach (Component c in components.ToList()) yield return c;
			foreach (Transform child in transform.children.ToList())
				foreach (Component c in child.gameObject.Subtree()) yield return c;
		}

		// Awake and OnEnable for the components of an object that was built while a scene loaded.
		internal void Activate()
		{
			foreach (Component c in Subtree())
				if (c.gameObject.activeInHierarchy) c.Wake();
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Engine.components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (activeInHierarchy && !Engine.loading) c.Wake();
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		public bool CompareTag(string value) { return tag == value; }

		// Calls the method on each enabled script of this object, as the engine does for physics
		// messages.
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
				if (!m.destroyed && m.enabled) m.Call(methodName, value);
		}

		public static GameObject Find(string path)
		{
			string[] parts = path.TrimStart('/').Split('/');
			foreach (GameObject g in Engine.objects.ToList())
			{
				if (!g.activeInHierarchy) continue;
				Transform t = g.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.gameObject.name == parts[i]) { t = t.parent; i--; }
				if (i < 0 && (!path.StartsWith("/") || t == null)) return g;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.tag = tag;
			copy.active = active;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component c in components.Where(c => !(c is Transform) && !c.destroyed))
				copy.Attach(c.Copy());
			foreach (Transform child in transform.children.ToList())
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awake;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public bool CompareTag(string value) { return gameObject.CompareTag(value); }

		internal virtual void Wake() { awake = true; }
		internal virtual void Sleep() { }

		internal virtual Component Copy()
		{
			Component c = (Component)MemberwiseClone();
			c.awake = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awake && gameObject.activeInHierarchy)
					(this as MonoBehaviour)?.Call(value ? "OnEnable" : "OnDisable", null);
			}
		}

		public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
	}
}
