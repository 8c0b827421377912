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
	}
}
