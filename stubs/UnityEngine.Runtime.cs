// Stand-in for the Unity engine (UnityEngine runtime services): Input, KeyCode, Time, Screen, Application, Random, Debug, Cursor, ScreenCapture, driven by the host.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Pause = 19, Escape = 27, Space = 32, Plus = 43, Minus = 45,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, Equals = 61, Underscore = 95,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly Dictionary<KeyCode, int> held = new Dictionary<KeyCode, int>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static Vector3 mouse = new Vector3(960, 540, 0);

        public static bool GetKey(KeyCode key) { return held.ContainsKey(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static Vector3 mousePosition { get { return mouse; } }

        /// <summary>Stand-in only: the key goes down for the next frame (GetKeyDown and GetKey true in it, GetKeyUp in the one after).</summary>
        public static void PressKey(KeyCode key) { HoldKey(key, 1); }
        /// <summary>Stand-in only: the key goes down in the next frame and stays held for that many frames.</summary>
        public static void HoldKey(KeyCode key, int frames) { held[key] = Math.Max(1, frames); down.Add(key); }
        /// <summary>Stand-in only: where the mouse is (screen pixels; default the middle of 1920x1080).</summary>
        public static void SetMousePosition(Vector3 position) { mouse = position; }

        internal static void EndFrame()
        {
            down.Clear(); up.Clear();
            foreach (var k in new List<KeyCode>(held.Keys)) if (--held[k] <= 0) { held.Remove(k); up.Add(k); }
        }
        internal static void Clear() { held.Clear(); down.Clear(); up.Clear(); mouse = new Vector3(960, 540, 0); }
    }

    public static class Time
    {
        public static float deltaTime { get { return 1f / 30f; } }
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public static class Application
    {
        /// <summary>Set by the host (the folder with the game's data files).</summary>
        public static string dataPath { get; set; } = Directory.GetCurrentDirectory();
        /// <summary>Stand-in only: set by Application.Quit(); the host ends the run.</summary>
        public static bool QuitRequested { get; set; }
        public static void Quit() { QuitRequested = true; }
    }

    public static class Random
    {
        static System.Random rnd = new System.Random();
        public static void InitState(int seed) { rnd = new System.Random(seed); }
        public static int Range(int min, int max) { return min >= max ? min : rnd.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)rnd.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }

    public enum CursorMode { Auto, ForceSoftware }
    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static Texture2D texture { get; private set; }
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { Cursor.texture = texture; }
    }

    public static class ScreenCapture
    {
        /// <summary>Writes a blank 1x1 PNG (relative paths from the current directory).</summary>
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg=="));
        }
    }
}
