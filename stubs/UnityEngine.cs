// Stand-in for the Unity engine: only what src/ calls, and the frame loop the example drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal static List<Object> live = new List<Object>();
		public string name;

		public static Object FindObjectOfType(Type type) {
			return live.FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object {
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			// Unity calls Awake and then OnEnable when a component is added; this stub calls only
			// OnEnable, and gives the component its object's name.
			live.Add(component);
			(component as MonoBehaviour)?.call("OnEnable");
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		static double time;
		internal static List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
		bool started;

		public static void print(object message) {
			Console.WriteLine(message);
		}

		public void Invoke(string methodName, float time) {
			invokes.Add((MonoBehaviour.time + time, this, methodName));
		}

		internal void call(string method) {
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		public static void RunFrame(float deltaTime) {
			foreach (MonoBehaviour behaviour in live.OfType<MonoBehaviour>().ToList()) {
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.call("Start");
				}
				if (live.Contains(behaviour)) {
					behaviour.call("Update");
				}
			}
			time += deltaTime;
			foreach (var due in invokes.Where(i => i.due <= time).ToList()) {
				invokes.Remove(due);
				due.target.call(due.method);
			}
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public static class Mathf {
		public static float Abs(float f) {
			return Math.Abs(f);
		}
	}

	public class Animator : Component {
		public Dictionary<string, object> values = new Dictionary<string, object>();

		public void SetBool(string name, bool value) {
			values[name] = value;
		}

		public void SetFloat(string name, float value) {
			values[name] = value;
		}
	}

	public class CanvasRenderer {
		float alpha;

		public void SetAlpha(float alpha) {
			this.alpha = alpha;
		}

		public float GetAlpha() {
			return alpha;
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Component {
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent {
			Action listeners;

			public void AddListener(Action call) {
				listeners += call;
			}

			public void Invoke() {
				listeners?.Invoke();
			}
		}
	}

	public class Image : Component {
		public float fillAmount;
		public CanvasRenderer canvasRenderer = new CanvasRenderer();

		// At once: the stand-in does not tween.
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) {
			canvasRenderer.SetAlpha(alpha);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static string loadedScene;

		/// <summary>
		/// Unity finishes a LoadScene during the next frame; this stub destroys every object and
		/// drops pending Invoke calls at once.
		/// </summary>
		public static void LoadScene(string sceneName) {
			foreach (MonoBehaviour behaviour in Object.live.OfType<MonoBehaviour>().ToList()) {
				behaviour.call("OnDisable");
				behaviour.call("OnDestroy");
			}
			Object.live.Clear();
			MonoBehaviour.invokes.Clear();
			loadedScene = sceneName;
		}
	}
}
