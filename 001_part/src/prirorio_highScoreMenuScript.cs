using UnityEngine;

namespace welrara
{
	/// <summary>
	/// The high-score menu: msLowestScore is the lowest score on the list, the credits a game needs
	/// to make the list.
	/// </summary>
	public class prirorio_highScoreMenuScript : MonoBehaviour
	{
		public static int msLowestScore;

		// The list is the game's "<game>_HIGHSCORE" PlayerPrefs entry as the kiosk writes it: "name@date@score",
		// comma separated. An empty list takes any score.
		void Start ()
		{
			msLowestScore = int.MaxValue;
			foreach (string entry in PlayerPrefs.GetString (Slotgame.gameName + "_HIGHSCORE").Split (','))
				if (entry.Contains ("@"))
					msLowestScore = System.Math.Min (msLowestScore, int.Parse (entry.Substring (entry.LastIndexOf ('@') + 1)));
			if (msLowestScore == int.MaxValue)
				msLowestScore = 0;
		}
	}
}
