using System;
using Boo.Lang.Runtime;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Object = UnityEngine.Object;
using Array = UnityScript.Lang.Array;

[Serializable]
public partial class mainControl : MonoBehaviour {
	public static int	msPicMemory = 0;
	public static KioskPageMoveScript	msPmScript = null;
	
	public KioskPageMoveScript PmScript;
	public KioskGamesInfoScript GamesInfoScript;
	public GameObject BgBusySymbol;
	public DialogBoxScript DialogBoxObj;
	public GameObject SettingsButton;
	public GameObject SettingsBackButton;
	public GameObject FacebookButton;
	private JsonMagic jsonReader;
	private detailGUIscript detailGUICon;
	private dataReader dataRdr;
	
	private GameObject mPushwoosh;
	private int	numBoxes = 6;
	public bool	connectionCut = false;
	
	public GameObject loaderModelPF;
	private GameObject loaderModel;
	public GameObject boxPF;
	public Transform boxHolder;
	public GameObject newsGuiPF;
	public GameObject galerieGuiPF;
	public GameObject gamesGuiPF;
	public GameObject gamesInfoGuiPF;
	public GameObject hiscoreGuiPF;
	public GameObject praevGuiPF;
	public GameObject settingsBoxPF;
	[HideInInspector]
	public GameObject settingsBox;
	public Camera gameTitleCam;
	public UIPanel overlayPanel;
	
	public AudioClip swipeSound;
	public AudioClip buttonClickSound;
	
	public int	idx = 0;
	private menuBoxScript[] boxList = null;	
	private bool[] contentsCreated = null;
	public int	mouseXstart = 0, mouseXdelta = 0;
	public int	mouseYstart = 0, mouseYdelta = 0;
	public string	axisLock = "";
	public bool	mLock = false;
	public float	mouseAngle, rotStart, mouseAccel;
	private float	yVelocity = 0;
	public bool	turning = true;
	public bool	autoRotation = false;
	private float	elasto = 20f;
	private bool	wasAutoScroll;
	private float	lastRotation;
	private int	frameCount = 0;
	private bool	boxesCreated;
	private Array	headlineArray = new Array(new object[]{ "GALERIE", "NEWS", "GAMES", "HIGHSCORES", "MY TOP GAME", "INFORMATION" });
	private bool	stopped = true;
	
	public bool	mCanPlaySwipeSoundFlag = false;
	public float	mLastPageNr = 0;
	public bool	mScrollButtonPressedFlag = false;
	
	private Array	mGamesNames = new Array();
	private GameObject	mButtonResetGames;
	private string	mGameNameToDelete;
	private bool	mLoadGameFromServerFlag;
	
	public string	scoreString;
	public int pushEnabled;
	public float mainVolume;
	void OnDestroy(){
		msPmScript =  null ;
	}
	public void Awake() {
		Debug.Log("Android");
		msPicMemory	=	0;
		msPmScript	=	PmScript;
		
		stopped = true;
		jsonReader = this.GetComponent("JsonMagic") as JsonMagic;
		dataRdr = this.GetComponent("dataReader") as dataReader;
		detailGUICon = GameObject.Find("detailView").GetComponent("detailGUIscript") as detailGUIscript;
		mPushwoosh = GameObject.Find("Pushwoosh");
		
		BgBusySymbol.SetActive(true);

#if UNITY_IOS
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
#else
		Screen.sleepTimeout = (-1);
#endif
		
		writeDefaultHiScores();
	}
	
