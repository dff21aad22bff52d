// A plain stand-in for the Unity engine: objects, components and the transform hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }
		public static bool operator ==(Object a, Object b) {
			bool aNull = !a, bNull = !b;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object u && this == u; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives only the name, unlike Unity, which also adds the object's type in brackets after
		/// the name.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation); }
		public static void Destroy(Object o) { Destroy(o, 0); }
		public static void Destroy(Object o, float delay) { Engine.Destroy(o, delay); }
		public static void DontDestroyOnLoad(Object o) { Engine.Owner(o).kept = true; }
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) {
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.Activated(this);
			if (was && !activeInHierarchy) Engine.Deactivated(this);
		}

		internal Component Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.m_Type0.IsInstanceOfType)) AddComponent(r.m_Type0);
			Component c = Attach((Component)Activator.CreateInstance(type));
			Engine.Added(c);
			return c;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() where T : Component { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component {
			var found = new List<T>();
			if (includeInactive || activeInHierarchy) {
				found.AddRange(components.OfType<T>());
				foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
			}
			return found.ToArray();
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public void SendMessage(string methodName) { Engine.Send(this, methodName, null, true); }
		public void SendMessage(string methodName, SendMessageOptions options) { Engine.Send(this, methodName, null, options == SendMessageOptions.RequireReceiver); }

		/// <summary>
		/// Only the whole name is matched here, unlike Unity, which also takes a hierarchy path of
		/// names joined by slashes.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
		/// <summary>
		/// A tag that was never defined just gives null in this stub, unlike Unity, which throws an
		/// exception for it.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }

		// A copy for a clone of the object; engine state starts afresh.
		internal virtual Component Copy(GameObject to) {
			var c = (Component)MemberwiseClone();
			c.gameObject = to;
			return c;
		}

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Camera camera { get { return gameObject.camera; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field in this stub, so changing it runs no OnEnable or OnDisable, unlike Unity,
		/// where changing it on an active object calls them.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started, awoken;
		internal List<Engine.Routine> routines = new List<Engine.Routine>();
		internal List<Engine.Call> invokes = new List<Engine.Call>();

		internal override Component Copy(GameObject to) {
			var c = (MonoBehaviour)base.Copy(to);
			c.started = c.awoken = false;
			c.routines = new List<Engine.Routine>();
			c.invokes = new List<Engine.Call>();
			return c;
		}

		/// <summary>
		/// Returns nothing in this stub, unlike Unity, which returns a Coroutine that can be
		/// yielded on or passed to StopCoroutine.
		/// </summary>
		public void StartCoroutine(System.Collections.IEnumerator routine) { Engine.StartRoutine(this, routine); }
		public void StartCoroutine(string methodName) { Engine.StartRoutine(this, Engine.Run(this, methodName, null) as System.Collections.IEnumerator); }
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			invokes.Add(new Engine.Call { method = methodName, at = Time.time + time, every = repeatRate });
		}
		public void CancelInvoke(string methodName) { invokes.RemoveAll(c => c.method == methodName); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component {
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		Transform up_;
		internal List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return up_; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (up_ != null) up_.children.Remove(this);
				up_ = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}
		public Vector3 position {
			get { return up_ == null ? localPos : up_.position + up_.rotation * localPos; }
			set { localPos = up_ == null ? value : Quaternion.Inverse(up_.rotation) * (value - up_.position); }
		}
		public Quaternion rotation {
			get { return up_ == null ? localRot : up_.rotation * localRot; }
			set { localRot = up_ == null ? value : Quaternion.Inverse(up_.rotation) * value; }
		}
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformPoint(Vector3 point) { return position + rotation * point; }
		public void LookAt(Transform target) {
			Vector3 d = target.position - position;
			if (d.magnitude > 0) rotation = Quaternion.LookRotation(d);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
