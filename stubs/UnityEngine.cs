// Stand-in for the Unity engine: its driver sets Input and GUI.clicked, makes objects Touch and runs each Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public struct Rect { public Rect(float x, float y, float width, float height) { } }

public class Texture { }
public class Texture2D : Texture { }
public class Material { public Texture mainTexture; }
public class Renderer { public Material material = new(); }
public class Rigidbody { public Vector3 velocity; }
public class Transform { public Vector3 position, eulerAngles; }

public class Collision { public GameObject gameObject; public Rigidbody rigidbody => gameObject.rigidbody; }

public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }

public class GameObject
{
	public static List<GameObject> all = new();
	public string name, tag = "Untagged";
	public Transform transform = new();
	public Rigidbody rigidbody = new();
	public Renderer renderer = new();
	List<MonoBehaviour> components = new();
	Dictionary<IEnumerator, float> waiting = new();
	bool started;

	public GameObject(string name) { this.name = name; all.Add(this); }

	public T AddComponent<T>() where T : MonoBehaviour, new() { var c = new T { gameObject = this }; components.Add(c); return c; }

	public void SendMessage(string methodName, params object[] args)
	{
		foreach (var c in components)
			if (all.Contains(this))
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args);
	}

	internal void Resume(IEnumerator routine)
	{
		waiting.Remove(routine);
		if (routine.MoveNext())
			waiting[routine] = Time.time + ((WaitForSeconds)routine.Current).seconds;
	}

	public static void Touch(GameObject a, GameObject b)
	{
		a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
		b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
	}

	public static void Frame(float deltaTime)
	{
		Time.time += Time.deltaTime = deltaTime;
		foreach (var o in all.ToArray())
			if (!o.started) { o.started = true; o.SendMessage("Start"); }
		foreach (var o in all.ToArray())
			o.SendMessage("Update");
		foreach (var o in all.ToArray())
			foreach (var w in new Dictionary<IEnumerator, float>(o.waiting))
				if (w.Value <= Time.time) o.Resume(w.Key);
		foreach (var o in all.ToArray())
			o.SendMessage("OnGUI");
		Input.axes.Clear();
		Input.buttonsDown.Clear();
		GUI.clicked = null;
	}
}

public class MonoBehaviour
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody rigidbody => gameObject.rigidbody;
	public Renderer renderer => gameObject.renderer;
	public void StartCoroutine(IEnumerator routine) => gameObject.Resume(routine);
	/// <summary>
	/// The object leaves the list at once, unlike Unity, which destroys it after the current
	/// frame's updates.
	/// </summary>
	public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);
}

public static class Time { public static float time, deltaTime; }
public static class Screen { public const int width = 800, height = 600; }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Input
{
	public static Dictionary<string, float> axes = new();
	public static HashSet<string> buttonsDown = new();
	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
}

public static class GUI
{
	public static string clicked;
	public static void Label(Rect position, string text) => Console.WriteLine(text);
	public static void Label(Rect position, Texture image) { }
	public static void Box(Rect position, string text) => Console.WriteLine(text);
	public static bool Button(Rect position, string text) { Console.WriteLine($"[{text}]"); return text == clicked; }
}

public static class Application
{
	public static int loadedLevel;
	public static void LoadLevel(int index)
	{
		GameObject.all.Clear();
		loadedLevel = index;
		Console.WriteLine($"Level {index} loaded");
	}
}
}
