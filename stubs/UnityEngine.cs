// Stand-in for the Unity engine: only the members that the scripts, the start and the tests call.
using System.Collections;
using System.Reflection;

namespace UnityEngine {
    public class MonoBehaviour {
        /// <summary>
        /// Runs the coroutine to its end at once and ignores the waits it yields, unlike Unity,
        /// which resumes it on later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) {
            while (routine.MoveNext()) {
            }
        }

        public void SendMessage(string name) {
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public static class Application {
        public static string loadedLevelName = "";

        public static void LoadLevel(string name) {
            loadedLevelName = name;
        }
    }

    public static class PlayerPrefs {
        static Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key) {
            return values.GetValueOrDefault(key, "");
        }

        public static void SetString(string key, string value) {
            values[key] = value;
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.Error.WriteLine(message);
        }
    }

    public class WWWForm {
        public Dictionary<string, string> fields = new Dictionary<string, string>();

        public void AddField(string name, string value) {
            fields[name] = value;
        }
    }

    public class WWW {
        static HttpClient client = new HttpClient();
        public string text;
        public string error;

        /// <summary>
        /// Blocks until the reply arrives, unlike Unity's WWW, which loads in the background.
        /// </summary>
        public WWW(string url, WWWForm form) {
            try {
                HttpResponseMessage answer = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
                text = answer.Content.ReadAsStringAsync().Result;
            } catch (Exception e) {
                error = e.Message;
            }
        }
    }

    public class WaitForSeconds {
        public WaitForSeconds(float seconds) {
        }
    }
}

namespace UnityEngine.UI {
    public class Text {
        public string text = "";
    }

    public class InputField {
        public string text = "";
    }
}
