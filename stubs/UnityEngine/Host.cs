// Stand-in for UnityEngine: the host's part around the scripts, the scene and its frame loop, with
// input, physics, GUI, logs, resources and saved preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        // Empties the scene, input and GUI, as loading a new scene does
        public static void Clear()
        {
            objects.Clear();
            Input.axes.Clear();
            Array.Clear(Input.mouseButtons);
            Physics.obstacles.Clear();
            GUI.drawn.Clear();
            EventSystem.current = null;
        }

        // One frame over the behaviours of active objects: Start once before the first Update,
        // then Update, LateUpdate and a GUI pass
        public static void Frame()
        {
            List<MonoBehaviour> actifs = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in actifs.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in actifs) Call(b, "Update");
            foreach (MonoBehaviour b in actifs) Call(b, "LateUpdate");
            GUI.drawn.Clear();
            foreach (MonoBehaviour b in actifs) Call(b, "OnGUI");
        }

        // Calls a method without parameters by its name, private ones included
        internal static void Call(object target, string methodName) =>
            target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public static class Input
    {
        // Set by the host for a frame: axes by name, and mouse buttons 0 left, 1 right, 2 middle
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly bool[] mouseButtons = new bool[3];

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
        public static bool GetMouseButton(int button) => mouseButtons[button];
    }

    public struct RaycastHit
    {
        public float distance;
    }

    public static class Physics
    {
        // Set by the host: the boxes that stand for colliders
        public static readonly List<Bounds> obstacles = new List<Bounds>();

        // The nearest box that the segment enters, by the slab method; as in Unity, none that holds its start
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            float[] s = Axes(start), d = Axes(end - start);
            foreach (Bounds b in obstacles)
            {
                float[] c = Axes(b.center), e = Axes(b.extents);
                float entree = 0, sortie = 1;
                for (int i = 0; i < 3; i++)
                {
                    float t1 = (c[i] - e[i] - s[i]) / d[i], t2 = (c[i] + e[i] - s[i]) / d[i];
                    entree = Math.Max(entree, Math.Min(t1, t2));
                    sortie = Math.Min(sortie, Math.Max(t1, t2));
                }
                if (entree > 0 && entree <= sortie) hitInfo.distance = Math.Min(hitInfo.distance, entree * (end - start).magnitude);
            }
            return hitInfo.distance < float.MaxValue;
        }

        static float[] Axes(Vector3 v) => new[] { v.x, v.y, v.z };
    }

    public static class GUI
    {
        // What the last GUI pass drew, in order
        public static readonly List<(string name, Rect rect, string text)> drawn = new List<(string name, Rect rect, string text)>();
        static string nextName = "";

        public static void SetNextControlName(string name) => nextName = name;

        public static string TextField(Rect position, string text)
        {
            drawn.Add((nextName, position, text));
            nextName = "";
            return text;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class Resources
    {
        // A text file under the Resources folder beside the build, named by its path without extension
        public static Object Load(string path)
        {
            string dossier = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string fichier = Directory.Exists(dossier) ? Directory.GetFiles(dossier, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            return fichier == null ? null : new TextAsset(File.ReadAllText(fichier));
        }
    }

    public static class PlayerPrefs
    {
        // One file a program in the user's data folder, so that a value lasts from one run to the next
        static readonly string fichier = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "unity-playerprefs", AppDomain.CurrentDomain.FriendlyName + ".txt");
        static Dictionary<string, string> valeurs;

        static Dictionary<string, string> Valeurs => valeurs ??= File.Exists(fichier)
            ? File.ReadAllLines(fichier).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static bool HasKey(string key) => Valeurs.ContainsKey(key);
        public static string GetString(string key) => Valeurs.TryGetValue(key, out string v) ? v : "";
        public static void SetString(string key, string value) => Valeurs[key] = value;
        public static void DeleteKey(string key) => Valeurs.Remove(key);

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fichier));
            File.WriteAllLines(fichier, Valeurs.Select(p => p.Key + "\t" + p.Value));
        }
    }
}
