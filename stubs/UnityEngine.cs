// Stand-in for the Unity engine: only the members that the scripts in src/ and the example start call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	public class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class GameObject {
		List<MonoBehaviour> components = new List<MonoBehaviour>();

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A name that no component has is skipped silently here, whereas Unity's SendMessage by
		/// default logs an error when a message has no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour component in components) {
				MethodInfo method = component.FindMethod(methodName);
				if (method != null) {
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class MonoBehaviour {
		public static void print(object message) {
			Debug.Log(message);
		}

		internal MethodInfo FindMethod(string methodName) {
			return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		/// <summary>
		/// Runs the method on a new thread after the delay; Unity calls it on the main thread in a
		/// later frame.
		/// </summary>
		public void Invoke(string methodName, float time) {
			new Thread(() => {
				Thread.Sleep((int)(time * 1000));
				FindMethod(methodName).Invoke(this, null);
			}).Start();
		}
	}

	public class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public class Application {
		public static string loadedLevelName = "";
	}

	public interface ILocalUser {
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
	}

	public class Social {
		public static ISocialPlatform Active;

		public static ILocalUser localUser {
			get { return Active.localUser; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback) {
			Active.ReportScore(score, board, callback);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ShowAchievementsUI() {
			Active.ShowAchievementsUI();
		}
	}

	public enum TextAnchor { UpperLeft }

	public class RectOffset {
		public int left, right, top, bottom;

		public RectOffset(int left, int right, int top, int bottom) {
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
	}

	public class GUIStyle {
		public TextAnchor alignment;
		public bool wordWrap, stretchHeight, stretchWidth;
		public RectOffset padding;
	}

	public class Texture2D {
	}
}
