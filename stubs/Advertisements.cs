/*
 * Stand-in for the Unity Ads service (UnityEngine.Advertisements), written from the game's calls:
 * no network and no real ads. Show reports Finished once Initialize has been called, and Failed
 * before.
 */
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string gameId)
		{
			initialized = true;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			showOptions.resultCallback?.Invoke(initialized ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
