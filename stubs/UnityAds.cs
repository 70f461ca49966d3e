// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service: no video is played. Ads are
// ready unless the host says otherwise, and a shown placement reports Finished to its callback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool ready = true;

		public static bool IsReady() { return ready; }
		public static bool IsReady(string placementId) { return ready; }

		public static void Show() { Debug.Log("Unity ad shown"); }

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Unity ad shown : " + placementId);
			if (options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
