// Stand-in for Unity Ads (UnityEngine.Advertisements). No ad network is reachable here: the service
// takes the game id and answers every request as an unreachable service does, with a failed result.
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
		static string jogo;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string gameId)
		{
			jogo = gameId;
			Engine.Evento("ads: initialize " + gameId);
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Engine.Evento("ads: no ad for " + (jogo ?? "(not initialized)") + ", the service is not reachable");
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Failed);
		}
	}
}
