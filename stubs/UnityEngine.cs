// Stand-in for the Unity engine: draws nothing, loads no scenes; no time passes, so Invoke and coroutines run at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text;

namespace UnityEngine;

public class GameObject
{
	public static List<GameObject> live = new ();
	public string name;
	public bool kept;
	public Transform transform;
	public GUITexture guiTexture;
	List<MonoBehaviour> parts = new ();

	public GameObject (string name)
	{
		this.name = name;
		transform = new () { gameObject = this };
		live.Add (this);
	}

	public static GameObject Find (string name) => live.Find (g => g.name == name);

	public T AddComponent<T> () where T : MonoBehaviour, new()
	{
		var c = new T { gameObject = this };
		parts.Add (c);
		c.Call ("Awake");
		return c;
	}

	public static void PlayFrame ()
	{
		foreach (var g in live.ToArray ())
			foreach (var c in g.parts)
				if (live.Contains (g)) {
					if (!c.started) {
						c.started = true;
						if (c.Call ("Start") is IEnumerator e)
							c.StartCoroutine (e);
					}
					c.Call ("Update");
				}
	}
}

public class Component
{
	public GameObject gameObject;
	public GUITexture guiTexture => gameObject.guiTexture;
}

public class Transform : Component, IEnumerable
{
	public Vector3 position;
	public List<Transform> children = new ();
	public IEnumerator GetEnumerator () => children.GetEnumerator ();
}

public class MonoBehaviour : Component
{
	internal bool started;
	/// <summary>
	/// Finds only non-public methods, so a public Awake, Start or Update is never called, unlike
	/// Unity, which calls them at any access.
	/// </summary>
	internal object Call (string method) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (this, null);
	public void Invoke (string method, float time) => Call (method);
	public void StartCoroutine (IEnumerator routine) { while (routine.MoveNext ()) ; }
	public static void print (object message) => Debug.Log (message);
	public static void DontDestroyOnLoad (GameObject target) => target.kept = true;
}

public class GUITexture
{
	public Rect pixelInset;
	public Texture texture;
	public bool HitTest (Vector3 p) => p.x >= pixelInset.x && p.x < pixelInset.x + pixelInset.width && p.y >= pixelInset.y && p.y < pixelInset.y + pixelInset.height;
}

public class GUIText { }
public record Texture (byte[] data);
public class WaitForSeconds (float seconds);
public class SerializeField : Attribute { }
public record struct Rect (float x, float y, float width, float height);
public record struct Vector3 (float x, float y, float z);
public enum NetworkReachability { ReachableViaLocalAreaNetwork, NotReachable }
public static class Screen { public static int width = 1280, height = 720; }
public static class Debug { public static void Log (object message) => Console.WriteLine (message); }

public static class Input
{
	public static bool pressed;
	public static Vector3 mousePosition;
	/// <summary>
	/// Ignores the button number, unlike Unity, which checks that button and is true only on the
	/// frame it goes down.
	/// </summary>
	public static bool GetMouseButtonDown (int button) => pressed;
}

public static class PlayerPrefs
{
	public static Dictionary<string, object> values = new ();
	public static int GetInt (string key) => (int)values.GetValueOrDefault (key, 0);
	public static string GetString (string key) => (string)values.GetValueOrDefault (key, "");
	public static void SetString (string key, string value) => values[key] = value;
}

public static class Application
{
	public static NetworkReachability internetReachability;
	public static void OpenURL (string url) => Debug.Log ("Opening " + url);
	public static float GetStreamProgressForLevel (string name) => 1;

	public static void LoadLevel (string name)
	{
		Debug.Log ("Loading level " + name);
		GameObject.live.RemoveAll (g => !g.kept);
	}
}

public class WWW
{
	public string text, error;
	byte[] data;
	public Texture texture => new (data);

	/// <summary>
	/// Downloads synchronously, unlike Unity's WWW, which loads in the background; any failure sets
	/// error to the innermost exception message.
	/// </summary>
	public WWW (string url)
	{
		try {
			data = new WebClient ().DownloadData (url);
			text = Encoding.UTF8.GetString (data);
		} catch (Exception e) {
			error = e.GetBaseException ().Message;
		}
	}
}
