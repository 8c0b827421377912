/*
 * Shows win-line combos and plays their sounds. displayCombo passes the combo value to one of ten
 * combo objects through SendMessage("showCombo"), then plays the next win sound. hideAll sends
 * "hide" to all ten. Awake needs scene objects named "main" and "FXaudioWin", the second holding
 * an AudioSource.
 */
using UnityEngine;

[System.Serializable]
public class bririvan_lineDisplayScript : MonoBehaviour {
	
	private bririvan_mainControl mainCon;
	private AudioSource FXaudioWin;
	public GameObject combo1;
	public GameObject combo2;
	public GameObject combo3;
	public GameObject combo4;
	public GameObject combo5;
	public GameObject combo6;
	public GameObject combo7;
	public GameObject combo8;
	public GameObject combo9;
	public GameObject combo10;
	/// <summary>
	/// Index of the next win-line sound, cycling 0 to 9; it is public, so other code or the
	/// inspector can change it.
	/// </summary>
	public int soundCounter;
	

	public virtual void Awake () {
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;
		FXaudioWin = (AudioSource) GameObject.Find("FXaudioWin").GetComponent( typeof(AudioSource) );
	}
	
	/// <summary>
	/// num picks a combo object from 1 to 10, and amt is passed on unchanged as showCombo's para. A
	/// num outside 1 to 10 shows nothing but still plays a sound and advances soundCounter.
	/// </summary>
	public virtual void displayCombo ( int num, int amt ) {
		
		switch(num) {
		case 1:
			combo1.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
		
		case 2:
			combo2.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
			
		case 3:
			combo3.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
			
		case 4:
			combo4.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
		
		case 5:
			combo5.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
			
		case 6:
			combo6.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
		
		case 7:
			combo7.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
		
		case 8:
			combo8.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
			
		case 9:
			combo9.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
		
		case 10:
			combo10.GetComponent("bririvan_comboLineScript").SendMessage("showCombo", amt);
			break;
		
		}
		
		playComboSound();
	}
	
	public virtual void hideAll () {
		combo1.GetComponent("bririvan_comboLineScript").SendMessage("hide");
		combo2.GetComponent("bririvan_comboLineScript").SendMessage("hide");
		combo3.GetComponent("bririvan_comboLineScript").SendMessage("hide");
		combo4.GetComponent("bririvan_comboLineScript").SendMessage("hide");
		combo5.GetComponent("bririvan_comboLineScript").SendMessage("hide");
		combo6.GetComponent("bririvan_comboLineScript").SendMessage("hide");
		combo7.GetComponent("bririvan_comboLineScript").SendMessage("hide");
		combo8.GetComponent("bririvan_comboLineScript").SendMessage("hide");
		combo9.GetComponent("bririvan_comboLineScript").SendMessage("hide");
		combo10.GetComponent("bririvan_comboLineScript").SendMessage("hide");
	}
	
	/// <summary>
	/// Stops the win source, then plays clip number soundCounter + 1 at mainCon.mainVolume, so
	/// consecutive calls step through snd_winLine1 to snd_winLine10.
	/// </summary>
	public virtual void playComboSound () {
		FXaudioWin.Stop();
		switch(soundCounter) {
		case 0:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine1, mainCon.mainVolume);
			break;
		case 1:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine2, mainCon.mainVolume);
			break;
		case 2:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine3, mainCon.mainVolume);
			break;
		case 3:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine4, mainCon.mainVolume);
			break;
		case 4:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine5, mainCon.mainVolume);
			break;
		case 5:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine6, mainCon.mainVolume);
			break;
		case 6:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine7, mainCon.mainVolume);
			break;
		case 7:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine8, mainCon.mainVolume);
			break;
		case 8:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine9, mainCon.mainVolume);
			break;
		case 9:
			FXaudioWin.PlayOneShot(mainCon.snd_winLine10, mainCon.mainVolume);
			break;
		}
		// A counter of 9 plays snd_winLine10 and wraps to 0. A value outside 0 to 9 plays nothing;
		// a negative value then rises by 1, and a value above 9 resets to 0.
		if(soundCounter < 9) {
			soundCounter ++ ;
		} else {
			soundCounter = 0;
		}
	}

}
