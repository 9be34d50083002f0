// Stand-in for the Unity engine. Objects start hidden.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class Transform : List<Transform> {
		public GameObject gameObject;
	}

	public class GameObject : Object {
		public Transform transform;
		public bool activeSelf { get; private set; }
		List<Component> components = new();

		public GameObject(string name){
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public GameObject gameObject => this;

		/// <summary>
		/// Start runs inside SetActive(true), once per behaviour; Unity defers it to before the
		/// first Update.
		/// </summary>
		public void SetActive(bool value){
			activeSelf = value;
			foreach(MonoBehaviour behaviour in components.OfType<MonoBehaviour>().Where(b => value && !b.started)){
				behaviour.started = true;
				behaviour.Call("Start");
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class MonoBehaviour : Component {
		static float time;
		static List<(float at, Action run)> pending = new();
		internal bool started;

		internal void Call(string method){
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		public void Invoke(string method, float seconds){
			pending.Add((time + seconds, () => Call(method)));
		}

		// Runs the calls due, in time order.
		public static void Advance(float seconds){
			float end = time + seconds;
			while(pending.Any(p => p.at <= end)){
				var next = pending.MinBy(p => p.at);
				pending.Remove(next);
				time = next.at;
				next.run();
			}
			time = end;
		}
	}

	public class Texture : Object {}

	public class AudioClip : Object {}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip){
			// Nothing plays when volume is 0; Unity still plays the clip, inaudibly.
			if(AudioListener.volume > 0){
				Console.WriteLine("play " + clip.name);
			}
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Application {
		/// <summary>
		/// Only prints the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url){
			Console.WriteLine("open " + url);
		}
	}
}
