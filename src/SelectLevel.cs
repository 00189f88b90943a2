/*
 * Drives a three-page level picker made of GUITextures: thirty level buttons over three maps that
 * slide with iTween. Start fits every element, hides the buttons and slides the first map in; when
 * a map's tween completes, a CheckLevelLocks method shows that page's ten buttons. clickcontrol
 * handles each mouse press, moving between pages through the count state or launching an active
 * level.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour
{
    GUITexture[] Levels = new GUITexture[30];
    Vector3[] LvlPosi = new Vector3[30];

    Color col;

    GUITexture map1;
    GUITexture map2;
    GUITexture map3;
    /// <summary>
    /// mapposi1 is the centre a page slides into; mapposi2 lies off to the left, mapposi3 off to
    /// the right.
    /// </summary>
    Vector3 mapposi1 = new Vector3(0, -0.02f, 1);
    Vector3 mapposi2 = new Vector3(-2, -0.02f, 1);
    Vector3 mapposi3 = new Vector3(1, -0.02f, 1);
    /// <summary>
    /// Page state: 1 and 3 are the first and third maps; 2 and 4 are both the second map, reached
    /// by Next from 1 or Back from 3.
    /// </summary>
    int count = 1;
    GUITexture NextBt;
    GUITexture BackBt;

    GUITexture Levelselect;
    int lvn;


    GUITexture Home;
    GUITexture BlackScreen;

    void Start()
    {
        Debug.Log("working");

        Home = GUIUtils.FindAndFit("Home");
        BlackScreen = GUIUtils.FindAndFit("BlackScreen");
        BlackScreen.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        Levelselect = GUIUtils.FindAndFit("Levelselect");
        NextBt = GUIUtils.FindAndFit("NextBt");
        BackBt = GUIUtils.FindAndFit("BackBt");
        BackBt.gameObject.SetActive(false);
        map1 = GUIUtils.FindAndFit("Map1");
        map2 = GUIUtils.FindAndFit("Map2");
        map3 = GUIUtils.FindAndFit("Map3");

        for (int i = 1; i <= Levels.Length; i++)
        {
            // Buttons are found by name, so index i - 1 holds level i.
            Levels[i - 1] = GUIUtils.FindAndFit("Level" + i);

            LvlPosi[i - 1] = Levels[i - 1].transform.position;
            lvn = 0;
        }

        LockAnim();
        iTween.MoveTo(Levelselect.gameObject, iTween.Hash("x", 0.3, "y", 0.88, "z", 3, "time", 0.5f, "delay", 0.2, "easetype", "easeOutBack"));
        // Buttons show only after this tween ends, when onComplete calls CheckLevelLocks.
        iTween.MoveTo(map1.gameObject, iTween.Hash("x",mapposi1.x,"y",mapposi1.y,"z",mapposi1.z,"time",1f,"delay",0.4, "onComplete", "CheckLevelLocks", "onCompleteTarget",gameObject));
    }
   /// <summary>
   /// Hides every button using col with alpha 0, then turns col into half-transparent grey for the
   /// CheckLevelLocks methods to apply, so it must run before them.
   /// </summary>
   void LockAnim()
    {
        col.a = 0;
     for (int i = 1; i <=Levels.Length; i++)
     {
         Levels[i-1].color = col;
         Levels[i-1].gameObject.SetActive(false);
     }
     col.r= 0.5f;
     col.g = 0.5f;
     col.b = 0.5f;
     col.a = 0.5f;
    }
   /// <summary>
   /// Shows levels 1 to 10; the numbered variants below do the same for 11 to 20 and 21 to 30.
   /// </summary>
   void CheckLevelLocks()
    {  
        for (int i = 1; i <= 10; i++)
        {
            Levels[i - 1].color = col;
            Levels[i - 1].gameObject.SetActive(true);
            print("heloo");
        }
    }

   void CheckLevelLocks2()
   {  
       for (int i = 11; i <= 20; i++)
       {
           Levels[i - 1].color = col;
           Levels[i - 1].gameObject.SetActive(true);
           print("heloo");
       }
   }

   void CheckLevelLocks3()
   {
       for (int i = 21; i <= 30; i++)
       {
           Levels[i - 1].color = col;
           Levels[i - 1].gameObject.SetActive(true);
           print("heloo");
       }
   }

   void clickcontrol(Vector2 pos)
   {
        if (Home.GetScreenRect().Contains(pos))
        {

            Application.LoadLevel("Menu"); 
        }
        if (NextBt.GetScreenRect().Contains(pos))
        {
            // Forward: the current map slides left to mapposi2, the next reaches the centre, and
            // its buttons appear when that tween ends.
            if (count == 1)
            {
                count = 2;
                lvn = 10;
                LockAnim();
                iTween.MoveTo(map1.gameObject, iTween.Hash("x", mapposi2.x, "y", mapposi2.y, "z", mapposi2.z, "time", 1f, "delay", 0.2));
                iTween.MoveTo(map2.gameObject, iTween.Hash("x", mapposi1.x, "y", mapposi1.y, "z", mapposi1.z, "time", 1f, "delay", 0.4, "onComplete", "CheckLevelLocks2", "onCompleteTarget", gameObject));
                BackBt.gameObject.SetActive(true);
            }
            else if(count==2 || count==4)
            {
                count = 3;
                lvn = 30;
                LockAnim();
                iTween.MoveTo(map2.gameObject, iTween.Hash("x", mapposi2.x, "y", mapposi2.y, "z", mapposi2.z, "time", 1f, "delay", 0.2));
                iTween.MoveTo(map3.gameObject, iTween.Hash("x", mapposi1.x, "y", mapposi1.y, "z", mapposi1.z, "time", 1f, "delay", 0.4,"onComplete", "CheckLevelLocks3", "onCompleteTarget", gameObject));
                NextBt.gameObject.SetActive(false);
            }
        }
        if (BackBt.GetScreenRect().Contains(pos))
        {
            // Backward: the current map slides right to mapposi3's x and the previous map returns
            // to the centre.
            if (count == 3)
            {
                count = 4;
                lvn = 10;
                LockAnim();
                iTween.MoveTo(map3.gameObject, iTween.Hash("x", mapposi3.x, "y", mapposi2.y, "z", mapposi2.z, "time", 1f, "delay", 0.2));
                iTween.MoveTo(map2.gameObject, iTween.Hash("x", mapposi1.x, "y", mapposi1.y, "z", mapposi1.z, "time", 1f, "delay", 0.4, "onComplete", "CheckLevelLocks2", "onCompleteTarget", gameObject));
                NextBt.gameObject.SetActive(true);
            }
            else if (count == 4 || count==2)
            {
                count = 1;
                lvn = 0;
                LockAnim();
                iTween.MoveTo(map2.gameObject, iTween.Hash("x", mapposi3.x, "y", mapposi2.y, "z", mapposi2.z, "time", 1f, "delay", 0.2));
                iTween.MoveTo(map1.gameObject, iTween.Hash("x", mapposi1.x, "y", mapposi1.y, "z", mapposi1.z, "time", 1f, "delay", 0.4, "onComplete", "CheckLevelLocks", "onCompleteTarget", gameObject));
                BackBt.gameObject.SetActive(false);
            }
        }
        
        for (int i = 1; i <= Levels.Length; i++) {
            if (Levels[i - 1].GetScreenRect().Contains(pos))
            {
                // Buttons hidden during a page change can't start a level.
                if (Levels[i - 1].gameObject.activeInHierarchy)
                {

                    Menu.CurrentLevel = i;
                    Menu.LevelNo = "Level" + i;
                    if (i == 1)
                    {
                        Application.LoadLevel("Help");
                    }
                    else if (i <= 20)
                    {
                        Application.LoadLevel(Menu.LevelNo);
                        // Start time is 10 plus the stored remaining time at index i - 2: level 2
                        // reads element 0, level 20 element 18. Level 1 goes to Help without it.
                        StartGame.initTime = 10 + PlayerPrefsX.GetIntArray("gameEnum.RemainingTime")[i - 2];
                    }
                    else if (i > 20)
                    {
                        // Third-page buttons load a scene numbered ten higher: button 21 loads
                        // Level31, while CurrentLevel stays 21.
                        Menu.LevelNo = "Level" + (i + 10);
                        Application.LoadLevel(Menu.LevelNo);
                        StartGame.initTime = 10 + PlayerPrefsX.GetIntArray("gameEnum.RemainingTime")[i - 2];
                 
                    }
                }
            }
        }
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }
    }
}
