// A plain stand-in for the Unity engine: the host's side. The host registers scenes by name in build
// order, each as code that creates its objects, sets the input and plays frames; the engine runs the
// scripts' callbacks as Unity 4 does, one frame of 1/60 s at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public class Routine { internal IEnumerator body; internal float wake; internal int frame; }
		public class Call { internal string method; internal float at, every; }

		// Where the log goes; what was drawn by OnGUI in the last frame.
		public static Action<string> log = Console.WriteLine;
		public static readonly List<string> drawn = new List<string>();
		public static IEnumerable<GameObject> Objects { get { return objects; } }

		internal static List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		static bool building;
		static int frame, pending = -1;
		static GameObject pressed;
		const float Eps = 1e-4f;

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		// Forgets every scene, object, saved value and input: a fresh start.
		public static void Reset() {
			objects.Clear(); scenes.Clear(); doomed.Clear(); drawn.Clear();
			Physics.touching.Clear();
			pending = -1; pressed = null;
			Time.time = 0; Time.timeScale = 1;
			Screen.width = 1280; Screen.height = 720;
			Application.loadedLevel = 0; Application.loadedLevelName = null;
			Input.Clear();
			PlayerPrefs.path = null;
			AudioListener.volume = 1;
		}

		public static void Frame() {
			frame++;
			// Every frame lasts exactly timeScale / 60 seconds here, unlike Unity, where deltaTime
			// is the measured length of the last frame; at timeScale 1, Time.time reaches 1 after
			// 60 frames.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			drawn.Clear();
			Physics.Step();
			MouseEvents();
			foreach (MonoBehaviour b in Live())
				if (Alive(b) && b.enabled && !b.started) {
					b.started = true;
					StartRoutine(b, Run(b, "Start", null) as IEnumerator);
				}
			// Only Start, Update, coroutines and OnGUI run in this stub; Unity also calls
			// FixedUpdate and LateUpdate, which are never called here.
			foreach (MonoBehaviour b in Live()) if (Alive(b) && b.enabled && b.started) Run(b, "Update", null);
			foreach (MonoBehaviour b in Live()) if (Alive(b)) Resume(b);
			// OnGUI is called once a frame here, while Unity calls it once for each GUI event, so
			// at least twice a frame, for layout and repaint.
			foreach (MonoBehaviour b in Live()) if (Alive(b) && b.enabled && b.started) Run(b, "OnGUI", null);
			foreach (var d in doomed.Where(d => d.Value <= Time.time + Eps).ToList()) {
				doomed.Remove(d);
				Kill(d.Key);
			}
			if (pending >= 0) Load();
			Input.Clear();
		}

		static List<MonoBehaviour> Live() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}
		static bool Alive(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

		// OnMouseDown goes to the collider under the mouse seen from the main camera, OnMouseUp to the same one.
		static void MouseEvents() {
			if (Input.GetMouseButtonDown(0) && Camera.main) {
				RaycastHit hit;
				pressed = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
				if (pressed) Send(pressed, "OnMouseDown", null, false);
			}
			if (Input.GetMouseButtonUp(0) && pressed) {
				Send(pressed, "OnMouseUp", null, false);
				pressed = null;
			}
		}

		// Scenes.
		internal static void LoadLevel(int index) {
			if (index < 0 || index >= scenes.Count) Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
			else pending = index;
		}
		internal static void LoadLevel(string name) {
			int index = scenes.FindIndex(s => string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0) Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else pending = index;
		}

		static void Load() {
			int index = pending;
			pending = -1;
			var survivors = objects.Where(o => Root(o).kept).ToList();
			foreach (GameObject o in objects.Except(survivors).ToList()) Kill(o);
			Physics.touching.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			log("-- scene " + scenes[index].Key + " loaded");
			building = true;
			try { scenes[index].Value(); }
			catch (Exception e) { Error(e); }
			finally { building = false; }
			foreach (GameObject o in objects.Except(survivors).ToList()) if (o.activeInHierarchy) Wake(o);
			foreach (GameObject o in survivors)
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Run(b, "OnLevelWasLoaded", index);
		}

		static GameObject Root(GameObject o) { return o.transform.parent == null ? o : Root(o.transform.parent.gameObject); }
		internal static GameObject Owner(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

		// Awake: for a scene's active objects once it is built, at once for later ones.
		static void Wake(GameObject o) {
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
				if (!b.awoken && !b.destroyed) {
					b.awoken = true;
					Run(b, "Awake", null);
				}
		}
		internal static void Added(Component c) {
			if (!building && objects.Contains(c.gameObject) && c.gameObject.activeInHierarchy) Wake(c.gameObject);
		}
		internal static void Activated(GameObject o) {
			if (building || !objects.Contains(o)) return;
			foreach (Transform t in o.GetComponentsInChildren<Transform>()) Wake(t.gameObject);
		}
		internal static void Deactivated(GameObject o) {
			foreach (MonoBehaviour b in o.GetComponentsInChildren<MonoBehaviour>(true)) {
				b.routines.Clear();
				b.invokes.Clear();
			}
		}

		// A prefab lies outside the scene: Find does not see it and its scripts do not run.
		public static GameObject Prefab(GameObject o) {
			foreach (Transform t in o.GetComponentsInChildren<Transform>(true)) objects.Remove(t.gameObject);
			return o;
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation) {
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = Owner(original);
			GameObject copy = CloneTree(source, null);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (copy.activeInHierarchy) Activated(copy);
			return original is Component ? copy.components[source.components.IndexOf((Component)original)] : copy;
		}
		static GameObject CloneTree(GameObject source, Transform parent) {
			var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			copy.transform.parent = parent;
			copy.transform.localPos = source.transform.localPos;
			copy.transform.localRot = source.transform.localRot;
			foreach (Component c in source.components) if (!(c is Transform)) copy.components.Add(c.Copy(copy));
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, copy.transform);
			return copy;
		}

		internal static void Destroy(Object o, float delay) {
			if (o) doomed.Add(new KeyValuePair<Object, float>(o, Time.time + delay));
		}
		static void Kill(Object o) {
			if (!o) return;
			var c = o as Component;
			if (c != null && !(c is Transform)) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject g = Owner(o);
			foreach (Transform t in g.GetComponentsInChildren<Transform>(true)) {
				t.gameObject.destroyed = true;
				foreach (Component part in t.gameObject.components) part.destroyed = true;
				objects.Remove(t.gameObject);
			}
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
		}

		// Messages, by method name, private ones too, with at most one argument.
		internal static void Send(GameObject o, string method, object arg, bool requireReceiver) {
			bool received = false;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
				if (Find(b.GetType(), method) != null) {
					received = true;
					Run(b, method, arg);
				}
			if (!received && requireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		static MethodInfo Find(Type type, string method) {
			var key = new KeyValuePair<Type, string>(type, method);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
			return methods[key] = found;
		}

		// Calls a method by name; an exception is logged as an error and the frame goes on.
		internal static object Run(MonoBehaviour b, string method, object arg) {
			MethodInfo m = Find(b.GetType(), method);
			if (m == null) return null;
			try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Error(e.InnerException); }
			catch (ArgumentException e) { Error(e); }
			return null;
		}

		// Logged with the game's method that it came from.
		static void Error(Exception e) {
			MethodBase at = new StackTrace(e).GetFrames().Select(f => f.GetMethod()).FirstOrDefault(m => m != null && m.DeclaringType?.Assembly != typeof(Engine).Assembly);
			Debug.LogError(e.GetType().Name + ": " + e.Message + (at == null ? "" : " (at " + at.DeclaringType?.Name + "." + at.Name + ")"));
		}

		// Coroutines run to their first yield at once, then resume after Update: the next frame for
		// null, and once the scaled seconds have passed for WaitForSeconds.
		internal static void StartRoutine(MonoBehaviour b, IEnumerator body) {
			if (body == null) return;
			var r = new Routine { body = body };
			if (Step(r)) b.routines.Add(r);
		}
		static bool Step(Routine r) {
			r.frame = frame;
			try {
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e) {
				Error(e);
				return false;
			}
			var wait = r.body.Current as WaitForSeconds;
			// Any value yielded other than WaitForSeconds resumes at the next frame here, a
			// yielded coroutine included, whereas Unity waits for that coroutine to finish.
			r.wake = wait == null ? 0 : Time.time + wait.seconds;
			return true;
		}
		static void Resume(MonoBehaviour b) {
			foreach (Routine r in b.routines.ToList())
				if (r.frame != frame && r.wake <= Time.time + Eps && b.routines.Contains(r) && !Step(r)) b.routines.Remove(r);
			foreach (Call c in b.invokes.ToList())
				if (c.at <= Time.time + Eps && b.invokes.Contains(c)) {
					if (c.every > 0) c.at += c.every;
					else b.invokes.Remove(c);
					if (Find(b.GetType(), c.method) == null) Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + c.method + " couldn't be called.");
					Run(b, c.method, null);
				}
		}
	}
}
