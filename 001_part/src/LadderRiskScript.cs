using System.Collections;
using UnityEngine;
using welrara;

/// <summary>
/// The ladder gamble screen (root of LadderRiskPrefab), in its plainest form: the winning digits
/// show the ladder's win; Left climbs a step, Divide books half, Start collects. When the ladder
/// ends it hands the buttons back and deactivates its object.
/// </summary>
public class LadderRiskScript : MonoBehaviour
{
	private GameObject mMemButtonMsgReceivingObject;
	private string mPressedButton;

	public virtual IEnumerator Start()
	{
		mMemButtonMsgReceivingObject = BririvanDandBScript.ButtonMsgReceivingObject;
		BririvanDandBScript.ButtonMsgReceivingObject = gameObject;
		BririvanDandBScript.ToggleCreditsWinningDisp(false);
		LadderResult result = Slotgame.ladderRiskGame.CurrentResult;
		BririvanDandBScript.WinningDigits.Value = result.GetTotalWin();
		while (result.ladderState != LadderResult.LadderState.LOSS && result.ladderState != LadderResult.LadderState.PEAK)
		{
			BririvanDandBScript.LightActiveButtons();
			mPressedButton = null;
			while (mPressedButton == null)
			{
				yield return null;
			}
			if (mPressedButton == "Start")
			{
				break;
			}
			if (mPressedButton == "Left")
			{
				Slotgame.DispatchCommand(new Command(Command.Type.CHOOSE_LADDER, Command.Button.LEFT));
			}
			else if (mPressedButton == "Divide")
			{
				Slotgame.DispatchCommand(new Command(Command.Type.DIVIDE_RISK, Command.Button.SOFTKEY));
			}
			result = Slotgame.ladderRiskGame.CurrentResult;
			BririvanDandBScript.WinningDigits.Value = result.GetTotalWin();
		}
		Slotgame.DispatchCommand(new Command(Command.Type.COLLECT, Command.Button.START));
		BririvanDandBScript.UnlightButtons();
		BririvanDandBScript.ButtonMsgReceivingObject = mMemButtonMsgReceivingObject;
		gameObject.SetActive(false);
	}

	public virtual void OnButton(BririvanOnButtonScript button)
	{
		mPressedButton = button.ButtonName;
	}
}
