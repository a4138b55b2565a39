/*
 * Handlers for the in-game menu buttons. Each removes two banners. The scene-changing handlers
 * show a loading screen and reset BallHitManager before loading the main menu or reloading "Game".
 * Restart also sends a LevelRestart analytics event, and Resume only unpauses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class ScreenPanels : MonoBehaviour {

    private int levelNo;

    public void BackToMainMenue()
    {
        AdmobAds.Ads.RemoveBottomRightBanner();
        AdmobAds.Ads.RemoveTopRightBanner();
        CanvasMessageController.instance.ShowLoadingScreen(); 
        BallHitManager.Instance.ResetAll();
        Application.LoadLevel("Mainmenuescene");
    }

    public void Restart()
    {
        AdmobAds.Ads.RemoveBottomRightBanner();
        AdmobAds.Ads.RemoveTopRightBanner();

        // For a positive saved level, the same value is written back, and the event logs the
        // environment and level as one-based numbers. For example, level index 0 reports Level 1.
        levelNo = PlayerPrefs.GetInt("currentLevel");
        if (levelNo>0)
        {
            PlayerPrefs.SetInt("currentLevel", levelNo);
            Dictionary<string, object> item = new Dictionary<string, object>()
                {
                   { "Environment " , EnvironmentSelectionScreen.currentEnvironment+1},
                   {"Level" ,LevelManager.Instance.levelNo+1 }
                    
                }; 
            Analytics.CustomEvent("LevelRestart", item);
           
        }
        
        CanvasMessageController.instance.ShowLoadingScreen(); 
         BallHitManager.Instance.ResetAll();
        Application.LoadLevel("Game");
    }
    public void Resume(GameObject gamePausePanel)
    {
        AdmobAds.Ads.RemoveBottomRightBanner();
        AdmobAds.Ads.RemoveTopRightBanner();
        // Resume restores timeScale to 1 itself; the panel passed in is only hidden.
        Time.timeScale = 1;
        gamePausePanel.SetActive(false);
    }
    public void Next()
    {
        AdmobAds.Ads.RemoveBottomRightBanner();
        AdmobAds.Ads.RemoveTopRightBanner();
        CanvasMessageController.instance.ShowLoadingScreen(); 
        BallHitManager.Instance.ResetAll();
        Application.LoadLevel("Game");
    }

}
