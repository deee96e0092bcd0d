/*
 * Stand-in for Unity's static services that the game's scripts call: Debug, Time, Random, Mathf,
 * Input and KeyCode, Application, Screen, GUI and WaitForEndOfFrame. Scene loading, quitting and
 * the keys are served by Engine.cs; GUI draws nothing, as there is no renderer.
 */
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.Error.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		// The upper bound is excluded, as for Unity's int Range.
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static int CeilToInt(float f)
		{
			return (int)System.Math.Ceiling(f);
		}

		public static float Clamp01(float value)
		{
			return value < 0f ? 0f : value > 1f ? 1f : value;
		}
	}

	public enum KeyCode
	{
		Escape,
		Home,
		Menu
	}

	public static class Input
	{
		// True in the frame after Engine.Press.
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.pressed.Contains(key);
		}
	}

	public static class Application
	{
		public static void LoadLevelAdditive(int index)
		{
			Engine.Load(index);
		}

		public static bool UnloadLevel(int index)
		{
			return Engine.Unload(index);
		}

		public static void Quit()
		{
			Engine.Quit();
		}
	}

	public static class Screen
	{
		public static int width => 1080;
		public static int height => 1920;
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	public sealed class WaitForEndOfFrame
	{
	}
}
