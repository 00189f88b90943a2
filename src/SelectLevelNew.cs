/*
 * Shows a level map the player scrolls by dragging sideways and picks from by tapping. Start hides
 * the thirty Lv objects and shows only as many as the stored LevelsUnlocked count, at least one.
 * Update turns drag into a horizontal shift that glides on after release and clamps the position;
 * on release, MovementControl raycasts and loads the touched level unless the map was moving.
 */
using UnityEngine;

public class SelectLevelNew : MonoBehaviour
{

    public int LevelsNo = 1;

    GUITexture AllLevels1;
    GUITexture AllLevels2;

    GameObject[] Levels;
    Vector3[] LvlPosi;
    GameObject MAP;

    public GameObject Effect;
    Ray ray = new Ray();
    RaycastHit hit = new RaycastHit();

    private Vector3[] Ls_effectsposi = new Vector3[30];

    private float XX;
    private float YY;
    private float tempx;
    private float tempy;

    private Vector2 currentPos;
    public int[] newtemp = new int[30];


    private bool canPlayerMove;
    private string levelName;
    private bool onpress;
    float minimumDrag = 20.0f;
    float xdiff;
    Vector3 camdif = new Vector3();
    Vector3 initposi = new Vector3();
    Vector3 diff = new Vector3();
    float offset = 0.0023f;

    Vector3 speed = new Vector3(0, 2f, 0);
    private float initx;

    bool isMoving;


    void Start()
    {
        Input.multiTouchEnabled = false;
        isMoving = false;


        MAP = GameObject.Find("MAP");
        Levels = new GameObject[30];
        LvlPosi = new Vector3[LevelsNo];



        // A zero or negative Time1 is stored as 0, so the start time set on a level tap is at
        // least 30.
        if (PlayerPrefs.GetInt("Time1") <= 0)
        {
            PlayerPrefs.SetInt("Time1", 0);
        }

        for (int i = 1; i <= Levels.Length; i++)
        {
            Levels[i - 1] = GameObject.Find("Lv" + i);
            Levels[i - 1].SetActive(false);
        }


        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= 1)
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
        }

        // A count of 3 shows Lv1 to Lv3.
        for (int i = 0; i < PlayerPrefs.GetInt(gameEnum.LevelsUnlocked); i++)
        {
            Levels[i].SetActive(true);
        }
        PlayerPrefs.SetInt("SelectedLevel", 1);
    }


    void Update()
    {
        Effect.transform.Rotate(speed);
        if (Input.GetMouseButtonDown(0))
        {
            onpress = true;
            initx = Input.mousePosition.x;          

        }

        if (Input.GetMouseButtonUp(0))
        {
            onpress = false;
            MovementControl(Input.mousePosition);
            
        }

        // Uses xdiff from earlier frames; more than half a pixel per frame counts as moving. A
        // press resets initx, so a tap leaves xdiff at 0.
        if (xdiff < -0.5f || xdiff > 0.5f)
        {
            isMoving = true;
        }
        else
        {
            isMoving = false;
        }

        if (onpress){
            xdiff = Input.mousePosition.x - initx;
            initx = Input.mousePosition.x;

            // 100 pixels of drag on a 1000-pixel-wide screen gives 0.1, and the map moves opposite
            // the pointer.
            offset = xdiff / Screen.width;
            
        }
        else
        {
            // After release the shift shrinks 5% per frame, 0.1 then 0.095, so the map glides and
            // slows.
            offset = offset * 0.95f;
        }
        transform.Translate(-offset, 0, 0);

        // Keeps x between 0.166 and 2.948619.
        if (transform.position.x <0.166)
        {
            transform.position = new Vector3(0.166f, transform.position.y, transform.position.z);
        }

        if (transform.position.x > 2.948619)
        {
            transform.position = new Vector3(2.948619f, transform.position.y, transform.position.z);
        }

    }

    void MovementControl(Vector2 position)
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray, out hit))
        {
            if (hit.transform.name == "Home")
            {
                Application.LoadLevel("menu_test");
            }

            for (int i = 1; i <= Levels.Length; i++)
            {
                // Ignored while the map drags or glides, so releasing a drag over a level doesn't
                // open it.
                if (hit.transform.name == "Lv" + i && !isMoving)
                {
                    PlayerPrefs.SetInt("SelectedLevel", i);

                    Debug.Log(PlayerPrefs.GetInt("SelectedLevel"));
                    Menu.CurrentLevel = i;
                    Menu.LevelNo = "Level" + i;

                    // Every level starts with 30 seconds plus the stored Time1 value.
                    StartGame.initTime = 30 + PlayerPrefs.GetInt("Time1");

                    if (i == 1)
                    {
                        Application.LoadLevel("Help");
                    }
                    else
                    {
                        Application.LoadLevel(Menu.LevelNo);
                    }
                }
            }
        }
    }
}