	public IEnumerator Start() {
		mLastPageNr = PmScript.CurrentPage.x;
		gameTitleCam.enabled = false;
		loaderModel = Object.Instantiate(loaderModelPF, new Vector3(0,-0.7f,0), Quaternion.identity) as GameObject;
		var q_rot = loaderModel.transform.localRotation;
		var rotVec = q_rot.eulerAngles;
		rotVec.x = -60;
		q_rot.eulerAngles = rotVec;
		loaderModel.transform.localRotation = q_rot;
		loaderModel.transform.localScale = new Vector3(1,2,1);
		
		settingsBox = Object.Instantiate(settingsBoxPF, new Vector3(0,-5,-8), Quaternion.identity) as GameObject;
		
		iTween.Init(boxHolder.gameObject);
		iTween.Init(settingsBox);
		
		overlayPanel.gameObject.active = true;
		
		int mem_culling_mask = Camera.main.cullingMask;
		Camera.main.cullingMask =	0;
		
		if (introStatusScript.getIntroFlag()) {
			playIntroMovie();
			introStatusScript.setIntroFlag(false);
			yield return new WaitForSeconds(1);
		}
		
		Camera.main.cullingMask =	mem_culling_mask;
		
		overlayPanel.gameObject.active = false;
		
		yield return null;
		checkConnection();
		
		if(!PlayerPrefs.HasKey("deviceID"))
			PlayerPrefs.SetString("deviceID", GetUniqueID());
		
		if(PlayerPrefs.HasKey("volume"))
			mainVolume = PlayerPrefs.GetFloat("volume");
		else
			mainVolume = 0.5f;
		
		if(PlayerPrefs.HasKey("pushEnabled"))
			pushEnabled = PlayerPrefs.GetInt("pushEnabled");
		else
			pushEnabled = 1;
		
		if(pushEnabled == 1)
			GameObject.Find("BTN_push_on").GetComponent("settingsButtonScript").SendMessage("toggle",true);
		else {
			if(mPushwoosh != null)
				mPushwoosh.SendMessage("Register",false);
			GameObject.Find("BTN_push_off").GetComponent("settingsButtonScript").SendMessage("toggle",true);
		}
		
		mButtonResetGames = GameObject.Find("BTN_ResetGames");
		
		GameObject.Find("BTN_RestoreInAppPurchases").GetComponent("settingsButtonScript").SendMessage("toggle",true);
		
		AudioListener.volume = 1;
		GameObject.Find("volumeSlider").GetComponent("settingsSliderScript").SendMessage("setSliderVal",mainVolume);
		
		PlayerPrefs.SetInt("showIntro",1);
	}
	
	public string GetUniqueID(){
		string my_key = System.Guid.NewGuid().ToString(); 
		return my_key+my_key;
	}
	
	public void playIntroMovie() {
#if UNITY_IPHONE || UNITY_ANDROID
		Handheld.PlayFullScreenMovie("mainIntro_s.mp4",Color.black,FullScreenMovieControlMode.CancelOnInput,FullScreenMovieScalingMode.AspectFill);
#else
		this.GetComponent("videoScript").SendMessage("playMainIntro");
#endif	
	}
	
