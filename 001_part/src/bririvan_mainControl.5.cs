using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class bririvan_mainControl : MonoBehaviour
{
	//called every game: delay before starting next game (already points in credits)
	public virtual float getDisplayPointsTime(int amt)
	{
		// Each band includes its upper bound, so 10 gives 0.2 and 11 gives 0.3; zero and negative
		// amounts fall into the first band. Every int lands in some band, so the starting 0 is
		// never returned.
		float inputPts = 0;

		if (amt <= 10)
		{
			inputPts = 0.2f;
		}else if (amt > 10 && amt <= 30)
		{
			inputPts = 0.3f;
		}else if (amt > 30 && amt <= 45)
		{
			inputPts = 0.4f;
		}else if (amt > 45 && amt <= 70)
		{
			inputPts = 0.6f;
		}else if (amt > 70 && amt <= 100)
		{
			inputPts = 0.8f;
		}else if (amt > 100 && amt <= 140)
		{
			inputPts = 0.9f;
		}else if (amt > 140 && amt <= 180)
		{
			inputPts = 1.0f;
		}else if (amt > 180 && amt <= 200)
		{
			inputPts = 1.1f;
		}else if (amt > 200 && amt <= 240)
		{
			inputPts = 1.3f;
		}else if (amt > 240 && amt <= 360)
		{
			inputPts = 1.4f;
		}
		else if (amt > 360 && amt <= 400)
		{
			inputPts = 1.5f;
		}
		else if (amt > 400 && amt <= 450)
		{
			inputPts = 1.6f;
		}
		else if (amt > 450 && amt <= 550)
		{
			inputPts = 1.7f;
		}
		else if (amt > 550 && amt <= 650)
		{
			inputPts = 1.8f;
		}
		else if (amt > 650 && amt <= 800)
		{
			inputPts = 1.9f;
		}
		else if (amt > 800 && amt <= 1000)
		{
			inputPts = 2f;
		}
		else if (amt > 1000 && amt <= 1300)
		{
			inputPts = 2.1f;
		}
		else if (amt > 1300 && amt <= 2000)
		{
			inputPts = 2.2f;
		}
		else if (amt > 2000 && amt <= 3000)
		{
			inputPts = 2.3f;
		}
		else if (amt > 3000 && amt <= 4000)
		{
			inputPts = 2.4f;
		}
		else if (amt > 4000 && amt <= 5000)
		{
			inputPts = 2.5f;
		}
		else if (amt > 5000 && amt <= 6000)
		{
			inputPts = 2.6f;
		}
		else if (amt > 6000 && amt <= 7000)
		{
			inputPts = 2.7f;
		}
		else if (amt > 7000 && amt <= 8000)
		{
			inputPts = 2.8f;
		}
		else if (amt > 8000 && amt <= 10000)
		{
			inputPts = 2.9f;
		}
		else if (amt > 10000 && amt <= 20000)
		{
			inputPts = 3f;
		}
		else if (amt > 20000 && amt <= 30000)
		{
			inputPts = 3.2f;
		}
		else if (amt > 30000 && amt <= 40000)
		{
			inputPts = 3.7f;
		}
		else if (amt > 40000 && amt <= 50000)
		{
			inputPts = 3.8f;
		}	
		else if (amt > 50000 && amt <= 100000)
		{
			inputPts = 4f;
		}	
		else if (amt > 100000 && amt <= 150000)
		{
			inputPts = 4.6f;
		}	
		else if (amt > 150000 && amt <= 200000)
		{
			inputPts = 5.1f;
		}
		else if (amt > 200000)
		{
			inputPts = 5.4f;
		}
		return inputPts;
	}
	
	/// <summary>
	/// Makes the same state changes as allowNextRound, but it never schedules startRound or
	/// autoStartRound, so the next risk-game step has to be started elsewhere.
	/// </summary>
	public virtual void allowNextRoundRiskGames()
	{
		BririvanDebugScript.Log("FUCK OFF AND ALLOW NEXT ROUND WITH: "+autoTillWin);
		if(autoTillWin == true)
		{
			if(slideCounter < 4 && gameMode != "banner")
			{
			}
			// Marks the count-up as finished even when no next round is started.
			displayPointsDone = true;
		}
		else
		{
			BririvanDebugScript.Log("allowNextRound: comboFoundFreegame: "+comboFoundFreegame);
		
			//comboFoundFreegame block added because the winnings from the freegames were triggering a startround event which skipped the "stopAutoPlay" event triggered by the freegame combo event in idle
			if(comboFoundFreegame == true && autoStart == true && gameMode == "freegame")
			{
				// Freegame winnings would otherwise start a round themselves and skip the
				// stop-autoplay step, so auto-play is turned back on explicitly here.
				startPressedInAutostartMode = false;

				autoStartToggled = true;
				autoStart = true;
			}
			
			comboFoundFreegame = false;
			displayPointsDone = true;	
			
			if(autoStart == false)
			{
				buttonLock = false;
				if(gameMode == "freegame")
				{
					attract("freegame");
				}else{
					attract("normal");
				}
			}

			if(lastAutostardModeOn == true && startPressedInAutostartMode == true)
			{
				startPressedInAutostartMode = false;
				
				autoStartToggled = true;
				autoStart = true;
			}
		}
		BririvanDebugScript.Log("play snd end");
	}

	public virtual void allowNextRound()
	{
		BririvanDebugScript.Log("FUCK OFF AND ALLOW NEXT ROUND WITH: "+autoTillWin);
		if(autoTillWin == true)
		{
			// Auto-till-win starts the next round only while slideCounter is below 4 and no banner
			// is showing; otherwise it just marks the display as done.
			if(slideCounter < 4 && gameMode != "banner")
			{
				Invoke("startRound", 0.2f);
			}
			displayPointsDone = true;
		}
		else
		{
			BririvanDebugScript.Log("allowNextRound: comboFoundFreegame: "+comboFoundFreegame);
		
			//comboFoundFreegame block added because the winnings from the freegames were triggering a startround event which skipped the "stopAutoPlay" event triggered by the freegame combo event in idle
			if(comboFoundFreegame == true && autoStart == true && gameMode == "freegame")
			{
				startPressedInAutostartMode = false;

				autoStartToggled = true;
				autoStart = true;
				Invoke("autoStartRound", 1);
			}
			
			// Cleared on every call, so the freegame restart happens once per combo.
			comboFoundFreegame = false;
			displayPointsDone = true;	
			
			// Without auto-play, the buttons are unlocked and the matching idle attract mode
			// starts.
			if(autoStart == false)
			{
				buttonLock = false;
				if(gameMode == "freegame")
				{
					attract("freegame");
				}else{
					attract("normal");
				}
			}

			// Start pressed while auto-start mode was last on puts auto-play back on, but no round
			// is scheduled from here.
			if(lastAutostardModeOn == true && startPressedInAutostartMode == true)
			{
				startPressedInAutostartMode = false;
				
				autoStartToggled = true;
				autoStart = true;
			}
		}
		BririvanDebugScript.Log("play snd end");
	}

	
	//update main points (if there are any for display)
	public virtual System.Collections.IEnumerator displayPoints(int inp)
	{
		// Coroutine; the caller has to start it with StartCoroutine.
		BririvanDebugScript.Log("disp points", inp);
		//normal winnings get added to the hiscore so they have to be counted and animated
		
		switchDisplayTypo("store");
		//will update credits
		points = points + inp;
		// Keeps a copy of the credit total as it stands after this win.
		savePoints = points;
		
		//will trigger animation for showing coins
		pointsDisplayNew.SetValue(points, (inp>0));
		
		//update hiscore already known of the game mechanics (it is unknown to the slider)
		welrara.Slotgame.creditMeter.Credits = points;
		
		flashHiScoreReminder();
		
		// Only wins above 5 lock the buttons, wait for the count-up and then allow the next round.
		// Smaller wins update the display without calling allowNextRound from here.
		if(inp > 5)
		{
			buttonLock = true;
			while(pointsDisplayNew.IsAnimatingFlag)
			{
				yield return null;		
			}
		
			// Half a second after the count-up ends, so the final value stays visible before the
			// next round.
			Invoke("allowNextRound", 0.5f);
		}
		
		// For large wins this runs only after the count-up, so freeGamePoints lags behind the
		// credits until then.
		if(gameMode == "freegame")
		{
			freeGamePoints = freeGamePoints + inp;
		}
	}
		
	/// <summary>
	/// Coroutine; same flow as displayPoints, but savePoints is not updated and
	/// allowNextRoundRiskGames is called instead.
	/// </summary>
	public virtual System.Collections.IEnumerator displayPointsRiskGames(int inp)
	{
		BririvanDebugScript.Log("disp points risk");
		
		switchDisplayTypo("store");
		//will update credits
		points = points + inp;
		
		//will trigger animation for showing coins
		pointsDisplayNew.SetValue(points, (inp>0));
		
		//update hiscore already known of the game mechanics (it is unknown to the slider)
		welrara.Slotgame.creditMeter.Credits = points;
		
		flashHiScoreReminder();
		
		if(inp > 5)
		{
			buttonLock = true;
			while(pointsDisplayNew.IsAnimatingFlag)
			{
				yield return null;		
			}
		
			Invoke("allowNextRoundRiskGames", 0.5f);
		}
		
		if(gameMode == "freegame")
		{
			freeGamePoints = freeGamePoints + inp;
		}
	}
	
	
	//show points when the games are betting money
	public virtual void displayPointsBet(int inp)
	{
		// Writes Value directly with no count-up animation, so credits spent on a fast action show
		// at once, on the credits digits.
		switchDisplayTypo("store");
		points = points + inp;
		
		//instantly shows credits if they are spent (cause the action can happen fast)		
		pointsDisplayNew.Value = points;
		
		//update hiscore already known of the game mechanics (it is unknown to the slider)
		welrara.Slotgame.creditMeter.Credits = points;
		
		flashHiScoreReminder();
	}
	
		
	/// <summary>
	/// Adds to the running earnings total and shows that total on the winning digits.
	/// </summary>
	public virtual void displayEarnings(int inp)
	{
		earnings = earnings + inp;
		
		switchDisplayTypo("earn");
		if(welrara.BririvanDandBScript.IsCreditsDigitsActive == true)
		{
			pointsDisplayNew.Value = earnings;
		}else{
			pointsDisplayNew.Value = earnings;
		}
	}
	
	//switch to display either earnings or credits when the idle animation occurs
	public virtual void switchDisplayTypo(string para)
	{
		//reset digit script var in here
		if(para == "store")
		{
			welrara.BririvanDandBScript.ToggleCreditsWinningDisp(true);
			pointsDisplayNew = welrara.BririvanDandBScript.CreditsDigits;
		}else if(para == "earn")
		{
			welrara.BririvanDandBScript.ToggleCreditsWinningDisp(false);
			pointsDisplayNew = welrara.BririvanDandBScript.WinningDigits;
		}
	}
	

	
	//show sprite animation depending on combo
	//demo lines
	public virtual void comboDemo(bool para)
	{
		if(para == true)
		{
			demoLines.enabled = true;
		}else{
			demoLines.enabled = false;
		}
	}
	
	//bounce in skeleton
	public virtual void animateSkeleton(int counter)
	{
		// The counter argument is not used; the stone sound plays only while slideCounter is at
		// most 8.
		skeletonScript.animate();
		
		if(slideCounter <= 8)
		{
			FXaudio.PlayOneShot(snd_stone, mainVolume);
		}
	}

	//animates all the stone sprites
	public virtual void animateStones(int id)
	{
		//1 is top to down, down to up for each pos
		if(id == 1)
		{
			//do the tiny bounce of the stone (warrior walks one down)
			stone0Script.animate();
					
			//push to the back (depth will be zero at the end)
			int newNr = 0;
			Vector3 tmp3 = stone0.transform.localPosition;
			tmp3.z = newNr;
			stone0.transform.localPosition = tmp3;
			
			//sprite to the back
			(stone0.GetComponent(typeof(UISprite)) as UISprite).depth = 3;
			
			//play movement(slide over)
			//the third from the top (stone6 object)
			iTween.MoveTo(stone0.gameObject, iTween.Hash( "time", (float)0.4, "x", 57, "isLocal", true, "onComplete", "stoneAnimComplete", "onCompleteParams", id, "onCompleteTarget",this.gameObject));
		}else if(id == 2)
		{
			stone1Script.animate();
		
			int newNr = 0;
			Vector3 tmp3 = stone1.transform.localPosition;
			tmp3.z = newNr;
			stone1.transform.localPosition = tmp3;
			
			(stone1.GetComponent(typeof(UISprite)) as UISprite).depth = 4;
			
			iTween.MoveTo(stone1.gameObject, iTween.Hash( "time", (float)0.4, "x", 56, "isLocal", true, "onComplete", "stoneAnimComplete", "onCompleteParams", id, "onCompleteTarget",this.gameObject));
		}else if(id == 3)
		{
			stone2Script.animate();
			
			int newNr = 0;
			Vector3 tmp3 = stone2.transform.localPosition;
			tmp3.z = newNr;
			stone2.transform.localPosition = tmp3;
			
			(stone2.GetComponent(typeof(UISprite)) as UISprite).depth = 5;
			
			iTween.MoveTo(stone2.gameObject, iTween.Hash( "time", (float)0.4, "x", 53, "isLocal", true, "onComplete", "stoneAnimComplete", "onCompleteParams", id, "onCompleteTarget",this.gameObject));
		}else if(id == 4)
		{
			stone10Script.animate();
			
			int newNr = 0;
			Vector3 tmp3 = stone10.transform.localPosition;
			tmp3.z = newNr;
			stone10.transform.localPosition = tmp3;
			
			(stone10.GetComponent(typeof(UISprite)) as UISprite).depth = 6;
			
			iTween.MoveTo(stone10.gameObject, iTween.Hash( "time", (float)0.4, "x", 56, "isLocal", true, "onComplete", "stoneAnimComplete", "onCompleteParams", id, "onCompleteTarget",this.gameObject));
		}else if(id == 5)
		{
			stone20Script.animate();
			
			int newNr = 0;
			Vector3 tmp3 = stone20.transform.localPosition;
			tmp3.z = newNr;
			stone20.transform.localPosition = tmp3;
			
			(stone20.GetComponent(typeof(UISprite)) as UISprite).depth = 7;
			
			iTween.MoveTo(stone20.gameObject, iTween.Hash( "time", (float)0.4, "x", 72, "isLocal", true, "onComplete", "stoneAnimComplete", "onCompleteParams", id, "onCompleteTarget",this.gameObject));
		}else if(id == 6)
		{
			stone30Script.animate();
			
			int newNr = 0;
			Vector3 tmp3 = stone30.transform.localPosition;
			tmp3.z = newNr;
			stone30.transform.localPosition = tmp3;
			
			(stone30.GetComponent(typeof(UISprite)) as UISprite).depth = 8;
			
			iTween.MoveTo(stone30.gameObject, iTween.Hash( "time", (float)0.4, "x", 76, "isLocal", true, "onComplete", "stoneAnimComplete", "onCompleteParams", id, "onCompleteTarget",this.gameObject));
		}else if(id == 7)
		{
			stone40Script.animate();
			
			int newNr = 0;
			Vector3 tmp3 = stone40.transform.localPosition;
			tmp3.z = newNr;
			stone40.transform.localPosition = tmp3;
			
			(stone40.GetComponent(typeof(UISprite)) as UISprite).depth = 9;
			
			iTween.MoveTo(stone40.gameObject, iTween.Hash( "time", (float)0.4, "x", 74, "isLocal", true, "onComplete", "stoneAnimComplete", "onCompleteParams", id, "onCompleteTarget",this.gameObject));
		}else if(id == 8)
		{
			stone50Script.animate();
			
			//to the front as its static at the end
			int newNr = -2;
			Vector3 tmp3 = stone50.transform.localPosition;
			tmp3.z = newNr;
			stone50.transform.localPosition = tmp3;
			
			(stone50.GetComponent(typeof(UISprite)) as UISprite).depth = 10;
			
			//dissappear the others (wait, because the gui would show the stone ID in the background)
			stone0.enabled = false;
			// These stay hidden until stoneAnimComplete(8) enables them again. stone40 is not
			// hidden here.
			stone1.enabled = false;
			stone2.enabled = false;
			stone10.enabled = false;
			stone20.enabled = false;
			stone30.enabled = false;
			
			iTween.MoveTo(stone50.gameObject, iTween.Hash( "time", (float)0.4, "x", 70, "isLocal", true, "onComplete", "stoneAnimComplete", "onCompleteParams", id, "onCompleteTarget",this.gameObject));
		}
	}
	
	//resets the sprite positions in the stones so they can move again
	public virtual void stoneAnimComplete(int id)
	{
		//bounced in
		if(id == 1)
		{
			(stone0.GetComponent(typeof(UISprite)) as UISprite).depth = 3;
			int newNr = 1;
			Vector3 tmp3 = stone0.transform.localPosition;
			tmp3.z = newNr;
			stone0.transform.localPosition = tmp3;
		}else if(id == 2)
		{
			(stone1.GetComponent(typeof(UISprite)) as UISprite).depth = 4;
			int newNr = 1;
			Vector3 tmp3 = stone1.transform.localPosition;
			tmp3.z = newNr;
			stone1.transform.localPosition = tmp3;
		}else if(id == 3)
		{
			(stone2.GetComponent(typeof(UISprite)) as UISprite).depth = 5;
			int newNr = 1;
			Vector3 tmp3 = stone2.transform.localPosition;
			tmp3.z = newNr;
			stone2.transform.localPosition = tmp3;
		}else if(id == 4)
		{
			(stone10.GetComponent(typeof(UISprite)) as UISprite).depth = 6;
			int newNr = 0;
			Vector3 tmp3 = stone10.transform.localPosition;
			tmp3.z = newNr;
			stone10.transform.localPosition = tmp3;
		}else if(id == 5)
		{
			(stone20.GetComponent(typeof(UISprite)) as UISprite).depth = 7;
			int newNr = 0;
			Vector3 tmp3 = stone20.transform.localPosition;
			tmp3.z = newNr;
			stone20.transform.localPosition = tmp3;
		}else if(id == 6)
		{
			(stone30.GetComponent(typeof(UISprite)) as UISprite).depth = 8;
			int newNr = 0;
			Vector3 tmp3 = stone30.transform.localPosition;
			tmp3.z = newNr;
			stone30.transform.localPosition = tmp3;
		}else if(id == 7)
		{
			(stone40.GetComponent(typeof(UISprite)) as UISprite).depth = 9;
			int newNr = 0;
			Vector3 tmp3 = stone40.transform.localPosition;
			tmp3.z = newNr;
			stone40.transform.localPosition = tmp3;
		}else if(id == 8)
		{
			(stone50.GetComponent(typeof(UISprite)) as UISprite).depth = 10;
			//note: changing this to -1 is too low and it will hide behind the symbols (in freegame)
			int newNr = -2;
			Vector3 tmp3 = stone50.transform.localPosition;
			tmp3.z = newNr;
			stone50.transform.localPosition = tmp3;
			
			//show again
			stone0.enabled = true;
			stone1.enabled = true;
			stone2.enabled = true;
			stone10.enabled = true;
			stone20.enabled = true;
			stone30.enabled = true;
		}
	}
	
	//reset all- called in the same frame (deepth list for reset)
	public virtual void resetStones()
	{
		(stone0.GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		(stone1.GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		(stone2.GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		(stone10.GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		(stone20.GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		(stone30.GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		(stone40.GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		(stone50.GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		
		(stone0.GetComponent(typeof(UISprite)) as UISprite).depth = 10;
		(stone1.GetComponent(typeof(UISprite)) as UISprite).depth = 9;
		(stone2.GetComponent(typeof(UISprite)) as UISprite).depth = 8;
		(stone10.GetComponent(typeof(UISprite)) as UISprite).depth = 7;
		(stone20.GetComponent(typeof(UISprite)) as UISprite).depth = 6;
		(stone30.GetComponent(typeof(UISprite)) as UISprite).depth = 5;
		(stone40.GetComponent(typeof(UISprite)) as UISprite).depth = 4;
		(stone50.GetComponent(typeof(UISprite)) as UISprite).depth = 3;
		
		// Starting x positions; animateStones later moves each stone to the x given in its MoveTo
		// call.
		int newNr = 55;
		Vector3 tmp3 = stone0.transform.localPosition;
		tmp3.x = newNr;
		stone0.transform.localPosition = tmp3;
		
		newNr = 43;
		tmp3 = stone1.transform.localPosition;
		tmp3.x = newNr;
		stone1.transform.localPosition = tmp3;
		
		newNr = -23;
		tmp3 = stone2.transform.localPosition;
		tmp3.x = newNr;
		stone2.transform.localPosition = tmp3;
		
		newNr = -50;
		tmp3 = stone10.transform.localPosition;
		tmp3.x = newNr;
		stone10.transform.localPosition = tmp3;
		
		newNr = 10;
		tmp3 = stone20.transform.localPosition;
		tmp3.x = newNr;
		stone20.transform.localPosition = tmp3;
		
		newNr = 12;
		tmp3 = stone30.transform.localPosition;
		tmp3.x = newNr;
		stone30.transform.localPosition = tmp3;
		
		newNr = 2;
		tmp3 = stone40.transform.localPosition;
		tmp3.x = newNr;
		stone40.transform.localPosition = tmp3;
		
		newNr = 3;
		tmp3 = stone50.transform.localPosition;
		tmp3.x = newNr;
		stone50.transform.localPosition = tmp3;
		
		//reset pos
		newNr = 0;
		tmp3 = stone0.transform.localPosition;
		tmp3.z = newNr;
		stone0.transform.localPosition = tmp3;
		
		newNr = 0;
		tmp3 = stone1.transform.localPosition;
		tmp3.z = newNr;
		stone1.transform.localPosition = tmp3;
		
		newNr = 0;
		tmp3 = stone2.transform.localPosition;
		tmp3.z = newNr;
		stone2.transform.localPosition = tmp3;
		
		newNr = 0;
		tmp3 = stone10.transform.localPosition;
		tmp3.z = newNr;
		stone10.transform.localPosition = tmp3;
		
		newNr = 0;
		tmp3 = stone20.transform.localPosition;
		tmp3.z = newNr;
		stone20.transform.localPosition = tmp3;
		
		newNr = 0;
		tmp3 = stone30.transform.localPosition;
		tmp3.z = newNr;
		stone30.transform.localPosition = tmp3;
		
		newNr = 0;
		tmp3 = stone40.transform.localPosition;
		tmp3.z = newNr;
		stone40.transform.localPosition = tmp3;
		
		newNr = 1;
		tmp3 = stone50.transform.localPosition;
		tmp3.z = newNr;
		stone50.transform.localPosition = tmp3;
		
		//reset anim vars
		stone0Script.resetAnim();
		stone1Script.resetAnim();
		stone2Script.resetAnim();
		stone10Script.resetAnim();
		stone20Script.resetAnim();
		stone30Script.resetAnim();
		stone40Script.resetAnim();
		stone50Script.resetAnim();
	}
	
	public virtual void animateIvy()
	{
		// Guards against starting the ivy again while it runs. Nothing shown here sets
		// ivyAnimRunning back to false, so it plays again only after something else clears the
		// flag.
		if(ivyAnimRunning == false)
		{
			ivyConL.animate();
			ivyConR.animate();
			FXaudio.PlayOneShot(snd_ivy, mainVolume);
			ivyAnimRunning = true;
		}
	}
}
