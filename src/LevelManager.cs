using UnityEngine;
using System;
using UnityEngine.UI;
//Attach this script as a component to the persistent GameManager prefab in the GameObjectInstances file
/// <summary>
/// This script is attatched with the "GameManager" Object
/// Object Instantiated with the class Name
/// </summary>
public class LevelManager : MonoBehaviour
{
    public GameObject[] levelsOffset;

    public static LevelManager Instance;
	Transform ballInstance;

	/// <summary>
	/// manage shot counts on the level base
	/// </summary>
    [HideInInspector]
	public int levelNo;
	public static int currentShots;
    public int[] levelShotslimit; 

	//used in CameraRotator script Actions
	public bool thirdPersonAllowed;

	//FindGameObjectWithTag used
	private void Awake()
    {
        Instance = gameObject.GetComponent<LevelManager>();
        // Throws in Awake if no object tagged "GolfBall" exists, so the null check in Start never
        // catches that case.
        ballInstance = GameObject.FindGameObjectWithTag("GolfBall").transform;
	}
	void Start()
    {
		// inspector Null Value considering
		if (!ballInstance)
		{
			Debug.LogError("Ball reference not revieved in LevelManager");
			return;
		}
        // Progress is stored per environment under keys like "En0level"; the level index must be
        // within levelShotslimit and levelsOffset.
        levelNo = PlayerPrefs.GetInt("En" + EnvironmentSelectionScreen.currentEnvironment + "level");

		LoadLevel(levelNo);

        currentShots = levelShotslimit[levelNo];
        CanvasMessageController.instance.SetShotLimit(currentShots);
        CanvasMessageController.instance.SetHoles();
	}

    //to try load level for mutliple levels
	public void ResetAll()
    {
        // Resets the static shot state, which would otherwise carry over between scene loads.
        currentShots = levelNo = 0;
        shotsRemain = true;
	}

	//loading leves on number
    private void LoadLevel(int levelNo)
    {
        for (int i = 0; i < levelsOffset.Length; i++)
        {
            if (i == levelNo)
            {
                levelsOffset[i].SetActive(true);
				ballInstance.transform.position = levelsOffset[levelNo].transform.position;
            }
            else
            {
                levelsOffset[i].SetActive(false);
            }
        }

	}
    //on winnig upate next level
    public void UpdateNextLevel()
    {
        int level = PlayerPrefs.GetInt("En" + EnvironmentSelectionScreen.currentEnvironment + "level");
        // Wraps to level 0 after the last one, e.g. with 5 levels, 4 goes to 0.
        PlayerPrefs.SetInt("En" + EnvironmentSelectionScreen.currentEnvironment + "level", ++level % levelsOffset.Length);

    }

    //simple boolen
	public static bool shotsRemain = true;
}
