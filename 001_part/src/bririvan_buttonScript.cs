/*
 * Sends the name of the clicked object to mainCon.buttonClicked. While time runs, buttonsBlocked
 * (shared through mainCon by every button) shuts out all clicks for half a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bririvan_buttonScript : MonoBehaviour
{
//internal	
	private bririvan_mainControl mainCon;
	
	private bool isTriggered;
////////////////////////////////////////////
public void Start ()
{
	mainCon = GameObject.Find( "main" ).GetComponent( "bririvan_mainControl" ) as bririvan_mainControl;
}
////////////////////////////////////////////
public IEnumerator buttonClicked()
{
	if ( !mainCon.buttonsBlocked )
	{
		// WaitForSeconds counts scaled time, so with timeScale 0 the wait would never end. The
		// paused branch therefore forwards the click without setting the block.
		if ( Time.timeScale != 0 )
		{
			if ( !isTriggered )
			{
				StartCoroutine ( mainCon.buttonClicked ( gameObject.name ) );
				mainCon.buttonsBlocked = true;
				isTriggered = true;
				yield return new WaitForSeconds ( 0.5f );
				mainCon.buttonsBlocked = false;
				isTriggered = false;
			}
		}
		
		else	StartCoroutine ( mainCon.buttonClicked ( gameObject.name ) );
	}
}
////////////////////////////////////////////
public void buttonReleased()
{
	if ( Time.timeScale != 0 )
	{
	}
}
////////////////////////////////////////////
}
