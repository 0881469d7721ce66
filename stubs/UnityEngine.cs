// Stand-in for Unity's engine, its Android bridge and the game's Android activity behind it
// (vibrator, ad service), as far as src/ calls them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class GameObject { }

    public static class Application
    {
        public static void Quit() { Environment.Exit(0); }
    }

    public class AndroidJavaObject
    {
        // Calls received, in order, as "Method(args)"; answers set by method name.
        public readonly List<string> Calls = new List<string>();
        public readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

        public void Call(string methodName, params object[] args)
        {
            Receive(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            // No answer set: throws, as a missing Java method does.
            return (T)(Receive(methodName, args) ?? throw new MissingMethodException(methodName));
        }

        object Receive(string methodName, object[] args)
        {
            Calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            Answers.TryGetValue(methodName, out object answer);
            if (answer is Exception e) throw e;
            return answer;
        }
    }

    public class AndroidJavaClass
    {
        // UnityPlayer.currentActivity: the one activity.
        public static readonly AndroidJavaObject CurrentActivity = new AndroidJavaObject();

        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)CurrentActivity;
        }
    }
}
