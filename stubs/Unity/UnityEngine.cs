// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.SceneManagement): a plain replacement that
// lets the project's scripts run outside the Unity player. Only the members the project calls are here, plus the
// driver StandInPlayer (the host's side of the player: frames, scenes, prefabs, input).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	// The host's side of the player (the only type here that is not Unity's API).
	// - Step(seconds): one frame. Queued input takes effect, Time advances (deltaTime scaled by Time.timeScale),
	//   pending Start calls run (void or IEnumerator), then Update, LateUpdate, due Invoke/InvokeRepeating calls,
	//   and the coroutines whose wait is over (null = next frame, WaitForSeconds = scaled time, Coroutine = until it
	//   ends, WWW/AsyncOperation = done). A level loaded during a frame is built at the end of that frame.
	// - Run(seconds): Steps of 1/30 s until that much time has passed.
	// - Reset(): destroys every object (prefabs too), clears time, coroutines, invokes, input; reseeds Random with 0.
	// - Scenes: scene builders by name; Application.LoadLevel / SceneManager.LoadScene destroy the current scene
	//   (Single; OnDestroy runs) and call the builder; an unknown name logs an error. Application.loadedLevelName
	//   is the name last loaded.
	// - Prefab(name): a GameObject kept out of the scene (no Awake, Update, Find) for Instantiate to clone; like an
	//   asset it outlives scene loads (not Reset). Children parented to it are part of it.
	// - Input: PressKey(key) makes GetKeyDown true in the next frame and GetKeyUp in the one after;
	//   MouseDown(screenPos) / MouseMove(screenPos) / MouseUp() drive button 0 and Input.mousePosition from the next
	//   frame on; Click(screenPos) is a press in the next frame and a release in the one after.
	//   ScreenPoint(worldPos) gives the screen position of a world point as Camera.main sees it (to aim a Click).
	// Screen is 960 x 640. Camera.main is the first active camera tagged "MainCamera", else the first active camera.
	public static class StandInPlayer
	{
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> (), keysUp = new HashSet<KeyCode> ();
		static HashSet<KeyCode> keysQueued = new HashSet<KeyCode> ();
		static readonly List<Action> inputQueued = new List<Action> (), inputLater = new List<Action> ();
		internal static bool mouseHeld, mouseDown, inFrame;
		internal static Vector3 mousePosition;
		internal static int frame;
		internal static string pendingScene;

		public static void Step (float seconds)
		{
			inFrame = true;
			frame++;
			keysUp.Clear ();
			keysUp.UnionWith (keysDown);
			keysDown.Clear ();
			keysDown.UnionWith (keysQueued);
			keysQueued.Clear ();
			mouseDown = false;
			Action[] input = inputQueued.ToArray ();
			inputQueued.Clear ();
			foreach (Action a in input)
				a ();
			inputQueued.AddRange (inputLater);
			inputLater.Clear ();
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = Behaviours ();
			foreach (MonoBehaviour b in live)
				if (!b.started && b.Live && b.enabled) {
					b.started = true;
					b.Call ("Start", null, false);
				}
			foreach (MonoBehaviour b in live)
				if (b.started && b.Live && b.enabled)
					b.Call ("Update", null, false);
			foreach (MonoBehaviour b in live)
				if (b.started && b.Live && b.enabled)
					b.Call ("LateUpdate", null, false);
			foreach (Invocation i in invokes.ToArray ()) {
				if (!i.owner.Live) {
					if (i.owner.destroyed)
						invokes.Remove (i);
				} else if (Time.time >= i.due) {
					if (i.repeat > 0)
						i.due += i.repeat;
					else
						invokes.Remove (i);
					i.owner.Call (i.method, null, true);
				}
			}
			foreach (Coroutine c in coroutines.ToArray ())
				if (!c.done)
					c.Resume ();
			coroutines.RemoveAll (c => c.done);
			inFrame = false;
			if (pendingScene != null) {
				string scene = pendingScene;
				pendingScene = null;
				LoadScene (scene);
			}
		}

		public static void Run (float seconds)
		{
			for (float t = 0; t < seconds - 0.0001f; t += 1f / 30)
				Step (1f / 30);
		}

		public static void Reset ()
		{
			foreach (GameObject go in GameObject.all.ToArray ())
				if (go.transform.parent == null)
					Object.Destroy (go);
			GameObject.all.Clear ();
			coroutines.Clear ();
			invokes.Clear ();
			keysDown.Clear ();
			keysUp.Clear ();
			keysQueued.Clear ();
			inputQueued.Clear ();
			inputLater.Clear ();
			Application.quitRequested = false;
			mouseHeld = mouseDown = false;
			mousePosition = Vector3.zero;
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0;
			Time.timeScale = 1;
			frame = 0;
			pendingScene = null;
			Application.loadedLevelName = "";
			Random.rng = new System.Random (0);
		}

		public static GameObject Prefab (string name)
		{
			GameObject go = new GameObject (name);
			go.isPrefab = true;
			return go;
		}

		public static void PressKey (KeyCode key)
		{
			keysQueued.Add (key);
		}

		public static void MouseDown (Vector3 screenPos)
		{
			inputQueued.Add (() => {
				mouseHeld = mouseDown = true;
				mousePosition = screenPos;
			});
		}

		public static void MouseMove (Vector3 screenPos)
		{
			inputQueued.Add (() => mousePosition = screenPos);
		}

		public static void MouseUp ()
		{
			inputQueued.Add (() => mouseHeld = false);
		}

		public static void Click (Vector3 screenPos)
		{
			MouseDown (screenPos);
			inputLater.Add (() => mouseHeld = false);
		}

		public static Vector3 ScreenPoint (Vector3 world)
		{
			return Camera.main.WorldToScreenPoint (world);
		}

		internal static void LoadScene (string scene)
		{
			if (!Scenes.ContainsKey (scene)) {
				Debug.LogError ("Level '" + scene + "' couldn't be loaded: no scene builder of that name");
				return;
			}
			if (inFrame) {
				pendingScene = scene;
				return;
			}
			foreach (GameObject go in GameObject.all.ToArray ())
				if (go.transform.parent == null && !go.isPrefab)
					Object.Destroy (go);
			Application.loadedLevelName = scene;
			Scenes [scene] ();
		}

		static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject go in GameObject.all.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour b)
							list.Add (b);
			return list;
		}
	}

	internal class Invocation
	{
		public MonoBehaviour owner;
		public string method;
		public float due, repeat;
	}

	public class Object
	{
		string mName;
		internal bool destroyed;

		public virtual string name {
			get { return mName; }
			set { mName = value; }
		}

		public static implicit operator bool (Object o)
		{
			return o != null;
		}

		public static bool operator == (Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object o)
		{
			return ReferenceEquals (this, o);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public override string ToString ()
		{
			return name + " (" + GetType ().Name + ")";
		}

		/// <summary>
		/// Destroys at once: children, components and OnDestroy all run inside this call, and the
		/// object compares equal to null right after it, unlike Unity, which defers destruction
		/// until after the current frame's update loop.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if ((object)obj == null || obj.destroyed)
				return;
			if (obj is GameObject go) {
				foreach (Transform child in go.transform.children.ToArray ())
					Destroy (child.gameObject);
				go.transform.SetParentRaw (null);
				foreach (Component c in go.components.ToArray ())
					if (!(c is Transform))
						Destroy (c);
				go.transform.destroyed = true;
				GameObject.all.Remove (go);
			} else if (obj is Component c) {
				if (c is Transform && !c.gameObject.destroyed) {
					Destroy (c.gameObject);
					return;
				}
				c.gameObject.components.Remove (c);
				if (c is MonoBehaviour b && b.awoken)
					b.Call ("OnDestroy", null, false);
			}
			obj.destroyed = true;
		}

		public static void DestroyImmediate (Object obj)
		{
			Destroy (obj);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return Clone (original, t => {
				t.position = position;
				t.rotation = rotation;
			});
		}

		public static T Instantiate<T> (T original) where T : Object
		{
			return Clone (original, t => {
			});
		}

		// Clones the object's hierarchy (placed before Awake runs on it) and returns the clone of original.
		static T Clone<T> (T original, Action<Transform> place) where T : Object
		{
			GameObject source = original is GameObject g ? g : ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject clone = source.CloneInto (null, map);
			clone.name = source.name + "(Clone)";
			place (clone.transform);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component c && !(c is Transform))
					CopyFields (c, (Component)pair.Value, map);
			clone.WakeUp ();
			return (T)map [original];
		}

		// Copies what Unity would serialize: public fields (and arrays of them), references into the cloned
		// hierarchy pointing at their clones.
		static void CopyFields (Component from, Component to, Dictionary<Object, Object> map)
		{
			// Only public, non-readonly fields are copied, and any other class instance (a List,
			// for example) is shared by reference between original and clone, unlike Unity, which
			// also copies [SerializeField] private fields and duplicates serializable objects.
			for (Type t = from.GetType (); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined (typeof(NonSerializedAttribute)))
						f.SetValue (to, Remap (f.GetValue (from), map));
		}

		static object Remap (object v, Dictionary<Object, Object> map)
		{
			if (v is Object o && map.TryGetValue (o, out Object mapped))
				return mapped;
			if (v is System.Array a) {
				System.Array copy = (System.Array)a.Clone ();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue (Remap (copy.GetValue (i), map), i);
				return copy;
			}
			return v;
		}
	}

	public class Component : Object
	{
		internal GameObject mGameObject;

		public GameObject gameObject {
			get { return mGameObject; }
		}

		public Transform transform {
			get { return mGameObject.transform; }
		}

		public override string name {
			get { return mGameObject.name; }
			set { mGameObject.name = value; }
		}

		public bool CompareTag (string tag)
		{
			return mGameObject.tag == tag;
		}

		public T GetComponent<T> () where T : class
		{
			return mGameObject.GetComponent<T> ();
		}

		public Component GetComponent (Type type)
		{
			return mGameObject.GetComponent (type);
		}

		public T[] GetComponents<T> () where T : class
		{
			return mGameObject.GetComponents<T> ();
		}

		public Component GetComponent (string type)
		{
			return mGameObject.GetComponent (type);
		}

		public Component GetComponentInChildren (Type type)
		{
			return mGameObject.GetComponentInChildren (type);
		}

		public Component[] GetComponentsInChildren (Type type)
		{
			return mGameObject.GetComponentsInChildren (type);
		}

		public void SendMessage (string method)
		{
			mGameObject.SendMessage (method);
		}

		public void SendMessage (string method, object value)
		{
			mGameObject.SendMessage (method, value);
		}

		// Unity calls its messages (Awake, Start, OnDestroy, SendMessage receivers...) whatever their access level.
		// A receiver that returns IEnumerator runs as a coroutine. coerce converts a number to the parameter's type.
		internal bool Call (string method, object[] args, bool optionalArg, bool coerce = false)
		{
			MethodInfo m = FindMethod (GetType (), method, args == null ? 0 : args.Length);
			if (m == null && optionalArg && args != null)
				m = FindMethod (GetType (), method, 0);
			if (m == null)
				return false;
			ParameterInfo[] p = m.GetParameters ();
			if (coerce && p.Length == 1 && p [0].ParameterType.IsPrimitive && args [0] is IConvertible)
				args [0] = Convert.ChangeType (args [0], p [0].ParameterType);
			object r = m.Invoke (this, p.Length == 0 ? null : args);
			if (r is IEnumerator e && this is MonoBehaviour b)
				b.StartCoroutine (e);
			return true;
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();

		internal static MethodInfo FindMethod (Type type, string method, int argCount)
		{
			if (methods.TryGetValue ((type, method, argCount), out MethodInfo found))
				return found;
			for (Type t = type; t != null && t != typeof(Component) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters ().Length == argCount) {
						found = m;
						break;
					}
			return methods [(type, method, argCount)] = found;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: changing it sends no OnEnable or OnDisable, unlike Unity's property; here
		/// it only decides whether Start, Update and LateUpdate are called.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal bool Live {
			get { return !destroyed && mGameObject.activeInHierarchy; }
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			StandInPlayer.coroutines.Add (c);
			c.Resume ();
			return c;
		}

		public Coroutine StartCoroutine (string method)
		{
			MethodInfo m = FindMethod (GetType (), method, 0);
			Coroutine c = StartCoroutine ((IEnumerator)m.Invoke (this, null));
			c.method = method;
			return c;
		}

		public void StopCoroutine (string method)
		{
			foreach (Coroutine c in StandInPlayer.coroutines)
				if (c.owner == this && c.method == method)
					c.done = true;
		}

		public void Invoke (string method, float time)
		{
			StandInPlayer.invokes.Add (new Invocation { owner = this, method = method, due = Time.time + time });
		}

		public void InvokeRepeating (string method, float time, float repeatRate)
		{
			StandInPlayer.invokes.Add (new Invocation { owner = this, method = method, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke (string method)
		{
			StandInPlayer.invokes.RemoveAll (i => i.owner == this && i.method == method);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string method;
		internal bool done;
		Coroutine waiter;
		object wait;
		float waitUntil;
		int frame;

		internal void Resume ()
		{
			if (done)
				return;
			if (owner.destroyed || !owner.mGameObject.activeInHierarchy) {
				done = true;
				return;
			}
			if (frame == StandInPlayer.frame && frame > 0 && !(wait is Coroutine))
				return;
			if (wait is WaitForSeconds && Time.time < waitUntil)
				return;
			if (wait is Coroutine c && !c.done)
				return;
			frame = StandInPlayer.frame;
			if (!routine.MoveNext ()) {
				done = true;
				waiter?.Resume ();
				return;
			}
			wait = routine.Current;
			if (wait is WaitForSeconds w)
				waitUntil = Time.time + w.seconds;
			else if (wait is IEnumerator e)
				wait = owner.StartCoroutine (e);
			if (wait is Coroutine child)
				child.waiter = this;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool isPrefab;
		bool mActive = true;
		readonly Transform mTransform;
		public int layer;
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			all.Add (this);
			mTransform = (Transform)Add (new Transform ());
		}

		public Transform transform {
			get { return mTransform; }
		}

		public bool activeSelf {
			get { return mActive; }
		}

		public bool activeInHierarchy {
			get {
				if (!mActive || destroyed)
					return false;
				Transform p = transform.parent;
				return p == null ? !isPrefab : p.gameObject.activeInHierarchy;
			}
		}

		public bool active {
			get { return activeInHierarchy; }
			set { SetActive (value); }
		}

		/// <summary>
		/// Only the active flag changes, plus Awake for components not yet awoken and the end of
		/// coroutines whose owner is no longer live; unlike Unity, no OnEnable or OnDisable is
		/// sent.
		/// </summary>
		public void SetActive (bool value)
		{
			mActive = value;
			if (value)
				WakeUp ();
			else
				foreach (Coroutine c in StandInPlayer.coroutines)
					if (!c.owner.Live)
						c.done = true;
		}

		internal void WakeUp ()
		{
			if (!activeInHierarchy)
				return;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b && !b.awoken && !b.destroyed) {
					b.awoken = true;
					b.Call ("Awake", null, false);
				}
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.WakeUp ();
		}

		Component Add (Component c)
		{
			c.mGameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component c = Add ((Component)Activator.CreateInstance (type, true));
			if (c is MonoBehaviour b && activeInHierarchy) {
				b.awoken = true;
				b.Call ("Awake", null, false);
			}
			return c;
		}

		internal GameObject CloneInto (Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject (name) { layer = layer, tag = tag, mActive = mActive };
			map [this] = go;
			map [transform] = go.transform;
			go.transform.SetParentRaw (parent);
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			go.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (!(c is Transform))
					map [c] = go.Add ((Component)Activator.CreateInstance (c.GetType (), true));
			foreach (Transform child in transform.children)
				child.gameObject.CloneInto (go.transform, map);
			return go;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		public T[] GetComponents<T> () where T : class
		{
			return components.OfType<T> ().ToArray ();
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public Component GetComponent (string type)
		{
			foreach (Component c in components)
				if (c.GetType ().Name == type)
					return c;
			return null;
		}

		public Component GetComponentInChildren (Type type)
		{
			Component[] found = GetComponentsInChildren (type);
			return found.Length > 0 ? found [0] : null;
		}

		public Component[] GetComponentsInChildren (Type type)
		{
			List<Component> list = new List<Component> ();
			Collect (type, list);
			return list.ToArray ();
		}

		void Collect (Type type, List<Component> list)
		{
			if (!mActive)
				return;
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					list.Add (c);
			foreach (Transform child in transform.children)
				child.gameObject.Collect (type, list);
		}

		public void SendMessage (string method)
		{
			SendMessage (method, null, SendMessageOptions.RequireReceiver, false);
		}

		public void SendMessage (string method, SendMessageOptions options)
		{
			SendMessage (method, null, options, false);
		}

		public void SendMessage (string method, object value)
		{
			SendMessage (method, value, SendMessageOptions.RequireReceiver, true);
		}

		public void SendMessage (string method, object value, SendMessageOptions options)
		{
			SendMessage (method, value, options, true);
		}

		void SendMessage (string method, object value, SendMessageOptions options, bool withArg)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				received |= c.Call (method, withArg ? new object[] { value } : null, true);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + method + " has no receiver! (" + name + ")");
		}

		// An active object by name.
		public static GameObject Find (string name)
		{
			// Matches the name exactly, so "a/b" finds only an object with that literal name,
			// unlike Unity, which follows a slash-separated path through the hierarchy.
			foreach (GameObject go in all)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform mParent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Transform parent {
			get { return mParent; }
			set {
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				SetParentRaw (value);
				position = p;
				rotation = r;
				Vector3 ps = value == null ? new Vector3 (1, 1, 1) : value.lossyScale;
				localScale = new Vector3 (s.x / ps.x, s.y / ps.y, s.z / ps.z);
			}
		}

		internal void SetParentRaw (Transform value)
		{
			mParent?.children.Remove (this);
			mParent = value;
			value?.children.Add (this);
		}

		public Vector3 position {
			get { return mParent == null ? localPosition : mParent.TransformPoint (localPosition); }
			set { localPosition = mParent == null ? value : mParent.InverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse (mParent.rotation) * value; }
		}

		public Vector3 lossyScale {
			get { return mParent == null ? localScale : Vector3.Scale (mParent.lossyScale, localScale); }
		}

		public Vector3 TransformPoint (Vector3 p)
		{
			Vector3 v = localRotation * Vector3.Scale (localScale, p) + localPosition;
			return mParent == null ? v : mParent.TransformPoint (v);
		}

		public Vector3 InverseTransformPoint (Vector3 p)
		{
			if (mParent != null)
				p = mParent.InverseTransformPoint (p);
			Vector3 v = Quaternion.Inverse (localRotation) * (p - localPosition);
			return new Vector3 (v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}

		// A child by name.
		public Transform Find (string name)
		{
			// Direct children only, by exact name; Unity's Transform.Find also takes a
			// slash-separated path to deeper children.
			return children.Find (c => c.name == name);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToArray ().GetEnumerator ();
		}

		public void LookAt (Vector3 target)
		{
			rotation = Quaternion.LookRotation (target - position, Vector3.up);
		}

		public void Rotate (Vector3 eulers, Space relativeTo)
		{
			localRotation = localRotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z);
		}
	}

	public enum Space
	{
		Self
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3 (0, 0, 0); }
		}

		public static Vector3 up {
			get { return new Vector3 (0, 1, 0); }
		}

		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}

		public Vector3 normalized {
			get { float m = magnitude; return m > 1e-5f ? this / m : zero; }
		}

		public static Vector3 Scale (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator / (Vector3 a, float d)
		{
			return new Vector3 (a.x / d, a.y / d, a.z / d);
		}

		/// <summary>
		/// Prints each component at full precision in the current culture, unlike Unity, which
		/// rounds to a fixed number of decimals.
		/// </summary>
		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4 (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0, 0, 0, 1); }
		}

		// Unity's order: z, then x, then y (degrees).
		public static Quaternion Euler (float x, float y, float z)
		{
			Quaternion qx = Axis (x, 1, 0, 0), qy = Axis (y, 0, 1, 0), qz = Axis (z, 0, 0, 1);
			return qy * qx * qz;
		}

		static Quaternion Axis (float deg, float ax, float ay, float az)
		{
			double h = deg * Math.PI / 360;
			float s = (float)Math.Sin (h);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (h));
		}

		public Vector3 eulerAngles {
			get {
				double sx = Math.Max (-1, Math.Min (1, 2 * (w * x - y * z)));
				double ex = Math.Asin (sx);
				double ey = Math.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3 (Deg (ex), Deg (ey), Deg (ez));
			}
			set { this = Euler (value.x, value.y, value.z); }
		}

		static float Deg (double rad)
		{
			double d = rad * 180 / Math.PI;
			return (float)(d < 0 ? d + 360 : d);
		}

		public static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion LookRotation (Vector3 forward, Vector3 up)
		{
			Vector3 f = forward.normalized, r = Vector3.Cross (up, f).normalized, u = Vector3.Cross (f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0) {
				float s = (float)Math.Sqrt (trace + 1) * 2;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion (s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = (float)Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = (float)Math.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b) : this (r, g, b, 1)
		{
		}

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white {
			get { return new Color (1, 1, 1); }
		}

		public static Color black {
			get { return new Color (0, 0, 0); }
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;

		public Transform transform {
			get { return collider.transform; }
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	// An axis-aligned box in the object's space.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public static class Physics
	{
		// The enabled box colliders of active objects that the ray hits within distance, nearest first.
		public static RaycastHit[] RaycastAll (Ray ray, float distance)
		{
			// Only BoxColliders count and layers are ignored; a ray starting inside a box hits it
			// at distance 0, where Unity skips colliders that contain the origin; the results are
			// sorted here, while Unity leaves their order undefined.
			List<RaycastHit> hits = new List<RaycastHit> ();
			foreach (GameObject go in GameObject.all)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is BoxCollider box && box.enabled) {
							Transform t = box.transform;
							Vector3 o = t.InverseTransformPoint (ray.origin), e = t.InverseTransformPoint (ray.origin + ray.direction) - o;
							float near = float.MinValue, far = float.MaxValue;
							float[] oo = { o.x, o.y, o.z }, ee = { e.x, e.y, e.z };
							float[] lo = { box.center.x - box.size.x / 2, box.center.y - box.size.y / 2, box.center.z - box.size.z / 2 };
							float[] hi = { lo [0] + box.size.x, lo [1] + box.size.y, lo [2] + box.size.z };
							for (int i = 0; i < 3; i++) {
								if (Math.Abs (ee [i]) < 1e-9f) {
									if (oo [i] < lo [i] || oo [i] > hi [i])
										far = -1;
									continue;
								}
								float t1 = (lo [i] - oo [i]) / ee [i], t2 = (hi [i] - oo [i]) / ee [i];
								near = Math.Max (near, Math.Min (t1, t2));
								far = Math.Min (far, Math.Max (t1, t2));
							}
							if (far >= Math.Max (near, 0) && Math.Max (near, 0) <= distance)
								hits.Add (new RaycastHit { collider = box, distance = Math.Max (near, 0) });
						}
			return hits.OrderBy (h => h.distance).ToArray ();
		}
	}

	public class Camera : Behaviour
	{
		public int cullingMask = -1;
		public float fieldOfView = 60;
		public bool orthographic;
		public float orthographicSize = 5;

		/// <summary>
		/// Falls back to the first active, enabled camera when none is tagged MainCamera; Unity
		/// then returns null.
		/// </summary>
		public static Camera main {
			get {
				Camera first = null;
				foreach (GameObject go in GameObject.all)
					if (go.activeInHierarchy && go.GetComponent<Camera> () is Camera c && c.enabled) {
						if (go.tag == "MainCamera")
							return c;
						first = first ?? c;
					}
				return first;
			}
		}

		Vector3 Local (Vector3 screen)
		{
			float h = orthographic ? orthographicSize : (float)Math.Tan (fieldOfView * Math.PI / 360);
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3 ((screen.x / Screen.width * 2 - 1) * h * aspect, (screen.y / Screen.height * 2 - 1) * h, 1);
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			Vector3 l = Local (position);
			Transform t = transform;
			if (orthographic)
				return new Ray (t.position + t.rotation * new Vector3 (l.x, l.y, 0), t.rotation * new Vector3 (0, 0, 1));
			return new Ray (t.position, t.rotation * l);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 v = Quaternion.Inverse (transform.rotation) * (position - transform.position);
			Vector3 unit = Local (new Vector3 (Screen.width, Screen.height, 0));
			float d = orthographic ? 1 : v.z;
			return new Vector3 ((v.x / d / unit.x + 1) / 2 * Screen.width, (v.y / d / unit.y + 1) / 2 * Screen.height, v.z);
		}
	}

	public static class Time
	{
		public static float time, deltaTime, unscaledDeltaTime;
		public static float timeScale = 1;
	}

	public static class Debug
	{
		/// <summary>
		/// Always true here; Unity gives false in a player that is not a development build.
		/// </summary>
		public static bool isDebugBuild {
			get { return true; }
		}

		/// <summary>
		/// Writes to standard output, so log lines appear among the command output the kiosk writes
		/// there.
		/// </summary>
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.WriteLine ("Warning: " + message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	public class UnityException : Exception
	{
		public UnityException (string message) : base (message)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	/// <summary>
	/// Only three keys, numbered 0, 1 and 2 by declaration order; in Unity Escape is 27, so a key
	/// stored or cast as a number means something else here.
	/// </summary>
	public enum KeyCode
	{
		Escape,
		Home,
		Menu
	}

	public static class Input
	{
		public static Vector3 mousePosition {
			get { return StandInPlayer.mousePosition; }
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return StandInPlayer.keysDown.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return StandInPlayer.keysUp.Contains (key);
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && StandInPlayer.mouseDown;
		}

		public static bool GetMouseButton (int button)
		{
			return button == 0 && StandInPlayer.mouseHeld;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;

		/// <summary>
		/// A fixed 960 x 640 screen, whatever the device; Unity reports the real resolution.
		/// </summary>
		public static int width {
			get { return 960; }
		}

		public static int height {
			get { return 640; }
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Fixed at 1024; Unity reports the device's memory.
		/// </summary>
		public static int systemMemorySize {
			get { return 1024; }
		}
	}

	public static class Random
	{
		internal static System.Random rng = new System.Random ();

		// max exclusive
		public static int Range (int min, int max)
		{
			return max <= min ? min : rng.Next (min, max);
		}

		/// <summary>
		/// max is never returned, since NextDouble stays below 1; Unity's float Range includes max.
		/// </summary>
		public static float Range (float min, float max)
		{
			return min + (float)rng.NextDouble () * (max - min);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Round (float f)
		{
			return (float)Math.Round (f, MidpointRounding.ToEven);
		}

		public static int RoundToInt (float f)
		{
			return (int)Math.Round (f, MidpointRounding.ToEven);
		}

		public static float Floor (float f)
		{
			return (float)Math.Floor (f);
		}

		public static float Pow (float f, float p)
		{
			return (float)Math.Pow (f, p);
		}

		public static float Sin (float f)
		{
			return (float)Math.Sin (f);
		}

		public static float Abs (float f)
		{
			return Math.Abs (f);
		}

		public static int Max (int a, int b)
		{
			return Math.Max (a, b);
		}

		public static int Clamp (int value, int min, int max)
		{
			return Math.Max (min, Math.Min (max, value));
		}

		public static int NextPowerOfTwo (int value)
		{
			int p = 1;
			while (p < value)
				p <<= 1;
			return p;
		}
	}

	// Persisted in the file that the environment variable PLAYERPREFS_FILE names (default: playerprefs.json in the
	// temp folder); every change is written at once.
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> prefs;
		static string loadedPath;

		static string Path {
			get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? System.IO.Path.Combine (System.IO.Path.GetTempPath (), "playerprefs.json"); }
		}

		static Dictionary<string, JsonElement> Prefs {
			get {
				string path = Path;
				if (path != loadedPath) {
					loadedPath = path;
					prefs = File.Exists (path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (path)) : new Dictionary<string, JsonElement> ();
				}
				return prefs;
			}
		}

		static void Set (string key, object value)
		{
			Prefs [key] = JsonSerializer.SerializeToElement (value);
			Save ();
		}

		public static void Save ()
		{
			File.WriteAllText (Path, JsonSerializer.Serialize (Prefs));
		}

		public static bool HasKey (string key)
		{
			return Prefs.ContainsKey (key);
		}

		public static void DeleteKey (string key)
		{
			Prefs.Remove (key);
			Save ();
		}

		public static int GetInt (string key)
		{
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue)
		{
			return Prefs.TryGetValue (key, out JsonElement v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32 (out int i) ? i : defaultValue;
		}

		public static float GetFloat (string key)
		{
			return GetFloat (key, 0);
		}

		public static float GetFloat (string key, float defaultValue)
		{
			return Prefs.TryGetValue (key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle () : defaultValue;
		}

		public static string GetString (string key)
		{
			return GetString (key, "");
		}

		public static string GetString (string key, string defaultValue)
		{
			return Prefs.TryGetValue (key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString () : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Set (key, value);
		}

		public static void SetFloat (string key, float value)
		{
			Set (key, value);
		}

		public static void SetString (string key, string value)
		{
			Set (key, value);
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	// Text files are read from the folder that the environment variable UNITY_RESOURCES names (if set), then from the first
	// folders named Resources found beside the program or in an ancestor folder up to the one holding the solution
	// (*.slnx), each searched one level down too (e.g. <repo>/001_part/Resources). A path is the file name without
	// its .txt. Anything else (textures, atlases, audio) is a blank placeholder, one per path and type.
	public static class Resources
	{
		static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object> ();
		static List<string> folders;

		static List<string> Folders {
			get {
				if (folders == null) {
					folders = new List<string> ();
					string env = Environment.GetEnvironmentVariable ("UNITY_RESOURCES");
					if (env != null)
						folders.Add (env);
					for (DirectoryInfo d = new DirectoryInfo (AppContext.BaseDirectory); d != null && folders.Count == (env == null ? 0 : 1); d = d.Parent) {
						if (Directory.Exists (System.IO.Path.Combine (d.FullName, "Resources")))
							folders.Add (System.IO.Path.Combine (d.FullName, "Resources"));
						foreach (DirectoryInfo sub in d.GetDirectories ())
							if (Directory.Exists (System.IO.Path.Combine (sub.FullName, "Resources")))
								folders.Add (System.IO.Path.Combine (sub.FullName, "Resources"));
						if (d.GetFiles ("*.slnx").Length > 0)
							break;
					}
				}
				return folders;
			}
		}

		/// <summary>
		/// Asks for Object and so always gives the placeholder Texture2D, never the text file;
		/// Unity returns whatever asset lies at that path.
		/// </summary>
		public static Object Load (string path)
		{
			return Load (path, typeof(Object));
		}

		public static Object Load (string path, Type type)
		{
			if (type == typeof(TextAsset)) {
				foreach (string folder in Folders) {
					string file = System.IO.Path.Combine (folder, path + ".txt");
					if (File.Exists (file))
						return new TextAsset { name = System.IO.Path.GetFileName (path), text = File.ReadAllText (file) };
				}
				return null;
			}
			string key = type.Name + ":" + path;
			if (!placeholders.TryGetValue (key, out Object o) || o.destroyed) {
				if (typeof(Component).IsAssignableFrom (type))
					o = StandInPlayer.Prefab (path).AddComponent (type);
				else
					o = (Object)Activator.CreateInstance (type == typeof(Object) || type == typeof(Texture) ? typeof(Texture2D) : type, true);
				o.name = System.IO.Path.GetFileName (path);
				placeholders [key] = o;
			}
			return o;
		}

		public static AsyncOperation UnloadUnusedAssets ()
		{
			return new AsyncOperation ();
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static bool quitRequested;

		// The folder named by the environment variable PERSISTENT_DATA_PATH, else unity-persistent in the temp folder.
		public static string persistentDataPath {
			get { return Environment.GetEnvironmentVariable ("PERSISTENT_DATA_PATH") ?? System.IO.Path.Combine (System.IO.Path.GetTempPath (), "unity-persistent"); }
		}

		public static void LoadLevel (string name)
		{
			StandInPlayer.LoadScene (name);
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL: " + url);
		}

		/// <summary>
		/// Only sets the flag the host checks after each command, and the program keeps running,
		/// while Unity closes the player.
		/// </summary>
		public static void Quit ()
		{
			quitRequested = true;
		}
	}

	public static class Handheld
	{
		public static void PlayFullScreenMovie (string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			Console.WriteLine ("PlayFullScreenMovie: " + path);
		}
	}

	public enum FullScreenMovieControlMode
	{
		CancelOnInput
	}

	public enum FullScreenMovieScalingMode
	{
		AspectFill
	}

	// file: URLs are read at once (text, bytes; a texture is a blank placeholder); other URLs fail with an error.
	public class WWW : YieldInstruction, IDisposable
	{
		public string error, text;
		public byte[] bytes;

		public WWW (string url)
		{
			if (url.StartsWith ("file:") && File.Exists (new Uri (url).LocalPath)) {
				bytes = File.ReadAllBytes (new Uri (url).LocalPath);
				text = System.Text.Encoding.UTF8.GetString (bytes);
			} else
				error = url.StartsWith ("file:") ? "file not found: " + url : "no network in the stand-in: " + url;
		}

		public bool isDone {
			get { return true; }
		}

		public Texture2D textureNonReadable {
			get { return new Texture2D (2, 2); }
		}

		public void Dispose ()
		{
			bytes = null;
			text = null;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		float playedAt = float.MinValue;

		public bool isPlaying {
			get { return clip != null && (loop && playedAt > float.MinValue || Time.time < playedAt + clip.length); }
		}

		public void Play ()
		{
			playedAt = Time.time;
		}

		public void Stop ()
		{
			playedAt = float.MinValue;
		}

		/// <summary>
		/// Does nothing and leaves isPlaying unchanged; Unity plays the clip once over whatever is
		/// playing.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Shader : Object
	{
		/// <summary>
		/// Never null: any name gives a new shader, and the Material constructor ignores it; Unity
		/// returns null for a shader it cannot find.
		/// </summary>
		public static Shader Find (string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;

		public Material (Shader shader)
		{
		}

		public Material (Material source)
		{
			mainTexture = source?.mainTexture;
			color = source?.color ?? Color.white;
		}

		public void SetVector (string propertyName, Vector4 vector)
		{
		}
	}

	public class Texture : Object
	{
		public int width, height;
		public TextureWrapMode wrapMode;
	}

	public class Texture2D : Texture
	{
		Texture2D ()
		{
		}

		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D (int width, int height, TextureFormat format, bool mipmap) : this (width, height)
		{
		}

		/// <summary>
		/// The colors are discarded; Unity stores them in the texture.
		/// </summary>
		public void SetPixels (Color[] colors)
		{
		}

		public void Apply ()
		{
		}
	}

	public enum TextureFormat
	{
		RGB24
	}

	public enum TextureWrapMode
	{
		Clamp
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material, sharedMaterial;
	}

	public class MeshRenderer : Renderer
	{
	}

	// Named states with blank placeholder clips (length 0): a played clip ends at once.
	public class Animation : Behaviour
	{
		public readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this [string name] {
			get {
				if (!states.TryGetValue (name, out AnimationState s))
					states [name] = s = new AnimationState ();
				return s;
			}
		}

		public bool isPlaying {
			get { return states.Values.Any (s => s.enabled && s.time < s.length); }
		}

		/// <summary>
		/// An unknown name gets a new state, and Play still returns true; Unity returns false when
		/// there is no clip of that name.
		/// </summary>
		public bool Play (string name)
		{
			foreach (AnimationState s in states.Values)
				s.enabled = false;
			AnimationState state = this [name];
			state.enabled = true;
			state.time = 0;
			return true;
		}

		public void Sample ()
		{
		}
	}

	public class AnimationState
	{
		public float time, length, speed = 1;
		public bool enabled;
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		public static void LoadScene (string sceneName, LoadSceneMode mode)
		{
			StandInPlayer.LoadScene (sceneName);
		}
	}
}
