/*
 * Stand-in for Unity's UnityEngine.SceneManagement namespace: a script names it in a using, and
 * nothing in it is called, so it only holds an empty SceneManager. Scenes load through
 * Application (Statics.cs).
 */
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
