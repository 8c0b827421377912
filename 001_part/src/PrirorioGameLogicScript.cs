using UnityEngine;

/// <summary>
/// Sits beside the slot logic on the PrirorioGameLogic object and starts its risk games on the
/// level's messages.
/// </summary>
public class PrirorioGameLogicScript : MonoBehaviour
{
	public virtual void OnPlayLadderRisk(int winning)
	{
		welrara.Slotgame.PlayLadderRisk(winning);
	}

	public virtual void OnPlayBlackRedRisk(int winning)
	{
		welrara.Slotgame.PlayBlackRedRisk(winning);
	}
}
