// Stand-in for the Unity engine: only the UnityEngine members that the scripts in src/ use,
// plus the engine's own part (AddComponent creates a script, SendMessage calls Start or OnClick).
// It renders nothing and runs no frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public Transform transform { get; } = new Transform();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        // Calls the named method, private ones too, with no arguments, on each component.
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour component in components) {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                try {
                    method?.Invoke(component, null);
                } catch (TargetInvocationException e) {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }

    public class Transform
    {
        public Vector3 localPosition { get; set; }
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

    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    // Keeps its keys in a plain text file in the working directory, one "key<TAB>value" a line,
    // so that they survive from one run to the next as they do on a device.
    public static class PlayerPrefs
    {
        const string FilePath = "playerprefs.txt";

        public static bool HasKey(string key)
        {
            return Load().ContainsKey(key);
        }

        public static string GetString(string key)
        {
            return Load().TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Load();
            prefs[key] = value;
            Save(prefs);
        }

        public static void DeleteKey(string key)
        {
            Dictionary<string, string> prefs = Load();
            prefs.Remove(key);
            Save(prefs);
        }

        static Dictionary<string, string> Load()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            if (File.Exists(FilePath)) {
                foreach (string line in File.ReadAllLines(FilePath)) {
                    string[] pair = line.Split('\t', 2);
                    prefs[pair[0]] = pair.Length > 1 ? pair[1] : "";
                }
            }
            return prefs;
        }

        static void Save(Dictionary<string, string> prefs)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in prefs) {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }
    }
}
