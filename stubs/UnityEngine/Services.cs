// Stand-in for Unity's time, input, log, scene loading, preferences and Game Center sign-in
// (UnityEngine): loads and store pages are printed; no user is ever signed in here.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.step * timeScale; } }
		public static float realtimeSinceStartup { get { return Engine.frames * Engine.step; } }
	}

	// What the example's key and axis commands set; a key holds for one frame.
	public static class Input {
		public static HashSet<string> keys = new HashSet<string> ();
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetKey (string name) { return keys.Contains (name); }
		public static bool GetKeyDown (string name) { return keys.Contains (name); }

		public static float GetAxis (string axisName) {
			float value;
			axes.TryGetValue (axisName, out value);
			return value;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Application {
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
		public static void LoadLevel (string name) { SceneManagement.SceneManager.LoadScene (name); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> prefs = new Dictionary<string, string> ();

		public static string GetString (string key) { return prefs.ContainsKey (key) ? prefs[key] : ""; }
		public static void SetString (string key, string value) { prefs[key] = value; }
	}

	public static class Social {
		public static LocalUser localUser = new LocalUser ();

		public static void ShowLeaderboardUI () { Console.WriteLine ("Social.ShowLeaderboardUI"); }
	}

	public class LocalUser {
		public bool authenticated { get { return false; } }
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) { Console.WriteLine ("LoadScene " + sceneName); }
	}
}

// Named by two scripts' usings; they call nothing in it.
namespace UnityEngine.SocialPlatforms.GameCenter {
	public class GameCenterPlatform {
	}
}