	public void checkConnection() {
#if UNITY_IPHONE || UNITY_ANDROID
		if(!connectionCut && Application.internetReachability != NetworkReachability.NotReachable) {
#else
		if(!connectionCut) {
#endif
			GamesInfoScript.Sync();
			StartCoroutine(jsonReader.read());
			InvokeRepeating("checkJsonProgress", 1, 0.5f);
		} else
			StartCoroutine(mainInit("static"));
	}
	
	public void positionMainUI() {
		float	pixelScaling = 640.0f / Screen.height;
		
		Vector3	settingsPos = new Vector3(Screen.width / -2 * pixelScaling + 5, Screen.height / -2 * pixelScaling + 5, 0.0f);
		SettingsButton.transform.localPosition = settingsPos;
		SettingsBackButton.transform.localPosition = settingsPos;
		
		Vector3	facebooksPos = new Vector3(Screen.width / 2 * pixelScaling - 5, Screen.height / 2 * pixelScaling - 5, 0.0f);
		FacebookButton.transform.localPosition = facebooksPos;
	}
	
	public void checkJsonProgress() {
		if(jsonReader.finished) {
			CancelInvoke("checkJsonProgress");
			
			if(!jsonReader.ErrorFlag)
				StartCoroutine(mainInit("dynamic"));
			else
				StartCoroutine(mainInit("static"));
		}
	}
	
	public IEnumerator OnApplicationPause( bool pause) {
		if(!stopped) {
			if(pause) {
				GamesInfoScript.StopSync();
				
			} else {
				PrirorioTrackerScript.StartSession();
#if UNITY_IPHONE || UNITY_ANDROID
				if(!connectionCut && Application.internetReachability != NetworkReachability.NotReachable) {
#else
				if(!connectionCut) {
#endif
					yield return StartCoroutine(jsonReader.read());
					if(!jsonReader.NoChangesFlag) {
						BgBusySymbol.SetActive(true);
						stopped = true;
						yield return StartCoroutine(Release());
						Application.LoadLevel("KIOSK");
					}
				}
			}
		}
	}
	
	public IEnumerator mainInit(string param) {
		BgBusySymbol.SetActive(false);
		createBoxes(param);
		mLock = false;
		stopped = false;
		checkMenuBoxVisible();
		checkMenuID();
		activateBoxScrolling(idx);
		
		loaderModel.GetComponent("loaderModelScript").SendMessage("hide");
		yield return new WaitForSeconds(1);
		showBoxHolder();
		
		positionMainUI();
		
		yield return new WaitForSeconds(1);
	}
	
	public void createBoxes(string param) {
		bool	was_created = false;
		if(boxList != null)
			was_created = true;
		else {
			boxList = new menuBoxScript[numBoxes];
			contentsCreated = new bool[numBoxes];
		}
		
		for(int i = 0 ; i < numBoxes ; i++) {
			Vector3 cp = Vector3.zero;
			GameObject	box = default(GameObject);
			if(!was_created) {
				cp = setCirclePosition(boxHolder.position, 6.5f, numBoxes, i);
				box = Object.Instantiate(boxPF, cp, Quaternion.identity) as GameObject;
				box.transform.parent = boxHolder;
				box.transform.LookAt(boxHolder.position);
				box.name = "box_"+i;
				box.GetComponent("menuBoxScript").SendMessage("setHeadLine",headlineArray[i]);
				box.GetComponent("menuBoxScript").SendMessage("setID",i);
			}
			GameObject	guiGroup = null;
			GUIgroupScript grpScript = null;
			if(i == 2) {
				if(!was_created) {
					guiGroup = Object.Instantiate(gamesGuiPF, Vector3.zero, Quaternion.identity) as GameObject;
					grpScript = guiGroup.GetComponent("GUIgroupScript") as GUIgroupScript;
					dataRdr.read("data_games");
					int jj = 0;
					for(int jk = 0 ; jk < dataRdr.dataArray.length ; jk += 6) {
						mGamesNames.Push(dataRdr.dataArray[jk] as string);
						grpScript.createTeaserBox((((dataRdr.dataArray[jk + 2] as string) != ("requires512MB")) ? "games" : "gameRequires512MB"), jj, dataRdr.dataArray[jk] as string, string.Empty, (dataRdr.dataArray[jk + 1]) as string, false, dataRdr.dataArray[jk + 4] as string, dataRdr.dataArray[jk + 3] as string);
						jj++;
					}
					contentsCreated[i] = true;
					
				}
			} else if(i == 3) {
				if(!was_created) {
					dataRdr.read("data_games");
					guiGroup = Object.Instantiate(hiscoreGuiPF, Vector3.zero, Quaternion.identity) as GameObject;
					grpScript = guiGroup.GetComponent("GUIgroupScript") as GUIgroupScript;
					int	hsCnt = 0;
					for(int jk = 0 ; jk < dataRdr.dataArray.length ; jk += 6) {
						string	aHSname = String.Concat(dataRdr.dataArray[jk] as string,"_HIGHSCORE");
						if(PlayerPrefs.HasKey(aHSname)) {
							string	aHiscore = PlayerPrefs.GetString(aHSname);
							grpScript.createTeaserBox("hiscores", hsCnt,String.Concat(dataRdr.dataArray[jk] as string," Highscores"), aHiscore, string.Empty, false, string.Empty, string.Empty);
							hsCnt++;
						}
					}
					contentsCreated[i] = true;
				}
			} else if(i == 4) {
				if(!was_created) {
					guiGroup = Object.Instantiate(gamesInfoGuiPF, Vector3.zero, Quaternion.identity) as GameObject;
					grpScript = guiGroup.GetComponent("GUIgroupScript") as GUIgroupScript;
					for(int zz = 0 ; zz < GamesInfoScript.GetNrOfGames() ; zz++)
						grpScript.createTeaserBox("gamesInfo", zz, String.Concat(String.Concat(GamesInfoScript.GetGameName(zz)," : "), GamesInfoScript.GetGameId(zz)), string.Empty, GamesInfoScript.GetGameId(zz), false, string.Empty, string.Empty);
					contentsCreated[i] = true;
				}
			} else if(i == 5) {
				if(!was_created) {
					guiGroup = Object.Instantiate(praevGuiPF, Vector3.zero, Quaternion.identity) as GameObject;
					grpScript = guiGroup.GetComponent("GUIgroupScript") as GUIgroupScript;
					dataRdr.read("data_information");
					int ggl = 0;
					for(int jk = 0 ; jk < dataRdr.dataArray.length ; jk += 4,jk++) {
						grpScript.createTeaserBox("info", ggl, dataRdr.dataArray[jk] as string, dataRdr.dataArray[jk + 1] as string, string.Empty, false, dataRdr.dataArray[jk + 3] as string, string.Empty);
						ggl++;
					}
					
					contentsCreated[i] = true;
				}
			} else if(i == 1) {
				if(!was_created) {
					guiGroup = Object.Instantiate(newsGuiPF, Vector3.zero, Quaternion.identity) as GameObject;
					grpScript = guiGroup.GetComponent("GUIgroupScript") as GUIgroupScript;
				}
				else {
					grpScript = boxList[i].GetComponentInChildren(typeof(GUIgroupScript)) as GUIgroupScript;
					grpScript.deactivateContents(false);
					boxList[i].SendMessage("showNoConnectSym",false);
				}
				if(param == "dynamic") {
					if(!contentsCreated[i]) {
						grpScript.deactivateContents((jsonReader.newsList.Count == 0));
						int cnt = 0;
						foreach(News aNews in jsonReader.newsList) {
							if(cnt > 9) {
								contentsCreated[i] = true;
								break;
							}
							if(aNews.type == "normal")
								grpScript.createTeaserBox("news", cnt, aNews.title as string, aNews.excerpt as string, aNews.imagePath as string, false, aNews.permaLink as string, string.Empty);
							else if(aNews.type == "external")
								grpScript.createTeaserBox("news", cnt, aNews.title as string, string.Empty, aNews.thumbPath as string, true, aNews.permaLink as string, string.Empty);
							cnt++;
						}
						contentsCreated[i] = true;
					}
				} else {
					Debug.Log(String.Concat("grpCon? "+guiGroup));
					if(!was_created) {
						grpScript = guiGroup.GetComponent("GUIgroupScript") as GUIgroupScript;
						grpScript.deactivateContents(true);
						box.GetComponent("menuBoxScript").SendMessage("showNoConnectSym",true);
						contentsCreated[i] = false;
					}
				}
				
			} else if(i == 0) {
				if(!was_created) {
					guiGroup = Object.Instantiate(galerieGuiPF, Vector3.zero, Quaternion.identity) as GameObject;
					grpScript = guiGroup.GetComponent("GUIgroupScript") as GUIgroupScript;
				} else {
					grpScript = boxList[i].GetComponentInChildren(typeof(GUIgroupScript)) as GUIgroupScript;
					grpScript.deactivateContents(false);
					
					boxList[i].SendMessage("showNoConnectSym",false);
				}
				
				if(param == "dynamic") {
					if(!contentsCreated[i]) {
						grpScript.deactivateContents((jsonReader.videoList.Count == 0));
						int cnt = 0;
						foreach(Videos aVideo in jsonReader.videoList) {
							if(cnt > 7) {
								contentsCreated[i] = true;
								break;
							}
							grpScript.createTeaserBox("galerie", cnt, aVideo.title as string, string.Empty, aVideo.thumbPath as string, false, aVideo.videoPath as string, string.Empty);
							cnt++;
						}
						
						contentsCreated[i] = true;
					}
				} else {
					if(!was_created) {
						grpScript = guiGroup.GetComponent("GUIgroupScript") as GUIgroupScript;
						grpScript.deactivateContents(true);
						box.GetComponent("menuBoxScript").SendMessage("showNoConnectSym",true);
						contentsCreated[i] = false;
					}
				}
				
			}
			
			if(!was_created) {
				guiGroup.name = "GUIgroup";
				guiGroup.transform.parent = box.transform;
				guiGroup.transform.localPosition = new Vector3(0,0,-0.01f);
				guiGroup.transform.localRotation = Quaternion.identity;
				guiGroup.transform.localScale = new Vector3(0.32f, 0.32f, 0.32f);
				boxList[i] = box.GetComponent("menuBoxScript") as menuBoxScript;
				boxList[i].SendMessage("setGuiGroup",guiGroup);
				boxList[i].SendMessage("setGroupID",i);
			}
		}
		
		Resources.UnloadUnusedAssets();
		
		boxesCreated = true;
	}
	
	public Vector3 setCirclePosition(Vector3 center, float radius, int num, int id) {
		int angle = 180 - 36 * id;
		Vector3	boxPos = new Vector3();
		boxPos.x = center.x + radius * (float)Math.Sin(angle * Mathf.Deg2Rad);
		boxPos.z = center.z + radius * (float)Math.Cos(angle * Mathf.Deg2Rad);
		boxPos.y = center.y;
		return boxPos;
	}
	
	public IEnumerator teaserClicked(Array arr) {
		yield return null;
		if(!PmScript.UpButtonFlag) yield break;
		
		if(!stopped) {
			switch(arr[1]) {
				case 2:
					GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
					GameObject teaser = arr[0] as GameObject;
					teaser.SendMessage("hilite", SendMessageOptions.DontRequireReceiver);
					GUIteaserGamesScript	teaser_games_script = teaser.GetComponent("GUIteaserGamesScript") as GUIteaserGamesScript;
					teaser_games_script.buyStoreItem();
					
					if ( teaser_games_script.IsReadyToPlay() ) {
						stopped = true;
						yield return new WaitForSeconds(0.3f);
						stopped = false;
						gameTitleCam.enabled = true;
						StartCoroutine(destroyAndLoad(teaser_games_script.getSceneName()));
					}
					break;
				case 5:
					GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
					(arr[0] as GameObject).SendMessage("hilite", SendMessageOptions.DontRequireReceiver);
					dataRdr.read("data_information");
					News infoN = new News();
					infoN.id = int.Parse(arr[2].ToString());
					int numBase = int.Parse(arr[2].ToString()) * 5;
					infoN.title = dataRdr.dataArray[numBase].ToString();
					infoN.content = dataRdr.dataArray[numBase + 2].ToString();
					infoN.permaLink = dataRdr.dataArray[numBase + 3].ToString();
					detailGUICon.textMode = true;
					detailGUICon.createContent(infoN as News);
					settingsBox.GetComponent("menuBoxSettingsScript").SendMessage("showHideSettingsButtons", "none");
					yield return new WaitForSeconds(0.3f);
					detailGUICon.showView();
					hideMenuBoxes();
					PrirorioTrackerScript.LogEvent("infoOpened","Info", infoN.title);
					break;
				case 1:
					GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
					(arr[0] as GameObject).SendMessage("hilite", SendMessageOptions.DontRequireReceiver);
					int id = int.Parse(arr[2].ToString());
					if(!RuntimeServices.ToBool(arr[4])) {
						detailGUICon.createContent(jsonReader.newsList[id] as News);
						yield return new WaitForSeconds(0.3f);
						detailGUICon.showView();
						settingsBox.GetComponent("menuBoxSettingsScript").SendMessage("showHideSettingsButtons", "none");
						hideMenuBoxes();
						string	newsTitle = (jsonReader.newsList[id] as News).title.ToString();
						PrirorioTrackerScript.LogEvent("newsOpened","News", newsTitle);
					} else {
						yield return new WaitForSeconds(0.3f);
						linkClicked(arr[3] as string);
				}
					break;
				case 0:
					GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
					(arr[0] as GameObject).SendMessage("hilite", SendMessageOptions.DontRequireReceiver);
					string	vidUrl = arr[3].ToString();
					string[] vidNameArr = vidUrl.Split(new char[]{'/'});
					int nameLen = vidNameArr.Length;
					string	vidName = vidNameArr[nameLen-1];
					yield return new WaitForSeconds(0.3f);
					
					Application.OpenURL(vidUrl);
					PrirorioTrackerScript.LogEvent("videoOpened","Video", vidName);
					break;
			}
		}
	}
	
	public void linkClicked(string url) {
		PrirorioTrackerScript.LogEvent("externalLink","Link", url);
		Application.OpenURL(url);
	}
	
	public void UIbuttonClicked(GameObject btn) {
		switch(btn.name) {
			case "FacebookBTN":
				GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
				linkClicked("http://www.facebook.com/sunny.slots");
			break;
			case "settingsBTN":
				if(!stopped) {
					GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
					
					showSettingsScreen(true);
				}
				break;
			case "settings_backBTN":
				GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
				
				PlayerPrefs.SetFloat("volume", mainVolume);
				PlayerPrefs.SetInt("pushEnabled", pushEnabled);
				
				if(mPushwoosh != null)
					mPushwoosh.SendMessage("Register",!(pushEnabled == 0));
				
				showSettingsScreen(false);
				break;
			case "BTN_push_on":
				GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
				pushEnabled = 1;
				btn.GetComponent("settingsButtonScript").SendMessage("toggle",true);
				btn.GetComponent("settingsButtonScript").SendMessage("toggleOthers",true);
				break;
			case "BTN_push_off":
				GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
				pushEnabled = 0;
				btn.GetComponent("settingsButtonScript").SendMessage("toggle",true);
				btn.GetComponent("settingsButtonScript").SendMessage("toggleOthers",true);
				break;
			case "BTN_ResetGames":
				if((btn.GetComponent("settingsButtonScript") as settingsButtonScript).isToggled) {
					GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
					btn.GetComponent("settingsButtonScript").SendMessage("toggle",false);
					foreach(string aGName in mGamesNames)
						PlayerPrefs.SetInt(String.Concat(aGName,"_Reset"), 1);
				}
				break;
			case "BTN_RestoreInAppPurchases":
				GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
				btn.GetComponent("settingsButtonScript").SendMessage("toogleClick",false);
				#if UNITY_IPHONE || UNITY_ANDROID
				Js2Cs.VoidInvoke("SoomlaManagerScript","RestoreTransactions",new object[]{false});
				#else
				Debug.LogError("In App Purchases not supported on this Platform.");
				#endif
				break;
		}
	}
	
	public void UIsliderChanged(string nam, float val) {
		switch(nam) {
			case "volumeSlider":
				mainVolume = val;
			break;
		}
	}
	
	public void Update() {
		var boxHolder_rot = boxHolder.rotation.eulerAngles;
		boxHolder_rot.y = -PmScript.transform.localPosition.x / PmScript.PageSize.x * 36;
		
		if(boxesCreated) {
			var q1_rot=boxHolder.rotation;
			Vector3 w8_rot=boxHolder_rot;
			q1_rot.eulerAngles = w8_rot;
			boxHolder.rotation = q1_rot;
		}
		
		checkMenuBoxVisible();
		checkMenuID();
		activateBoxScrolling(idx);
		
		if(Input.GetKeyDown(KeyCode.Escape)) {
			GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
			Application.Quit();
		}
		
		if(Input.GetKeyUp(KeyCode.Home)) {
		} else if(Input.GetKeyUp(KeyCode.Menu)) {
			if(!detailGUICon.activated) {
				GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
				if(SettingsBackButton.activeSelf)
					showSettingsScreen(false);
				else if(!stopped)
					showSettingsScreen(true);
			}
		}
		
		if(PmScript.CurrentPage.x != mLastPageNr) {
			mLastPageNr = PmScript.CurrentPage.x;
			GetComponent<AudioSource>().PlayOneShot(swipeSound, mainVolume);
		}
		
		if(!stopped && !detailGUICon.activated) {
			if(Input.GetMouseButtonDown(0) || (mScrollButtonPressedFlag && Input.GetMouseButton(0))) {
				mScrollButtonPressedFlag = false;
				
				RaycastHit[]	hits = null;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				hits = Physics.RaycastAll(ray, 100.0f);
				for(int i = 0 ; i < hits.Length ; i++) {
					RaycastHit hit = hits[i];
					if(hit.collider.CompareTag("topArrowBTN") && hit.collider.transform.parent.name == (String.Concat("box_",PmScript.CurrentPage.x.ToString()))) {
						mScrollButtonPressedFlag = true;
						if(hit.transform.parent.name=="settingsBox")
							settingsBox.GetComponent("menuBoxSettingsScript").SendMessage("scrollContents", - 120);
						else
							(boxList[idx] as menuBoxScript).SendMessage("scrollContents", -120);
						break;
					} else if(hit.collider.CompareTag("btmArrowBTN") && hit.collider.transform.parent.name == (String.Concat("box_",PmScript.CurrentPage.x.ToString()))) {
						mScrollButtonPressedFlag = true;
						if(hit.transform.parent.name=="settingsBox")
							settingsBox.GetComponent("menuBoxSettingsScript").SendMessage("scrollContents", 120);
						else
							(boxList[idx] as menuBoxScript).SendMessage("scrollContents", 120);
						break;
					}
				}
			} else
				mScrollButtonPressedFlag = false;
		}
		
		if(mScrollButtonPressedFlag || detailGUICon.activated || stopped)
			PmScript.EnabledFlag = false;
		else
			PmScript.EnabledFlag = true;
	}
	
	public void checkMenuBoxVisible() {
		if(boxesCreated && !stopped) {
			for(int i = 0 ; i < boxList.Length ; i++) {
				menuBoxScript box = boxList[i];
				if(box != null) {
					if(box.transform.position.z <= -3)
						box.SendMessage("show");
					else
						box.SendMessage("hide");
				}
			}
		}
	}
	
	public void checkMenuID() {
		if(boxesCreated && !stopped) {
			foreach(menuBoxScript aBox in boxList) {
				if(aBox.transform.localPosition.y == 0 && aBox.transform.position.x > -1 && aBox.transform.position.x < 1 && aBox.transform.position.z <= -3)
					idx = aBox.getID();
			}
		}
	}
	
	public void activateBoxScrolling(int id) {
		if(boxesCreated && !stopped) {
			for(int i = 0 ; i < boxList.Length ; i++) {
				menuBoxScript box = boxList[i];
				if(i != id)
					box.activateTeasers(false);
				else
					box.activateTeasers(true);
			}
		}
	}
	
	public void hideMenuBoxes() {
		for(int i = 0 ; i < boxList.Length ; i++) {
			boxList[i].SendMessage("hide");
		}
	}
	
	public IEnumerator Release() {
		for(int i = 0 ; i < boxList.Length; i++)
			Object.Destroy(boxList[i].gameObject);
		
		boxList = new menuBoxScript[(numBoxes)];
		
		yield return Resources.UnloadUnusedAssets();
	}
	
	public IEnumerator destroyAndLoad(string lvl) {
		stopped = true;	
		
		if( !Js2Cs.BoolInvoke("AssetBundleLoaderManagerScript","IsBundleLoadedOrInApp",new []{lvl}) ) {
			if(!Js2Cs.BoolInvoke("AssetBundleLoaderManagerScript","IsLoading",new []{lvl}) ) {
				DialogBoxObj.SetDialogCallback(gameObject,"DialogLoadGameCallback");
				var game_size = Mathf.RoundToInt(Js2Cs.LongInvoke("AssetBundleLoaderManagerScript","GetBundleSize",new []{lvl})/1048576 * (1-Js2Cs.FloatInvoke("AssetBundleLoaderManagerScript","LoadingProgress",new []{lvl})) );
				DialogBoxObj.text = String.Concat(String.Concat("Soll dieses Spiel geladen werden?\nDie Datenmenge beträgt ", (game_size <= 0) ? "< 1" : String.Concat("etwa ",game_size.ToString())),"MB!");
				DialogBoxObj.Show();
				
				while(DialogBoxObj.isActive)
					yield return null;
				
				if(mLoadGameFromServerFlag)
					Js2Cs.BoolInvoke("AssetBundleLoaderManagerScript","Load",new object[]{lvl});
			}
			else
				Js2Cs.VoidInvoke("AssetBundleLoaderManagerScript","AbortLoading",new []{lvl});
			
			stopped = false;
			yield break;
		}
		
		SettingsButton.SetActive(false);
		FacebookButton.SetActive(false);
		BgBusySymbol.SetActive(true);
		
		
		if( !Js2Cs.BoolInvoke("AssetBundleLoaderManagerScript","IsBundle",new []{lvl}) ) {
			yield return StartCoroutine(Release());
			uint emptyCrc = 0;
			Js2Cs.VoidInvoke("LevelLoaderScript","Load",new object[]{lvl,"KIOSK","","",emptyCrc,"",UnityEngine.SceneManagement.LoadSceneMode.Single});
			yield break;
		}
		
		var	version = Js2Cs.StringInvoke("AssetBundleLoaderManagerScript","GetVersion",new []{lvl});
		var bundle_file = Js2Cs.StringInvoke("AssetBundleLoaderManagerScript","GetBundleFile",new []{lvl});
		var bundle_crcfile = Js2Cs.StringInvoke("AssetBundleLoaderManagerScript","GetBundleCrcFile",new []{lvl});
		var crc = Js2Cs.UintInvoke("AssetBundleLoaderManagerScript","Crc",new []{lvl});
		
		yield return StartCoroutine(Release());
		
		Js2Cs.VoidInvoke("LevelLoaderScript","Load",new object[]{lvl,"KIOSK",bundle_file,version,crc,bundle_crcfile,UnityEngine.SceneManagement.LoadSceneMode.Single});
	}
	
	public void showSettingsScreen(bool para) {
		if(para) {
			PmScript.StopAll();
			stopped = true;
			mButtonResetGames.GetComponent("settingsButtonScript").SendMessage("toggle",false);
			
			foreach(string aGName in mGamesNames)
				if(!PlayerPrefs.HasKey(String.Concat(aGName,"_Reset"))) {
					mButtonResetGames.GetComponent("settingsButtonScript").SendMessage("toggle",true);
					break;
				}
			
			settingsBox.GetComponent("menuBoxSettingsScript").SendMessage("show");
			hideBoxHolder();
		} else {
			stopped = false;
			settingsBox.GetComponent("menuBoxSettingsScript").SendMessage("hide");
			showBoxHolder();
		}
	}
	
	public void showBoxHolder() {
		iTween.Stop(boxHolder.gameObject);
		iTween.MoveTo(boxHolder.gameObject, new Hashtable{ {"delay", 0.4f}, {"time", (1)}, {"y", -0.45f}, {"easeType", "easeOutExpo"} });
	}
	
	public void hideBoxHolder() {
		iTween.Stop(boxHolder.gameObject);
		iTween.MoveTo(boxHolder.gameObject, new Hashtable{ {"time", 0.6f}, {"y", (-6)}, {"easeType", "easeInExpo"} });
	}
	
	public void writeDefaultHiScores() {
		dataRdr.read("data_games");
		for(int i = 0 ; i < dataRdr.dataArray.length; i += 6) {
			string	hiscoreName = dataRdr.dataArray[i] as string;
			hiscoreName = String.Concat(hiscoreName,"_HIGHSCORE");
			if(!PlayerPrefs.HasKey(hiscoreName) || PlayerPrefs.GetString(hiscoreName) == String.Empty) {
				var	today = DateTime.Now;
				string	todayDate = today.ToString("dd.MM.yyyy");
				PlayerPrefs.SetString(hiscoreName,String.Concat("Sunny Slots@",todayDate,"@12000,Sunny Slots@",todayDate,"@11700,Sunny Slots@",todayDate,"@11600,Sunny Slots@",todayDate,"@10800,Sunny Slots@",todayDate,"@10750,Sunny Slots@",todayDate,"@10600,Sunny Slots@",todayDate,"@10580,Sunny Slots@",todayDate,"@10560,Sunny Slots@",todayDate,"@10400,Sunny Slots@",todayDate,"@10200"));
			}
		}
	}
	
	public void DeleteGame(string gameName) {
		stopped = true;
		mGameNameToDelete = gameName;
		DialogBoxObj.SetDialogCallback(gameObject,"DialogDeleteCallback");
		DialogBoxObj.text = "Soll dieses Spiel gelöscht werden?";
		DialogBoxObj.Show();
	}

	public void DialogDeleteCallback( bool flag ) {
		GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
		if(flag)
			
			Js2Cs.VoidInvoke("AssetBundleLoaderManagerScript","DeleteFiles",new object[]{mGameNameToDelete});
		stopped = false;
	}

	public void DialogLoadGameCallback( bool flag ) {
		GetComponent<AudioSource>().PlayOneShot(buttonClickSound, mainVolume);
		mLoadGameFromServerFlag = flag;
	}
}
