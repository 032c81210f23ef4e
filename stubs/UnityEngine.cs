// A plain stand-in for the engine's runtime (UnityEngine, and UnityEngine.UI.Text), a host program that no
// registry serves. It is not the engine: it holds the members the scripts call, runs them as the engine
// runs them (Awake, Start, the update messages, coroutines, scene loads), and lets the host (example/)
// run frames, set input and read back what the scripts set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>The engine's null test: a destroyed object equals null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>Destroys the object and its children; each component that woke gets OnDestroy, when a scene ends too.
		/// An asset such as a texture is only marked destroyed.</summary>
		public static void Destroy(Object o)
		{
			// Destruction happens at once here. Unity only marks the object and destroys it at the
			// end of the current frame, so code later in that frame still sees it.
			GameObject go = o as GameObject;
			if (ReferenceEquals(go, null))
			{
				o.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				Destroy(child.gameObject);
			foreach (Component c in go.components)
			{
				if (c.awoken)
					Engine.Call(c, "OnDestroy");
				c.destroyed = true;
			}
			if (!ReferenceEquals(go.transform.parentTransform, null))
				go.transform.parentTransform.children.Remove(go.transform);
			Engine.objects.Remove(go);
			go.destroyed = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T)
							return (T)(Object)c;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
	}

	public class Coroutine { }
	public class WaitForEndOfFrame { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name, awoken = true };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (ReferenceEquals(transform.parentTransform, null) || transform.parentTransform.gameObject.activeInHierarchy); } }

		/// <summary>Components that become active for the first time get their Awake at once.</summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.AwakeTree(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Awake waits for the next Engine.Frame or a SetActive, unlike Unity, which runs Awake
			// at once when a component is added to an active object.
			T c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null here, unlike Unity, which throws for an
			// undefined tag.
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		public void SendMessage(string methodName)
		{
			if (!Engine.Send(this, methodName))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Sends to this object and its active children; with no receiver at all it logs an error.</summary>
		public void BroadcastMessage(string methodName)
		{
			bool received = false;
			foreach (GameObject go in Engine.Tree(this))
				if (go.activeInHierarchy)
					received |= Engine.Send(go, methodName);
			if (!received)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3? eulerHint;

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		Quaternion localRotation { set { localRot = value; eulerHint = null; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * localPos; }
			set { localPos = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		/// <summary>Degrees, read back in 0–360; a value that was set reads back as set.</summary>
		public Vector3 localEulerAngles
		{
			get { return eulerHint ?? localRot.eulerAngles; }
			set { localRot = Quaternion.Euler(value); eulerHint = new Vector3(Quaternion.Wrap(value.x), Quaternion.Wrap(value.y), Quaternion.Wrap(value.z)); }
		}

		public Vector3 eulerAngles { get { return parentTransform == null ? localEulerAngles : rotation.eulerAngles; } }

		/// <summary>Setting the parent keeps the world position and rotation, as the engine does.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void Rotate(float x, float y, float z) { localRotation = localRot * Quaternion.Euler(x, y, z); }
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		internal static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		internal static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * Mathf.Deg2Rad / 2;
			Vector3 a = axis.normalized * (float)Math.Sin(half);
			return new Quaternion(a.x, a.y, a.z, (float)Math.Cos(half));
		}

		/// <summary>The engine's order: z first, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z) { return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward); }
		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }
		internal static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		internal static Quaternion LookRotation(Vector3 forward)
		{
			double yaw = Math.Atan2(forward.x, forward.z), pitch = -Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
			return Euler((float)(pitch / Mathf.Deg2Rad), (float)(yaw / Mathf.Deg2Rad), 0);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion p = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(p.x, p.y, p.z);
		}

		public Vector3 eulerAngles
		{
			get
			{
				double sinX = Math.Max(-1, Math.Min(1, 2 * (w * x - y * z)));
				double ex = Math.Asin(sinX);
				double ey = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3(Wrap((float)(ex / Mathf.Deg2Rad)), Wrap((float)(ey / Mathf.Deg2Rad)), Wrap((float)(ez / Mathf.Deg2Rad)));
			}
		}

		internal static float Wrap(float angle)
		{
			angle %= 360;
			if (angle < 0)
				angle += 360;
			return angle >= 360 ? 0 : angle + 0f;
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01(float value) { return Clamp(value, 0, 1); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Quaternion.Wrap(b - a);
			if (delta > 180)
				delta -= 360;
			return a + delta * Clamp01(t);
		}

		public static float MoveTowards(float current, float target, float maxDelta)
		{
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}

		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color operator *(Color c, float f) { return new Color(c.r * f, c.g * f, c.b * f, c.a * f); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Time
	{
		/// <summary>The frame's length times timeScale, set by the frame.</summary>
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static T Get<T>(string key, T defaultValue) { object v; return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }

		/// <summary>The file the host keeps the prefs in between starts: "type key value", one key a line.</summary>
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		public static void Save()
		{
			File.WriteAllLines(FilePath, values.OrderBy(v => v.Key, StringComparer.Ordinal).Select(v =>
				(v.Value is int ? "int " : v.Value is float ? "float " : "string ") + v.Key + " " + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}

		public static void Load()
		{
			if (!File.Exists(FilePath))
				return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] p = line.Split(new[] { ' ' }, 3);
				values[p[1]] = p[0] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture) : p[0] == "float" ? (object)float.Parse(p[2], CultureInfo.InvariantCulture) : p[2];
			}
		}
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>The host sets keys and touches; they last one frame.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];
		/// <summary>
		/// GetKey is true only in the frame the host set the key, unlike Unity, where it stays true
		/// while the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Application
	{
		public static int loadedLevel;
		internal static int? levelToLoad;
		public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "game-data")).FullName;
		public static bool isEditor { get { return false; } }
		/// <summary>What Quit and OpenURL did, for the host to read.</summary>
		public static bool quitRequested;
		public static string openedURL;
		/// <summary>The current scene ends at the end of the frame, then scene n is built.</summary>
		public static void LoadLevel(int n) { levelToLoad = n; }
		/// <summary>
		/// Quit only sets the flag, which makes the host stop reading input; Unity closes the
		/// player.
		/// </summary>
		public static void Quit() { quitRequested = true; }
		/// <summary>
		/// The address is only recorded for the host; Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) { openedURL = url; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("error: " + message); }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size, unlike Unity, which reports the real screen's pixels.
		/// </summary>
		public static int width = 320, height = 240;
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class Texture : Object { }
	public class Cubemap : Texture { }
	public enum TextureFormat { RGB24 }

	/// <summary>An RGB image; ReadPixels reads the blank (black) screen.</summary>
	public class Texture2D : Texture
	{
		readonly int width, height;
		readonly byte[] pixels;
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; pixels = new byte[width * height * 3]; }
		/// <summary>
		/// The image is cleared to black; Unity copies the given rectangle of the screen.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { Array.Clear(pixels, 0, pixels.Length); }
		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			new StbImageWriteSharp.ImageWriter().WritePng(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetColor(string property, Color color) { colors[property] = color; }
		public void SetTexture(string property, Texture texture) { textures[property] = texture; }
		public Color GetColor(string property) { return colors[property]; }
		public Texture GetTexture(string property) { return textures[property]; }
	}

	public static class RenderSettings
	{
		public static Cubemap customReflection;
	}

	public static class QualitySettings
	{
		/// <summary>
		/// The index is ignored here; Unity switches to that quality level.
		/// </summary>
		public static void SetQualityLevel(int index) { }
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }
	public class Rigidbody2D : Component { }

	public struct JointMotor2D
	{
		public float motorSpeed;
		public float maxMotorTorque;
	}

	/// <summary>Its motor turns the connected body's z angle by motorSpeed degrees a second.</summary>
	public class WheelJoint2D : Behaviour
	{
		public JointMotor2D motor;
		public Rigidbody2D connectedBody;

		/// <summary>
		/// The body is turned directly at motorSpeed and maxMotorTorque is ignored, unlike Unity's
		/// physics joint, which drives the body through torque and its mass.
		/// </summary>
		void FixedUpdate()
		{
			if (connectedBody && motor.motorSpeed != 0)
				connectedBody.transform.Rotate(0, 0, motor.motorSpeed * Time.deltaTime);
		}
	}

	/// <summary>A plain stand-in for the phone's Java bridge: every call is recorded in calls.</summary>
	public class AndroidJavaObject
	{
		public static readonly List<string> calls = new List<string>();
		readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }

		string Record(string method, object[] args)
		{
			string call = className + "." + method + "(" + string.Join(", ", args.Select(a => a is AndroidJavaObject ? ((AndroidJavaObject)a).className : a)) + ")";
			calls.Add(call);
			return call;
		}

		T Result<T>(string name)
		{
			if (typeof(T) == typeof(string))
				return (T)(object)(className + "." + name);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + name) : default(T);
		}

		public void Call(string method, params object[] args) { Record(method, args); }
		/// <summary>
		/// Asked for an AndroidJavaObject, this returns the same object, and any other type gives
		/// its default; the real bridge returns what the Java method returns.
		/// </summary>
		public T Call<T>(string method, params object[] args) { Record(method, args); return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)this : default(T); }
		public T CallStatic<T>(string method, params object[] args) { Record(method, args); return Result<T>(method); }
		public T GetStatic<T>(string field) { return Result<T>(field); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	/// <summary>The host's side of the engine: the scene's objects, scene building, and the frame.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>What builds each scene, by number, for Application.LoadLevel.</summary>
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;
		static bool inFrame, endPhase;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int resumeAt;
		}

		/// <summary>Runs one frame of the given length, then a pending scene load.</summary>
		public static void Frame(float seconds)
		{
			frame++;
			inFrame = true;
			Time.deltaTime = seconds * Time.timeScale;
			foreach (Component c in Live())
				Awake(c);
			foreach (Component c in Live())
				if (Enabled(c) && !c.started)
				{
					c.started = true;
					Call(c, "Start");
				}
			// Each message runs once a frame. Unity runs FixedUpdate on its own fixed step, which
			// may be zero or several times a frame.
			foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" })
				foreach (Component c in Live())
					if (Enabled(c) && c.started && !c.destroyed && c.gameObject.activeInHierarchy)
						Call(c, message);
			endPhase = true;
			// Coroutines that yielded null resume here, after LateUpdate; Unity resumes them after
			// Update and before LateUpdate.
			foreach (Routine r in routines.ToArray())
				if (r.resumeAt <= frame)
					Step(r);
			endPhase = inFrame = false;
			Input.keys.Clear();
			Input.touches = new Touch[0];
			if (Application.levelToLoad.HasValue)
			{
				int level = Application.levelToLoad.Value;
				Application.levelToLoad = null;
				Clear();
				Application.loadedLevel = level;
				scenes[level]();
			}
		}

		/// <summary>Empties the scene and clears prefs, time, input and what the application recorded.</summary>
		public static void Reset()
		{
			Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Input.keys.Clear();
			Input.touches = new Touch[0];
			Application.levelToLoad = null;
			Application.loadedLevel = 0;
			Application.quitRequested = false;
			Application.openedURL = null;
			AudioListener.volume = 1;
			AndroidJavaObject.calls.Clear();
		}

		static void Clear()
		{
			foreach (GameObject go in objects.ToArray())
				Object.Destroy(go);
			routines.Clear();
		}

		static List<Component> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
		}

		static bool Enabled(Component c) { return !(c is Behaviour) || ((Behaviour)c).enabled; }

		static void Awake(Component c)
		{
			if (c.awoken)
				return;
			c.awoken = true;
			Call(c, "Awake");
		}

		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject go in Tree(child.gameObject))
					yield return go;
		}

		internal static void AwakeTree(GameObject root)
		{
			foreach (GameObject go in Tree(root).ToList())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						Awake(c);
		}

		/// <summary>Calls the named method, private ones too, on each component of the object that has it.</summary>
		internal static bool Send(GameObject go, string methodName)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
				received |= Call(c, methodName);
			return received;
		}

		static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m))
				return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return methods[key] = m;
		}

		/// <summary>As in the engine, an exception in a script is logged and the frame goes on.</summary>
		internal static bool Call(Component c, string name)
		{
			MethodInfo m = Find(c.GetType(), name);
			if (m == null)
				return false;
			try
			{
				m.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Step(new Routine { owner = owner, steps = steps });
			return new Coroutine();
		}

		/// <summary>yield null resumes next frame; WaitForEndOfFrame at the end of this one.</summary>
		static void Step(Routine r)
		{
			routines.Remove(r);
			try
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy || !r.steps.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				return;
			}
			r.resumeAt = inFrame && !endPhase && r.steps.Current is WaitForEndOfFrame ? frame : frame + 1;
			routines.Add(r);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}
