/*
 * Runs the main menu of GUITexture buttons: Start finds and fits them, slides them in with iTween,
 * hides the settings panel and seeds saved progress. Each left click is tested against button
 * screen rects; settings opens the panel, home closes it, and settingson blocks play and settings
 * while it is open.
 */
using UnityEngine;

public class menunew : MonoBehaviour {
	
	GUITexture play;
	GUITexture leaderboard;
	GUITexture achivment;
	GUITexture settings;
	GUITexture moregames;
	GUITexture strip;
	GUITexture preview;
	GUITexture optionsbox;
	GUITexture home;
	GUITexture soundon;
	GUITexture moregamesn;
	GUITexture title;
	public GUITexture[] settingsarr;
	bool settingson;
	
	
	Color cone;
	Color czero;

	public GUITexture BlackImage;
	GUI cc;
	/// <summary>
	/// Stores each settingsarr item's original position for settingsfun to restore; with four
	/// slots, settingsarr may hold at most four items.
	/// </summary>
	private Vector3[] newposi = new Vector3[4];

	// Use this for initialization
	void Start () {


		if (gameConfigs.mee) 
		{
			gameConfigs.mee.runActions (gameConfigs.MENU_page, 1);
			Debug.Log("LevelCompletedAd");
		}
		settingson = false;
		settings = GUIUtils.FindAndFit ("settings");
		title = GUIUtils.FindAndFit ("title");
		achivment = GUIUtils.FindAndFit ("achivment");
		play = GUIUtils.FindAndFit ("play");
		moregames= GUIUtils.FindAndFit ("moregames");
		leaderboard= GUIUtils.FindAndFit ("leaderboard");
		preview = GUIUtils.FindAndFit ("prw");
		strip = GUIUtils.FindAndFit ("strip");
		optionsbox= GUIUtils.FindAndFit ("optionsbox");
		
		
		cone.a = 1.0f;
		czero.a = 0f;
		home = GUIUtils.FindAndFit ("home" );
		soundon= GUIUtils.FindAndFit ("soundon");
		moregamesn= GUIUtils.FindAndFit ("moregamesn");
		for(int i=0;i<settingsarr.Length;i++)
		{
			newposi[i]=settingsarr[i].transform.position;
			// Zero time snaps the item to viewport x = 1, the right edge, where it stays until
			// settingsfun brings it back.
			iTween.MoveTo(settingsarr[i].gameObject, iTween.Hash("x", 1,"time", 0,"delay", 0));
		}
		// Ensures at least the first level is unlocked on a fresh install, where GetInt returns 0.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)<=0){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
		}
		
		// The key is the literal text in quotes rather than a gameEnum field's value.
		if(PlayerPrefsX.GetIntArray("gameEnum.RemainingTime")==null){
			PlayerPrefsX.SetIntArray("gameEnum.RemainingTime", gameEnum.RemainingTimes);//stores the default remaining times from gameEnum
		}else{
			gameEnum.RemainingTimes=PlayerPrefsX.GetIntArray("gameEnum.RemainingTime");//else set the gameEnum array to the stored array
		}

		
		menutween ();
		settingsremove ();
		
	}
	
	void menutween(){
		
		// Staggered delays bring in play first at 0.5 s and more games last at 1.4 s.
		iTween.MoveTo(strip.gameObject, iTween.Hash("x",0.94, "time", 0.5,"delay", 0.1, "easetype", "easeOutBack"));
		iTween.MoveTo(settings.gameObject, iTween.Hash("y", 0.02, "time", 0.5,"delay", 1.2, "easetype", "easeOutBack"));
		iTween.MoveTo(achivment.gameObject, iTween.Hash("y", 0.02, "time", 0.5,"delay", 0.7, "easetype", "easeOutBack"));
		iTween.MoveTo(play.gameObject, iTween.Hash("y", 0.18, "time", 0.5,"delay", 0.5, "easetype", "easeOutBack"));
		iTween.MoveTo(moregames.gameObject, iTween.Hash("y", 0.02, "time", 0.5,"delay", 1.4, "easetype", "easeOutBack"));
		iTween.MoveTo(leaderboard.gameObject, iTween.Hash("y", 0.02, "time", 0.5,"delay", 0.9, "easetype", "easeOutBack"));
		
		
	}
	
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			clickcontrol(Input.mousePosition);
		}
		
		
	}
	
	void settingsremove(){
		for(int i=settingsarr.Length;i>0;i--)
		{
			// Runs from the last item down, so with three items the delays are 0, 0.2 and 0.4 s
			// for items 2, 1 and 0.
			iTween.MoveTo(settingsarr[i-1].gameObject, iTween.Hash("x", 1, "time", 0.3,"delay", 0.2*(settingsarr.Length-i)));
			settingsarr[i-1].enabled=false;
		}
		settingson=false;
		BlackImage.enabled=false;
	}
	
	void settingsfun(){
		for(int i=0;i<settingsarr.Length;i++)
		{
			settingsarr[i].enabled=true;
			// Item i returns to its stored position after 0.2*(i+1) s, so the first shows at 0.2 s
			// and each next one 0.2 s later.
			iTween.MoveTo(settingsarr[i].gameObject, iTween.Hash("x", newposi[i].x,"y", newposi[i].y, "z", newposi[i].z ,"time", 0.5,"delay", 0.2*(i+1) ,"easetype","easeOutBack"));
		}
		BlackImage.enabled=true;
	}
	
	
	void clickcontrol(Vector2 pos)
	{
		if(!settingson)
		{
			if(settings.GetScreenRect().Contains(pos))
			{
				settingson=true;
				settingsfun();
			}
			if(play.GetScreenRect().Contains(pos))
			{
				Application.LoadLevel("SelectLevel");
			}
		}
		
		// Home, more games, leaderboard and achievement stay clickable even while the panel is
		// open.
		if(home.GetScreenRect().Contains(pos))
		{
			settingsremove();
		}

		if(moregames.GetScreenRect().Contains(pos))
		{
			print("moregames");
			Application.OpenURL("market://search?q=pub:Wellavik Games");
		}
		if(moregamesn.GetScreenRect().Contains(pos))
		{
			print("moregames");
			Application.OpenURL("market://search?q=pub:Wellavik Games");
		}
		if(leaderboard.GetScreenRect().Contains(pos))
		{
			GSConfig.ShowLeaderBoard();
			print("leasder");
			
		}
		if(achivment.GetScreenRect().Contains(pos))
		{
			GSConfig.ShowAchievements();
			print("achivment");
		}
		
	}
}
