// A plain stand-in for the Unity engine and the Android app around the game: only the members that src/ and the host use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class GameObject
    {
        public Transform transform = new Transform();
        List<MonoBehaviour> scripts = new List<MonoBehaviour>();

        public T GetComponent<T>()
        {
            return scripts.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T script = new T();
            scripts.Add(script);
            return script;
        }

        /// <summary>
        /// A method that no script has is skipped silently here, whereas Unity by default logs an
        /// error that the message had no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in scripts)
            {
                MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (method != null)
                {
                    method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Transform
    {
        public Vector2 position;

        public void Translate(Vector2 translation)
        {
            position.x += translation.x;
            position.y += translation.y;
        }
    }

    public struct Vector2
    {
        public float x, y;
        public static Vector2 up => new Vector2 { y = 1 };
        public static Vector2 down => new Vector2 { y = -1 };
        public static Vector2 left => new Vector2 { x = -1 };
        public static Vector2 right => new Vector2 { x = 1 };

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2 { x = a.x * d, y = a.y * d };
        }
    }

    public static class Time
    {
        public static float deltaTime, timeSinceLevelLoad, timeScale = 1;
    }

    public class Collider2D { }

    public class AudioSource
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>
        /// Only records the name and resets the level clock. Unlike Unity, no scene is loaded, so
        /// existing objects and their positions stay as they were.
        /// </summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Time.timeSinceLevelLoad = 0;
        }
    }

    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine(methodName + " " + string.Join(" ", args));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
        {
            return new T();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement { }
