/*
 * Drives the in-game HUD through a static instance, so other scripts can push shot counts, hole
 * number, flag distance, power fill, ground type and drive mode into its Text and Image fields.
 * The shot count itself is LevelManager's static currentShots, which DecrementRemainingShots
 * lowers before clearing LevelManager.shotsRemain at zero. Win and fail each send an Analytics
 * custom event, then start a coroutine that shows the panel after a delay and calls ad methods a
 * second later. The pause panel opens only when no shot is in flight.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System;
public class CanvasMessageController : MonoBehaviour
{
    [Header("Text")]
    public Text CounterText;
    public Text FlagDistance;
    public Text shotsRemain;
    public Text holeText;
    public Text groundPortion;   
	public Text driveMode;   
	public Image powerBar;
    public Image power;
    [HideInInspector]
    public Animator CounterTextAnimtor;
    private bool helpDesk = true;
    /// <summary>
    /// Assigned in Awake; callers such as LevelManager.Start use it, so it is null for anything
    /// that runs before this Awake.
    /// </summary>
    public static CanvasMessageController instance;
    [Header("game Objects")]
    public GameObject CounterSound;
    private bool activatedBefore;
  
    #region Game objects

    public GameObject pauseGamePanel;
    public GameObject levelFailPanel;
    public GameObject levelCompletePanel;
    public GameObject loadingScreenPanel;    
	public GameObject helpDeskPanel;  
    public GameObject screenFadeOut;
    public GameObject speedImageEffect;
    public GameObject pauseButton;
    public GameObject takeShotButton;
	#endregion game Objects

	/// <summary>
	/// Script references
	/// </summary>
	private LevelManager levelManager;
    private void Awake()
    {
		// GotoGamePlay shows this large landscape banner while the Game scene loads, and it is
		// removed here on creation.
		AdmobAds.Ads.RemoveTopLargeBannerLandScape();
		instance = GetComponent<CanvasMessageController>();
	}
    
	void Start()
	{
       // An unset key reads as 0, so the fade-out object stays inactive until "showTutorial" is
       // stored as nonzero.
       if (PlayerPrefs.GetInt("showTutorial") != 0)            
            screenFadeOut.SetActive(true);
        
	}
    private void OnEnable()
    {
		AdmobAds.Ads.RemoveTopCentreBanner();

    }

	#region Button Methods

	// Reseting camera to it's orignal postion
	//Action cmera is also called "TargetPollAction"
	//Attatched with "TargetPolActionCamera" Script
	public void ResetActionCamera()
	{
        ButtonSound.instance.PlaySound(SoundType.Heavy);
        // The take-shot button is hidden by zero scale rather than deactivation, so
        // ShowTakeShotButton brings it back by restoring scale one.
        TargetPolActionCamera.instance.backToOrignalPos = true;
        takeShotButton.transform.localScale = Vector3.zero;
        BallHitManager.Instance.ballRoatorController.enabled = true;
	}

    public void ShowTakeShotButton()
    {
        takeShotButton.transform.localScale = Vector3.one;
    }
    /// <summary>
    /// Hole Number
    /// </summary>

    public void SetHoles()
    {
       // levelNo is zero-based, so level 0 shows as hole 1.
       holeText.text = (LevelManager.Instance.levelNo+1).ToString();
    }

	// Setting text component with flagGameObject distance to ball
	public void SetflagDistance()
	{
		// "F1" keeps one decimal place, e.g. 12.345 shows as "12.3".
		FlagDistance.text = BallHitManager.flagDistance.ToString("F1");
	}

	public void PlaySpeedEffect()
	{
		speedImageEffect.GetComponent<Animator>().SetTrigger("SpeedEffect");
	}
    /// <summary>
    /// OnPauseButtonClick
    /// </summary>
    /// <param name="status"></param>
    public void setPauseButtonActivationStatus(bool status)
    {
        pauseButton.SetActive(status);

    }
	public void SetRemainingShots(int shots)
    {
        //Setting remaining shots for on screen canvas
        shotsRemain.text = shots.ToString();
    }

    #region UI METHODS

    /// <summary>
    /// Power bar
    /// </summary>
    /// <param name="value"></param>
    public void SetPower(float value)
    {
        // fillAmount works on a 0 to 1 range, so value is a fraction, e.g. 0.5 fills half the bar.
        power.fillAmount = value;

    }

    public void SetShotLimit(int limit)
	{
		shotsRemain.text = limit.ToString();
	}
    public void SetGroundPortion(GroundPart ground)
    {
        // Shows the enum member name as is, e.g. "NiceShotFairway".
        groundPortion.text = ground.ToString();
    }

    public void SetDriveMode(string mode)
    {
        driveMode.text = mode;
    }
    #endregion
    /// <summary>
    /// Shot is over 
    /// </summary>
    public void DecrementRemainingShots()
    {
        // Only exactly zero clears LevelManager.shotsRemain; e.g. going from 1 to 0 shows "0" and
        // sets the flag false, while 3 to 2 only updates the text.
        LevelManager.currentShots -= 1;

        if (LevelManager.currentShots == 0)
        {
            shotsRemain.text = LevelManager.currentShots.ToString();

            LevelManager.shotsRemain = false;
        }

        else
        {
            //Setting remaining shots for on screen canvas
            shotsRemain.text = LevelManager.currentShots.ToString();

        }
    }

	#endregion
	#region GamePanel Menues

	/// <summary>
	/// Showing GameEndPanel
	/// </summary>
	public void ShowGameEndPanel()
	{
		PlayerPrefs.SetInt("ContinuousLevel", 0);

		Dictionary<string, object> param = new Dictionary<string, object>();
		// The win event uses the same keys, including the trailing space in "Environment ", and
		// both values are shifted to 1-based.
		param.Add("Environment ",EnvironmentSelectionScreen.currentEnvironment+1);
		param.Add("Level",LevelManager.Instance.levelNo+1);

		Analytics.CustomEvent("LevelFail", param);

		// The fail panel waits 1 second, while the win panel waits 4.
		StartCoroutine(WaitAndDisplayPanel(levelFailPanel, 1f));
	}

	/// <summary>
	/// Invokving game pause Panel
	/// </summary>
	public void ShowGamePausePanel()
	{
		// The ad calls run even when the panel then stays closed because a shot is in flight.
		AdmobAds.Ads.ShowBottomRightBanner();
		AdmobAds.Ads.ShowTopRightBanner();
		AdmobAds.Ads.LevelCompleteOrPauseAdsCall();

		ButtonSound.instance.PlaySound(SoundType.Heavy);

        if(!BallHitManager.Shothitted)
		pauseGamePanel.SetActive(true);
	}
	IEnumerator wait(float time)
	{
		yield return new WaitForSeconds(time);
		Time.timeScale = 0;
	}
	/// <summary>
	/// Showing Game WinPanel
	/// </summary>
	public void ShowGameWinPanel()
	{
		Dictionary<string, object> param = new Dictionary<string, object>();
		param.Add("Environment ", EnvironmentSelectionScreen.currentEnvironment + 1);
		param.Add("Level", LevelManager.Instance.levelNo + 1);

		Analytics.CustomEvent("LevelWins", param);

		StartCoroutine(WaitAndDisplayPanel(levelCompletePanel, 4f));
	}

	public void ShowLoadingScreen()
	{
		AdmobAds.Ads.ShowTopCentreBanner();
		loadingScreenPanel.SetActive(true);
	}
    /// <summary>
    /// Activating help Desk
    /// </summary>
    public void ShowHelpDesk(GameObject helpPanel)
    {
        // helpDesk starts true, so the first call hides the panel, and later calls alternate.
        // Setting timeScale to 1 undoes the pause HelpDesk applies when it first shows the
        // tutorial.
        helpDesk = !helpDesk;

        ButtonSound.instance.PlaySound(SoundType.Heavy);
        helpPanel.SetActive(helpDesk);
        Time.timeScale = 1;
    }
	#endregion GamePlayMenues

    void setTime()
    {

    }
    /// <summary>
    /// This method waits for the time specified and shows the respective panel
    /// </summary>
    IEnumerator WaitAndDisplayPanel(GameObject panel, float time)
	{
		// WaitForSeconds counts scaled time, so while Time.timeScale is 0 this wait does not
		// finish.
		yield return new WaitForSeconds(time);
		panel.SetActive(true);


       
        yield return new WaitForSeconds(1);

		// The branch is chosen by object name: only an object named exactly "GameWinPanel" gets
		// the win ads, and any other panel, such as levelFailPanel, takes the fail branch.
		if (panel.name == "GameWinPanel")
		{
			AdmobAds.Ads.LevelCompleteOrPauseAdsCall();
			AdmobAds.Ads.ShowBottomRightBanner();
			AdmobAds.Ads.ShowTopRightBanner();
		}
		else
		{
			Debug.LogError("GameFailed");
			AdmobAds.Ads.ShowBottomRightBanner();
			AdmobAds.Ads.LevelFailedAdsCall();
			AdmobAds.Ads.ShowTopRightBanner();

		}
	}
}
