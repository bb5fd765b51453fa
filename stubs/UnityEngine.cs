// Stand-in for the Unity engine: a scene stepped by hand, sphere colliders, and no sound, picture or particle.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 zero => new(0, 0, 0);
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 forward => new(0, 0, 1);
	public float magnitude => MathF.Sqrt(Dot(this, this));
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public static Vector3 Cross(Vector3 a, Vector3 b) => new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	public static Vector3 operator /(Vector3 v, float f) => new(v.x / f, v.y / f, v.z / f);
	public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public record struct Quaternion(float x, float y, float z, float w)
{
	public static Vector3 operator *(Quaternion q, Vector3 v)
	{
		var axis = new Vector3(q.x, q.y, q.z);
		var t = Vector3.Cross(axis, v) * 2;
		return v + t * q.w + Vector3.Cross(axis, t);
	}

	public static Quaternion FromToRotation(Vector3 from, Vector3 to)
	{
		var axis = Vector3.Cross(from, to);
		float w = from.magnitude * to.magnitude + Vector3.Dot(from, to);
		if (w <= 1e-6f * from.magnitude * to.magnitude)
		{
			// Opposite directions: half a turn about an axis at right angles to them.
			axis = Math.Abs(from.x) > Math.Abs(from.z) ? new Vector3(-from.y, from.x, 0) : new Vector3(0, -from.z, from.y);
			w = 0;
		}
		float length = MathF.Sqrt(Vector3.Dot(axis, axis) + w * w);
		return new(axis.x / length, axis.y / length, axis.z / length, w / length);
	}
}

public record struct Ray(Vector3 origin, Vector3 direction);
public record struct RaycastHit(Vector3 point, Vector3 normal, float distance);

public record struct Color(float r, float g, float b, float a) { public static Color yellow => new(1, 1, 0, 1); }

public struct Material { public Color color; }
public enum PlayMode { StopAll }

public static class Mathf { public const float Infinity = float.PositiveInfinity; public static float Min(float a, float b) => Math.Min(a, b); }

public static class Time { public static float time, deltaTime; }

public static class Input
{
	public static readonly Dictionary<string, float> axes = new();
	public static readonly HashSet<string> pressed = new();
	public static float GetAxis(string name) => axes.GetValueOrDefault(name);
	public static bool GetButtonDown(string name) => pressed.Contains(name);
}

public static class Physics
{
	public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
	{
		hit = default;
		bool found = false;
		foreach (var collider in GameObject.All<Collider>())
			if (collider.Raycast(ray, out var nearer, maxDistance))
				(hit, maxDistance, found) = (nearer, nearer.distance, true);
		return found;
	}
}

public class Object
{
	/// <summary>
	/// Only null counts as false here, while in Unity a destroyed object also tests false.
	/// </summary>
	public static implicit operator bool(Object obj) => obj != null;

	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		var copy = new GameObject(original.name);
		copy.components.Clear();
		original.components.ForEach(component => copy.Add((Component)component.MemberwiseClone()));
		(copy.transform.position, copy.transform.rotation, copy.transform.children) = (position, rotation, new());
		foreach (var child in original.transform.children)
			Instantiate(child.gameObject, position, rotation).transform.parent = copy.transform;
		return copy;
	}

	/// <summary>
	/// Removes the object and its children from the scene at once, unlike Unity, which destroys
	/// them after the current frame's updates.
	/// </summary>
	public static void Destroy(GameObject obj)
	{
		GameObject.scene.Remove(obj);
		obj.transform.children.ForEach(child => Destroy(child.gameObject));
	}
}

public class GameObject : Object
{
	public static readonly List<GameObject> scene = new();
	public string name;
	internal List<Component> components = new();

	public GameObject(string name, params Type[] types)
	{
		this.name = name;
		scene.Add(this);
		foreach (var type in types.Prepend(typeof(Transform)))
			Add((Component)Activator.CreateInstance(type));
	}

	internal void Add(Component component)
	{
		component.gameObject = this;
		components.Add(component);
	}

	public Transform transform => GetComponent<Transform>();
	public Light light => GetComponent<Light>();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject Find(string name) => scene.Find(g => g.name == name);
	internal static IEnumerable<T> All<T>() => scene.SelectMany(g => g.components.OfType<T>());
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public Renderer renderer => GetComponent<Renderer>();
	public AudioSource audio => GetComponent<AudioSource>();
	public Animation animation => GetComponent<Animation>();
}

public class Transform : Component
{
	public Vector3 position;
	public Quaternion rotation = new(0, 0, 0, 1);
	internal List<Transform> children = new();
	Transform parentTransform;
	public Vector3 forward => rotation * Vector3.forward;

	public Transform parent
	{
		get => parentTransform;
		// Only adds this to the new parent's children: unlike Unity, the old parent keeps it, null
		// throws, and position is not adjusted to keep the world position.
		set
		{
			parentTransform = value;
			value.children.Add(this);
		}
	}
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour
{
	static readonly HashSet<MonoBehaviour> started = new();

	/// <summary>
	/// Awake and Start both run in the frame of a script's first Update, while Unity runs Awake
	/// when the object is created; Update also runs on scripts whose enabled is false, which Unity
	/// skips.
	/// </summary>
	public static void Step(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		foreach (var script in GameObject.All<MonoBehaviour>().ToList())
		{
			if (started.Add(script))
			{
				Call(script, "Awake");
				Call(script, "Start");
			}
			Call(script, "Update");
		}
		Input.pressed.Clear();
	}

	static void Call(MonoBehaviour script, string method) =>
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
}

public class Camera : Behaviour
{
	/// <summary>
	/// Gives the first camera found, unlike Unity, which looks for the camera tagged MainCamera.
	/// </summary>
	public static Camera main => GameObject.All<Camera>().FirstOrDefault();
}

public class Collider : Component
{
	public float radius = 0.5f;

	public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
	{
		var offset = ray.origin - transform.position;
		float along = Vector3.Dot(offset, ray.direction);
		// NaN when the ray misses: then the check below fails.
		float distance = -along - MathF.Sqrt(along * along - Vector3.Dot(offset, offset) + radius * radius);
		var point = ray.origin + ray.direction * distance;
		hit = new(point, (point - transform.position) / radius, distance);
		return distance >= 0 && distance <= maxDistance;
	}
}

public class Renderer : Component { public Material material; }
public class AudioSource : Behaviour { public void Play() { } }
public class Light : Behaviour { }

public class Animation : Behaviour { public void Play(string name) { } public void Play(string name, PlayMode mode) { } }
public class ParticleEmitter : Component { public bool emit; public void Emit() { } }

public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
