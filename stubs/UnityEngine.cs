// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI): a plain host with only the members
// that the scripts call, and what example/ needs to play the engine's part. Not Unity's code.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // Calls a method by name, private ones too, as Unity calls Start and Update.
        public void SendMessage(string methodName)
        {
            // A missing method is skipped silently here. Unity logs an error when a message has no
            // receiver.
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
        }
    }

    public record struct Color(float r, float g, float b, float a = 1f)
    {
        public static Color white => new Color(1f, 1f, 1f);
    }

    public static class Mathf
    {
        public static int Abs(int value) => Math.Abs(value);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        private static readonly System.Random source = new System.Random();

        public static float value => (float)source.NextDouble();
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        // The key that is down in this frame; the player sets it.
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key) => key == keyDown;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();

        // No browser here: prints the address that it was asked to open.
        public static void OpenURL(string url) => Console.WriteLine("Opening " + url);
    }
}

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
    }

    public class Button
    {
        public bool interactable = true;
        public ColorBlock colors;
    }

    public class Text
    {
        public string text = string.Empty;
    }
}
