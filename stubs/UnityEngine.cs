/*
 * Stand-in for the Unity engine: not Unity, and not rebuilt. It holds only the members of
 * UnityEngine, UnityEngine.UI and UnityEngine.SceneManagement that the scripts in src/ call, and
 * the small part of the engine that runs them (Engine): frames, messages, Invoke, scenes, GUI
 * taps, touches, keys and triggers. Physics and drawing are not rebuilt; it prints what a player
 * would see or hear, one line an event, led by the game time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x, -a.y); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x + 0f, y + 0f);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
	}

	public struct Color
	{
		public static Color clear { get { return new Color(); } }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public class Texture2D
	{
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// Position is a plain field. Unlike Unity, moving a parent here does not move its
		/// children, and parent is a field without Unity's checks.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
	}

	public class Collider2D : Component
	{
	}

	public class Rigidbody2D : Component
	{
		// Physics is not rebuilt: the force is printed, and the ball does not move.
		public void AddForce(Vector2 force)
		{
			Engine.Print("force " + force + " on " + gameObject.name);
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal Engine.Scene scene;
		internal bool destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			components.Add(transform);
			Engine.Born(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active != value)
			{
				active = value;
				Engine.Print((value ? "shown " : "hidden ") + name);
			}
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Added(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}

		public static GameObject Find(string name)
		{
			return Engine.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time);
		}

		public static GameObject Instantiate(GameObject original)
		{
			return Instantiate(original, original.transform.position, original.transform.rotation);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			// The clone holds only a Transform with the original's name, tag, position and
			// rotation, and it is always active. Unity instead copies every component, every child
			// and the active state.
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Print("spawned " + copy.name);
			return copy;
		}

		public static void Destroy(GameObject obj)
		{
			Engine.Destroy(obj);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720, where Unity gives the size of the current screen or window, so GUI
		/// rects built from Screen land in the same place on every run.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Time
	{
		internal static float scale = 1f;

		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.time; } }

		public static float timeScale
		{
			get { return scale; }
			set
			{
				if (scale != value)
				{
					Engine.Print("timeScale " + value.ToString(CultureInfo.InvariantCulture));
				}
				scale = value;
			}
		}
	}

	public static class Input
	{
		public static int touchCount { get { return Engine.touch == null ? 0 : 1; } }

		/// <summary>
		/// The index is ignored and the one stored touch is returned. With no touch, this throws
		/// InvalidOperationException from Nullable.Value, where Unity throws ArgumentException for
		/// an index out of range.
		/// </summary>
		public static Touch GetTouch(int index)
		{
			return Engine.touch.Value;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return Engine.keyUp == key;
		}
	}

	public static class GUI
	{
		public static Color backgroundColor;

		public static bool Button(Rect position, string text) { return Engine.Press(position); }
		public static bool Button(Rect position, Texture2D image) { return Engine.Press(position); }
		/// <summary>
		/// Each button here only checks this frame's tap against the rect and ignores the text or
		/// image. Unity's RepeatButton answers true on every frame the button is held down; this
		/// one answers true only in the frame of a tap.
		/// </summary>
		public static bool RepeatButton(Rect position, Texture2D image) { return Engine.Press(position); }
	}

	public static class Application
	{
		public static NetworkReachability internetReachability
		{
			get { return Engine.online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		public static void Quit()
		{
			if (!Engine.quit)
			{
				Engine.quit = true;
				Engine.Print("quit");
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log:" + message);
		}
	}

	// Kept in PlayerPrefs.txt (key=value, a line each) in the working directory, so that a saved
	// game lasts to the next run as on a phone.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, string>();
				if (File.Exists(Engine.prefsFile))
				{
					foreach (string line in File.ReadAllLines(Engine.prefsFile))
					{
						int mark = line.IndexOf('=');
						if (mark > 0)
						{
							values[line.Substring(0, mark)] = line.Substring(mark + 1);
						}
					}
				}
			}
			return values;
		}

		internal static void Forget()
		{
			values = null;
		}

		static void Set(string key, string value)
		{
			Values()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(Engine.prefsFile, lines);
		}

		public static int GetInt(string key)
		{
			int value;
			Values().TryGetValue(key, out string text);
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static float GetFloat(string key)
		{
			float value;
			Values().TryGetValue(key, out string text);
			return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0f;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}
	}

	// The part of the engine that runs the scripts, for the start to drive: scenes registered by
	// build index, frames of 0.02 s unless set otherwise, fixed steps of 0.02 s, messages found by
	// name, Invoke, Destroy and one-frame input.
	public static class Engine
	{
		public static float FrameTime = 0.02f;
		const float FixedStep = 0.02f;

		public static TextWriter output = Console.Out;
		internal static string prefsFile = "PlayerPrefs.txt";
		public static bool online = true;
		public static bool quit;
		static double clock;
		static double fixedDue;
		internal static double time;
		internal static Touch? touch;
		internal static KeyCode? keyUp;
		static Vector2? tap;
		static bool tapTaken;

		internal class Scene
		{
			public string name;
			public readonly List<GameObject> objects = new List<GameObject>();
		}

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		static readonly Dictionary<int, KeyValuePair<string, Action>> registered = new Dictionary<int, KeyValuePair<string, Action>>();
		static readonly List<KeyValuePair<int, bool>> pendingLoads = new List<KeyValuePair<int, bool>>();
		static readonly List<Scene> loaded = new List<Scene>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<GameObject> pendingDestroys = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static Scene building;

		// Forgets every scene, object and setting, and reads the saved game from another file.
		public static void Reset(string prefs)
		{
			registered.Clear();
			pendingLoads.Clear();
			loaded.Clear();
			behaviours.Clear();
			invocations.Clear();
			pendingDestroys.Clear();
			prefsFile = prefs;
			PlayerPrefs.Forget();
			online = true;
			quit = false;
			FrameTime = 0.02f;
			clock = 0;
			fixedDue = 0;
			time = 0;
			touch = null;
			keyUp = null;
			tap = null;
			Time.scale = 1f;
		}

		public static void Register(int index, string name, Action build)
		{
			registered[index] = new KeyValuePair<string, Action>(name, build);
		}

		public static void Tap(Vector2 point)
		{
			tap = point;
			tapTaken = false;
		}

		public static void SetTouch(TouchPhase phase, Vector2 position)
		{
			touch = new Touch { phase = phase, position = position };
		}

		public static void KeyUp(KeyCode key)
		{
			keyUp = key;
		}

		public static bool IsLoaded(string name)
		{
			return loaded.Exists(s => s.name == name);
		}

		// The first object of the loaded scenes that matches, shown or hidden.
		public static GameObject Find(Predicate<GameObject> match)
		{
			foreach (Scene scene in loaded)
			{
				GameObject found = scene.objects.Find(match);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		// Sends a message, such as OnTriggerEnter2D, to the scripts of an object.
		public static void Send(GameObject target, string message, object argument)
		{
			foreach (Component component in target.components.ToArray())
			{
				if (component is MonoBehaviour behaviour && Alive(behaviour))
				{
					Message(behaviour, message, argument);
				}
			}
		}

		public static void Frame()
		{
			clock += FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;

			LoadPending();

			MonoBehaviour[] now = behaviours.ToArray();
			foreach (MonoBehaviour behaviour in now)
			{
				// Unity calls Awake inside AddComponent on an active object. Here Awake waits for
				// the start of the next Frame, so code that runs right after AddComponent comes
				// before Awake.
				if (!behaviour.awake && Alive(behaviour))
				{
					behaviour.awake = true;
					Message(behaviour, "Awake");
				}
			}
			foreach (MonoBehaviour behaviour in now)
			{
				if (behaviour.awake && !behaviour.started && Alive(behaviour))
				{
					behaviour.started = true;
					Message(behaviour, "Start");
				}
			}

			// Fixed steps keep pace with the game time, so a frame holds none, one or several of them;
			// none passes while the game stands still.
			float frameDelta = Time.deltaTime;
			Time.deltaTime = FixedStep;
			for (fixedDue += frameDelta; fixedDue >= FixedStep - 1e-6; fixedDue -= FixedStep)
			{
				CallStarted("FixedUpdate");
			}
			Time.deltaTime = frameDelta;
			CallStarted("Update");
			// Unity calls OnGUI once for each GUI event, so it runs several times a frame. Here it
			// runs once a frame, which is the only call in which a GUI.Button can see the tap.
			CallStarted("OnGUI");

			Invocation next;
			while ((next = NextDue()) != null)
			{
				invocations.Remove(next);
				Message(next.target, next.method);
			}

			foreach (GameObject obj in pendingDestroys.ToArray())
			{
				if (!obj.destroyed)
				{
					Print("destroyed " + obj.name);
					DestroyNow(obj);
				}
			}
			pendingDestroys.Clear();
			behaviours.RemoveAll(b => b.gameObject.destroyed);
			invocations.RemoveAll(i => i.target.gameObject.destroyed);

			if (tap != null && !tapTaken)
			{
				Print("tap " + tap.Value + " hit no button");
			}
			tap = null;
			touch = null;
			keyUp = null;
		}

		internal static void Print(string line)
		{
			output.WriteLine(clock.ToString("0.00", CultureInfo.InvariantCulture).PadLeft(7) + "  " + line);
		}

		internal static void Born(GameObject obj)
		{
			obj.scene = building ?? (loaded.Count > 0 ? loaded[0] : null);
			if (obj.scene != null)
			{
				obj.scene.objects.Add(obj);
			}
		}

		internal static void Added(Component component)
		{
			if (component is MonoBehaviour behaviour)
			{
				behaviours.Add(behaviour);
			}
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay)
		{
			invocations.Add(new Invocation { target = target, method = method, due = time + delay });
		}

		internal static void Destroy(GameObject obj)
		{
			pendingDestroys.Add(obj);
		}

		// The first button drawn over the tapped point takes the tap.
		internal static bool Press(Rect position)
		{
			if (tap != null && !tapTaken && position.Contains(tap.Value))
			{
				tapTaken = true;
				return true;
			}
			return false;
		}

		internal static void Load(int index, bool additive)
		{
			pendingLoads.Add(new KeyValuePair<int, bool>(index, additive));
		}

		internal static bool Unload(string name)
		{
			Scene scene = loaded.Find(s => s.name == name);
			if (scene == null)
			{
				return false;
			}
			foreach (GameObject obj in scene.objects)
			{
				obj.destroyed = true;
			}
			loaded.Remove(scene);
			Print("scene unloaded " + name);
			return true;
		}

		static void LoadPending()
		{
			KeyValuePair<int, bool>[] loads = pendingLoads.ToArray();
			pendingLoads.Clear();
			foreach (KeyValuePair<int, bool> load in loads)
			{
				if (!load.Value)
				{
					while (loaded.Count > 0)
					{
						Unload(loaded[0].name);
					}
				}
				KeyValuePair<string, Action> entry = registered[load.Key];
				building = new Scene { name = entry.Key };
				loaded.Add(building);
				Print("scene loaded " + load.Key + " " + entry.Key);
				entry.Value();
				building = null;
			}
		}

		static bool Alive(MonoBehaviour behaviour)
		{
			return !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		static void CallStarted(string message)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.started && Alive(behaviour))
				{
					Message(behaviour, message);
				}
			}
		}

		// Invokes count game time, so they stand still while timeScale is 0; the earliest runs first.
		static Invocation NextDue()
		{
			Invocation next = null;
			foreach (Invocation invocation in invocations)
			{
				if (!invocation.target.gameObject.destroyed && invocation.due <= time + 0.0001 && (next == null || invocation.due < next.due))
				{
					next = invocation;
				}
			}
			return next;
		}

		static void DestroyNow(GameObject obj)
		{
			obj.destroyed = true;
			if (obj.scene == null)
			{
				return;
			}
			obj.scene.objects.Remove(obj);
			foreach (GameObject child in obj.scene.objects.ToArray())
			{
				if (child.transform.parent == obj.transform)
				{
					DestroyNow(child);
				}
			}
		}

		static void Message(object target, string name, params object[] arguments)
		{
			(Type, string) key = (target.GetType(), name);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method != null)
			{
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : arguments, null);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string value;

		public string text
		{
			get { return value; }
			set
			{
				if (this.value != value)
				{
					Engine.Print(gameObject.name + " shows " + value);
				}
				this.value = value;
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.Load(sceneBuildIndex, false);
		}

		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
		{
			Engine.Load(sceneBuildIndex, mode == LoadSceneMode.Additive);
		}

		// Destroys the scene's objects at once; a scene that is not loaded is left alone.
		public static bool UnloadScene(string sceneName)
		{
			return Engine.Unload(sceneName);
		}
	}
}
