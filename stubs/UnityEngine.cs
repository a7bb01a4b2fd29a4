// A plain stand-in for the Unity engine and Unity UI: no rendering and no frame loop, only what the
// scripts call. PlayerPrefs keeps its values in PlayerPrefs.txt in the working folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class MonoBehaviour
    {
        /// <summary>
        /// Each component here gets its own GameObject, unlike Unity, where components on one
        /// object share it.
        /// </summary>
        public GameObject gameObject { get; } = new GameObject();
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public class Transform
    {
        /// <summary>
        /// This is a field, unlike Unity's property, so position.y can be assigned in place.
        /// </summary>
        public Vector3 position;
    }

    public static class PlayerPrefs
    {
        private const string file = "PlayerPrefs.txt";

        private static Dictionary<string, string> read()
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(file))
                foreach (string[] pair in File.ReadAllLines(file).Select(line => line.Split('=', 2)))
                    values[pair[0]] = pair[1];
            return values;
        }

        public static int GetInt(string key, int defaultValue)
        {
            return read().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            var values = read();
            values[key] = value.ToString();
            File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
    }
}
