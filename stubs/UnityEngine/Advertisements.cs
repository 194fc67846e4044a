// Stand-in for the Unity Ads service (UnityEngine.Advertisements). No video plays here: every show ends
// unfinished, unless a test's own call sets testResult.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult testResult = ShowResult.Skipped;

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Advertisement.Show " + placementId + ": " + testResult);
			if (options != null && options.resultCallback != null)
				options.resultCallback(testResult);
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>Unity's UI namespace; scripts name it in a using line and call nothing in it.</summary>
	internal static class UINamespace { }
}
