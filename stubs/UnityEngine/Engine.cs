// Stand-in for the Unity engine's object model and player loop (UnityEngine), which this machine lacks:
// GameObject, Component, Transform, MonoBehaviour with its messages, Invoke, and PlayerLoop, the stand-in's
// own driver that the start and the tests call to let time pass. Only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		/// <summary>
		/// Does nothing here, unlike Unity, which keeps the object across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		/// <summary>
		/// Takes effect at once here, flag set and component removed, unlike Unity, which destroys
		/// after the current frame's update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component)
				component.gameObject.components.Remove(component);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			PlayerLoop.Objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public static GameObject Find(string name) => PlayerLoop.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (activeInHierarchy && component is MonoBehaviour behaviour)
				behaviour.Wake();
			return component;
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Propagate(value);
		}

		// Awake (first time) and OnEnable, or OnDisable, for this object and its active children; an object
		// that a message deactivated is left there.
		private void Propagate(bool on)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				if (on)
					behaviour.Wake();
				else if (behaviour.awoken)
					behaviour.Send("OnDisable");
				if (activeInHierarchy != on)
					return;
			}
			foreach (Transform child in transform)
				if (child.gameObject.active)
					child.gameObject.Propagate(on);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				behaviour.Send(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>
		/// Includes inactive children here, unlike Unity's parameterless GetComponentsInChildren,
		/// which skips inactive objects.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		private static void Collect<T>(Transform transform, List<T> found)
		{
			found.AddRange(transform.gameObject.components.OfType<T>());
			foreach (Transform child in transform)
				Collect(child, found);
		}
	}

	public class Transform : Component, IEnumerable
	{
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get => parentTransform;
			// Keeps localPosition unchanged here, unlike Unity, where setting parent keeps the
			// world position.
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			// Adds parent positions only here, ignoring the rotation and scale that Unity applies.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Transform FindChild(string path)
		{
			Transform found = this;
			foreach (string name in path.Split('/'))
				found = found?.children.FirstOrDefault(child => child.name == name);
			return found;
		}

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<(string method, double due, float rate)> invokes = new List<(string, double, float)>();

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, PlayerLoop.now + time, repeatRate));

		// Messages are found by name, private ones included, as the engine finds them.
		internal void Send(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Send("Awake");
			}
			if (enabled && gameObject.activeInHierarchy)
				Send("OnEnable");
		}
	}

	public static class PlayerLoop
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static double now;

		// Frames of 1/30 s: Start before a behaviour's first Update, Update for active ones, then due invokes.
		public static void Run(float seconds)
		{
			for (int frame = (int)Math.Ceiling(seconds * 30f - 0.001f); frame > 0; frame--)
			{
				now += Time.deltaTime;
				Time.realtimeSinceStartup = (float)now;
				MonoBehaviour[] behaviours = Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
				foreach (MonoBehaviour behaviour in behaviours)
				{
					if (!behaviour || !behaviour.enabled || !behaviour.gameObject.activeInHierarchy)
						continue;
					if (!behaviour.started)
					{
						behaviour.started = true;
						behaviour.Send("Start");
					}
					behaviour.Send("Update");
				}
				foreach (MonoBehaviour behaviour in behaviours)
					foreach (var invoke in behaviour.invokes.Where(i => i.due <= now).ToArray())
					{
						behaviour.invokes.Remove(invoke);
						if (invoke.rate > 0f)
							behaviour.invokes.Add((invoke.method, invoke.due + invoke.rate, invoke.rate));
						behaviour.Send(invoke.method);
					}
			}
		}
	}

	public static class Time
	{
		public static float realtimeSinceStartup;
		/// <summary>
		/// Fixed at one 30th of a second here; in Unity it is the real length of the last frame.
		/// </summary>
		public static float deltaTime => 1f / 30f;
	}
}
