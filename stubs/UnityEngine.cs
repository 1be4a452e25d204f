// Stand-in for the Unity engine (the UnityEngine 4.x API the scripts call): not Unity's code.
// A small engine written from its callers: objects, components and the scene, message methods,
// Invoke, frames on scaled time, animation events, raycasts against box colliders, a perspective
// camera, PlayerPrefs, and the input that the host (example/) feeds in. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The player loop: the host registers the scenes, then runs frames and feeds input.</summary>
	public static class Engine
	{
		public static float step = 1 / 30f;
		public static bool quit;
		internal static bool loading;
		internal static int loadedLevel;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<string> levelNames = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingLevel;

		class Invocation
		{
			internal MonoBehaviour target;
			internal string method;
			internal float time, repeat;
		}

		public static void AddLevel(string name, Action build)
		{
			if (!builders.ContainsKey(name))
				levelNames.Add(name);
			builders[name] = build;
		}

		/// <summary>Starts afresh on a level: whatever ran before is destroyed.</summary>
		public static void Start(string level)
		{
			foreach (GameObject go in scene.ToArray())
				DestroyNow(go);
			invokes.Clear();
			doomed.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			quit = false;
			Load(level);
		}

		/// <summary>Marks a tree built during a load as a prefab: outside the scene, never woken.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.inScene = false;
			scene.Remove(go);
			foreach (Transform child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - step / 2 && !quit; t += step)
				Frame();
		}

		public static void Frame()
		{
			// Every frame lasts exactly step seconds of scaled time, whereas Unity's frames vary
			// in length.
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (!b.started && b.Running)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.started && b.Running)
					Call(b, "Update");
			foreach (Invocation i in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList())
			{
				if (!invokes.Contains(i))
					continue;
				if (i.repeat > 0)
					i.time += i.repeat;
				else
					invokes.Remove(i);
				if (Call(i.target, i.method) == null)
					Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
			}
			foreach (Animation a in Live<Animation>())
				if (a.Running)
					a.Step(Time.deltaTime);
			Input.mouseDown = false;
			Input.keys.Clear();
			foreach (KeyValuePair<Object, float> d in doomed.Where(d => d.Value <= Time.time).ToList())
			{
				doomed.Remove(d);
				DestroyNow(d.Key);
			}
			if (pendingLevel != null)
			{
				foreach (GameObject go in scene.ToArray())
					if (!go.keep && ReferenceEquals(go.transform.parent, null))
						DestroyNow(go);
				Load(pendingLevel);
			}
		}

		static void Load(string level)
		{
			pendingLevel = null;
			Debug.Log("Loading level " + level);
			int before = scene.Count;
			loading = true;
			builders[level]();
			loading = false;
			loadedLevel = levelNames.IndexOf(level);
			foreach (GameObject go in scene.Skip(before).ToList())
				if (ReferenceEquals(go.transform.parent, null) && go.activeSelf)
					Activate(go, true);
		}

		/// <summary>The components of type T on active objects of the scene.</summary>
		internal static List<T> Live<T>()
		{
			return scene.Where(go => !go.destroyed && go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToList();
		}

		/// <summary>
		/// Calls a message method by name, at any access level; null when there is none. An exception
		/// is logged, and the frame goes on.
		/// </summary>
		internal static object Call(MonoBehaviour b, string method, params object[] args)
		{
			string key = b.GetType().FullName + "." + method + "/" + args.Length;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null)
				return null;
			try
			{
				m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return m;
		}

		internal static void Enter(GameObject go)
		{
			go.inScene = true;
			scene.Add(go);
			foreach (Transform child in go.transform.children)
				Enter(child.gameObject);
		}

		/// <summary>A tree becomes active (Awake once, then OnEnable) or inactive (OnDisable).</summary>
		internal static void Activate(GameObject go, bool on)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
			{
				if (on && !b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
				if (b.enabled && b.awoken && !b.destroyed)
					Call(b, on ? "OnEnable" : "OnDisable");
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					Activate(child.gameObject, on);
		}

		internal static void Wake(Behaviour c)
		{
			if (c is MonoBehaviour b && c.gameObject.inScene && !loading && c.gameObject.activeInHierarchy)
			{
				b.awoken = true;
				Call(b, "Awake");
				Call(b, "OnEnable");
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				if (c is MonoBehaviour b && c.gameObject.activeInHierarchy && b.enabled && b.awoken)
					Call(b, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (go.inScene && go.activeInHierarchy)
				Activate(go, false);
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			go.inScene = false;
			scene.Remove(go);
			go.transform.parent = null;
			invokes.RemoveAll(i => i.target.destroyed);
		}

		internal static void Invoke(MonoBehaviour target, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, time = Time.time + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(i => i.target == target && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour target, string method)
		{
			return invokes.Any(i => i.target == target && i.method == method);
		}
	}

	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		// A destroyed object compares equal to null and tests false.
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here: this cast throws on a component, whereas Unity
			// clones the component's whole object and returns the copy's component.
			return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
		}

		/// <summary>A deep copy of a GameObject and its children; references inside it point into the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).CopyTree(null, copies);
			copy.name = original.name + "(Clone)";
			foreach (Object c in copies.Values.Where(c => c is Component).ToList())
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(c);
						Object found;
						if (value is Object o && copies.TryGetValue(o, out found))
							f.SetValue(c, found);
						else if (value is Object[] array)
						{
							Array mapped = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
							for (int i = 0; i < array.Length; i++)
								mapped.SetValue(array[i] != null && copies.TryGetValue(array[i], out found) ? found : array[i], i);
							f.SetValue(c, mapped);
						}
					}
			// The rotation argument is ignored here, whereas Unity sets it on the copy.
			copy.transform.position = position;
			Engine.Enter(copy);
			if (!Engine.loading && copy.activeSelf)
				Engine.Activate(copy, true);
			return copy;
		}

		/// <summary>At the end of the frame, or after t seconds of game time.</summary>
		public static void Destroy(Object obj, float t = 0)
		{
			if (!ReferenceEquals(obj, null))
				Engine.Destroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Component> found = Engine.Live<Component>().Where(type.IsInstanceOfType).ToList();
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result[i] = found[i];
			return result;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene, keep;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool enter)
		{
			this.name = name;
			if (!enter)
				return;
			Attach(new Transform());
			inScene = true;
			Engine.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (inScene && !Engine.loading && was != activeInHierarchy)
				Engine.Activate(this, value);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault(c => !c.destroyed);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is Transform t)
				transform = t;
			if (c is Behaviour b)
				Engine.Wake(b);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		/// <summary>Finds an active object of the scene by name.</summary>
		public static GameObject Find(string name)
		{
			// Matches the exact name only; Unity's Find also takes a path such as /a/b.
			return Engine.scene.FirstOrDefault(go => go.name == name && go.activeInHierarchy && !go.destroyed);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.Where(go => go.tag == tag && go.activeInHierarchy && !go.destroyed).ToArray();
		}

		/// <summary>Calls the method on every script of this object; messages don't reach inactive objects.</summary>
		public void SendMessage(string methodName)
		{
			if (!activeInHierarchy || destroyed)
				return;
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				received |= Engine.Call(b, methodName) != null;
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal GameObject CopyTree(Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(name, false) { tag = tag, active = active };
			copies[this] = copy;
			foreach (Component c in components)
			{
				Component cc = c.Copy();
				cc.gameObject = copy;
				copy.components.Add(cc);
				copies[c] = cc;
			}
			copy.transform = (Transform)copies[transform];
			copy.transform.children = new List<Transform>();
			copy.transform.parent = parent;
			foreach (Transform child in transform.children)
				child.gameObject.CopyTree(copy.transform, copies);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (this is MonoBehaviour b && awoken && gameObject.inScene && gameObject.activeInHierarchy)
					Engine.Call(b, value ? "OnEnable" : "OnDisable");
			}
		}

		internal bool Running { get { return isEnabled && !destroyed && gameObject.activeInHierarchy; } }

		internal override Component Copy()
		{
			Behaviour b = (Behaviour)base.Copy();
			b.awoken = b.started = false;
			return b;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Invoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName = null)
		{
			Engine.CancelInvoke(this, methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.IsInvoking(this, methodName);
		}
	}

	/// <summary>Position and parent only: rotation and scale are not applied.</summary>
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;

		public Vector3 position
		{
			get { return ReferenceEquals(parentTransform, null) ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = ReferenceEquals(parentTransform, null) ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (!ReferenceEquals(parentTransform, null))
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (!ReferenceEquals(value, null))
					value.children.Add(this);
				position = world;
			}
		}

		public Transform root { get { return ReferenceEquals(parentTransform, null) ? this : parentTransform.root; } }

		/// <summary>
		/// Looks only at direct children by exact name; Unity also takes a path such as a/b.
		/// </summary>
		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.name == name && !c.destroyed);
		}

		public void Translate(Vector3 translation)
		{
			localPosition = localPosition + translation;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material ownMaterial;

		public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } }
	}

	public class Material
	{
		public int renderQueue = 3000;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Vector3 normal;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box collider of an active object that the ray enters within the distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = distance;
			foreach (BoxCollider box in Engine.Live<BoxCollider>().Where(b => b.enabled))
			{
				Vector3 min = box.transform.position + box.center - box.size * 0.5f, max = min + box.size;
				// With the origin inside a box, enter stays 0 and the box is hit at distance 0,
				// whereas Unity doesn't detect a collider the ray starts inside.
				float enter = 0, exit = distance;
				int axis = -1;
				for (int a = 0; a < 3 && enter <= exit; a++)
				{
					if (Math.Abs(d[a]) < 1e-6f)
					{
						if (origin[a] < min[a] || origin[a] > max[a])
							exit = -1;
						continue;
					}
					float t1 = (min[a] - origin[a]) / d[a], t2 = (max[a] - origin[a]) / d[a];
					if (Math.Min(t1, t2) > enter)
					{
						enter = Math.Min(t1, t2);
						axis = a;
					}
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter < nearest)
				{
					nearest = enter;
					Vector3 normal = Vector3.zero;
					if (axis >= 0)
						normal[axis] = d[axis] > 0 ? -1 : 1;
					hitInfo = new RaycastHit { collider = box, point = origin + d * enter, normal = normal };
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>A perspective camera looking down -z.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		/// <summary>
		/// Set once from Screen when the camera is made, whereas Unity's aspect follows the screen
		/// unless it is set.
		/// </summary>
		public float aspect = (float)Screen.width / Screen.height;

		public static Camera main
		{
			get { return Engine.Live<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera") && c.enabled); }
		}

		float HalfHeight(float distance)
		{
			return distance * (float)Math.Tan(fieldOfView * Math.PI / 360);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float distance = c.z - p.z, h = HalfHeight(distance);
			return new Vector3((1 + (p.x - c.x) / (h * aspect)) * Screen.width / 2, (1 + (p.y - c.y) / h) * Screen.height / 2, distance);
		}

		/// <summary>z is the distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Vector3 c = transform.position;
			float h = HalfHeight(s.z);
			return new Vector3(c.x + (s.x * 2 / Screen.width - 1) * h * aspect, c.y + (s.y * 2 / Screen.height - 1) * h, c.z - s.z);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 960 by 640, whereas Unity reports the real screen size.
		/// </summary>
		public static int width = 960;
		public static int height = 640;
	}

	public enum WrapMode { Once, Loop }

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length = 1;
		public WrapMode wrapMode;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent evt)
		{
			events.Add(evt);
		}
	}

	public class AnimationState
	{
		public float speed = 1;
		public float time;
		internal AnimationClip clip;
	}

	/// <summary>Plays one clip at a time; a playing clip calls its events' methods on its object.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;
		bool played;

		public void AddClip(AnimationClip clip, string newName)
		{
			clip.name = newName;
			clips[newName] = clip;
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// A name with no added clip throws here, whereas Unity's indexer gives null.
				if (!states.TryGetValue(name, out s))
					states[name] = s = new AnimationState { clip = clips[name] };
				return s;
			}
		}

		public bool Play(string name)
		{
			played = true;
			playing = this[name];
			playing.time = 0;
			return true;
		}

		public void CrossFade(string name)
		{
			// Switches at once with no blend, whereas Unity fades between the clips over 0.3
			// seconds by default.
			if (playing == null || playing.clip.name != name)
				Play(name);
		}

		public void Stop()
		{
			played = true;
			playing = null;
		}

		internal void Step(float deltaTime)
		{
			if (!played && playAutomatically && clip != null)
				Play(clip.name);
			AnimationState s = playing;
			if (s == null)
				return;
			float from = s.time;
			s.time += deltaTime * s.speed;
			foreach (AnimationEvent e in s.clip.events.ToArray())
				if (e.time >= from && e.time < s.time && playing == s)
					gameObject.SendMessage(e.functionName);
			if (playing == s && s.time >= s.clip.length)
			{
				if (s.clip.wrapMode == WrapMode.Loop)
					s.time -= s.clip.length;
				else
					playing = null;
			}
		}

		internal override Component Copy()
		{
			Animation a = (Animation)base.Copy();
			a.states = new Dictionary<string, AnimationState>();
			a.playing = null;
			a.played = false;
			return a;
		}
	}

	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool loop;
		float endTime = -1;

		public bool isPlaying { get { return loop ? endTime >= 0 : Time.time < endTime; } }

		public void Play()
		{
			// The end time is on scaled game time, so with timeScale 0 a sound never ends here,
			// whereas Unity's audio keeps playing in real time.
			endTime = Time.time + (clip != null ? clip.length : 0);
		}

		public void Stop()
		{
			endTime = -1;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float this[int i]
		{
			get { return i == 0 ? x : i == 1 ? y : z; }
			set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 0 ? this * (1 / m) : zero; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		/// <summary>The shortest rotation that turns one direction into the other.</summary>
		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 a = fromDirection.normalized, b = toDirection.normalized, axis = Vector3.Cross(a, b);
			float w = 1 + a.x * b.x + a.y * b.y + a.z * b.z;
			if (w < 1e-6f)
				return new Quaternion { x = 1 };
			float n = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z + w * w);
			return new Quaternion { x = axis.x / n, y = axis.y / n, z = axis.z / n, w = w / n };
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
	}

	public static class Mathf
	{
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static int Min(int a, int b) { return Math.Min(a, b); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static int Max(int a, int b) { return Math.Max(a, b); }
		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
		/// <summary>
		/// Never returns max, whereas Unity's float Range includes both ends.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
		public static float value { get { return (float)generator.NextDouble(); } }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		/// <summary>Nothing is drawn.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}

	public enum KeyCode { Escape }

	/// <summary>The host sets a touch or a key for one frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled;
		internal static bool mouseDown;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		/// <summary>
		/// Only the left button is seen here; Unity also reports right (1) and middle (2).
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		/// <summary>
		/// True only in the frame of Press, since Frame clears keys; Unity's GetKey stays true
		/// while the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }

		public static void Tap(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			mouseDown = true;
		}

		public static void Press(KeyCode key)
		{
			keys.Add(key);
		}
	}

	public enum RuntimePlatform { IPhonePlayer, Android }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>
		/// Fixed values: always Android, never the editor and always on a local network, whereas
		/// Unity reports the device's real ones.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(Engine.levelNames[index]);
		}

		public static void OpenURL(string url)
		{
			// Only printed, whereas Unity opens the address in the browser.
			Debug.Log("OpenURL: " + url);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			// Only sets the flag that stops Engine.Run, whereas Unity ends the player, though not
			// in the editor.
			Engine.quit = true;
		}
	}

	/// <summary>Kept in memory; the host loads and saves them in a file, as the player keeps them.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v;
			return values.TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value.ToString(CultureInfo.InvariantCulture); }

		public static string GetString(string key, string defaultValue = "")
		{
			string v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }

		/// <summary>One key and value a line, tab between.</summary>
		public static void Load(string path)
		{
			values.Clear();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('\t')))
					values[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
		}

		public static void Save(string path)
		{
			File.WriteAllLines(path, values.Select(kv => kv.Key + "\t" + kv.Value));
		}
	}

	/// <summary>The sign-in service is not here: nobody is signed in.</summary>
	public static class Social
	{
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("Social.ReportScore " + score + " to " + board + ": not signed in");
			callback(false);
		}

		public static void ShowLeaderboardUI()
		{
			Debug.Log("Leaderboard: nobody is signed in");
		}
	}

	/// <summary>The device is not here: each call is printed.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		protected object Answer(Type type, string what)
		{
			Debug.Log("Android: " + className + "." + what);
			// A string result is the class name and call text, and an object result is a new
			// AndroidJavaObject named after the call. A call typed to a number or bool gets null,
			// which can't be cast to it, so it throws; Unity returns what the Java call returns.
			if (type == typeof(string))
				return className + "." + what;
			return typeof(AndroidJavaObject).IsAssignableFrom(type) ? new AndroidJavaObject(className + "." + what) : null;
		}

		public override string ToString()
		{
			return className;
		}

		static string Args(string method, object[] args)
		{
			return method + "(" + string.Join(", ", args) + ")";
		}

		public void Call(string methodName, params object[] args) { Answer(typeof(void), Args(methodName, args)); }
		public T Call<T>(string methodName, params object[] args) { return (T)Answer(typeof(T), Args(methodName, args)); }
		public void CallStatic(string methodName, params object[] args) { Answer(typeof(void), Args(methodName, args)); }
		public T GetStatic<T>(string fieldName) { return (T)Answer(typeof(T), fieldName); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}

// GooglePlayScript names this namespace; nothing uses a type of it.
namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
	}
}
