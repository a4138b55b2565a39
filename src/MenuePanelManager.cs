using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
//this script is being used for managing the UI panels options shown in the menu canvas
//this script is attatched with EventSystem object in  Menue Canvas
public class MenuePanelManager : MonoBehaviour 
{
    public static bool otherPanelactive = false;
    MenuePanels  currentPanelMode;
    public Animator actionCamera;   
    public PanelScript[] panelslist;
    public GameObject             backButton;
    public Animator exitGamePanel;
	// Use this for initialization
	void Start ()
    {
		AdmobAds.Ads.RemoveTopCentreBanner();
		AdmobAds.Ads.ShowTopCentreBanner();
        // Always stores 1 when the menu starts.
        PlayerPrefs.SetInt("player", 1);
        Application.targetFrameRate = 60;

    }
	//Try for Unity ADs
	//Check unity AD Documentation for this reward
	public void TryUnityAdd()
	{
		AdmobAds.Ads.UnityCall();
	}
    //to set The panel mode to active on taking action
    public void SetCurrentPanel(MenuePanels RecievedPanel)
    {
        currentPanelMode = RecievedPanel;

		//deactivating backbutton
        if (RecievedPanel == MenuePanels.Top)
        {
            backButton.SetActive(false);
        }
        else
        {
            backButton.SetActive(true);
        }         

        ActivateSelectedPanel();
    } 
    //activating panel on choice selection 
    void ActivateSelectedPanel()
    {
        foreach (PanelScript p in panelslist)
        {
            if (p)
            { 
                    // Each panel's PanelState name doubles as a bool parameter on the camera
                    // Animator.
                    if (currentPanelMode == p.PanelState)
                    {
                        p.SetAnimtion(true);
                        actionCamera.SetBool(currentPanelMode.ToString(), true);
                    }
                    else
                    {
                        p.SetAnimtion(false);
                        if (actionCamera.GetBool(p.PanelState.ToString()))
                            actionCamera.SetBool(p.PanelState.ToString(), false);
                    }               
            }
            else
            {
                Debug.LogError("Panel object not recieved");
            }
        }
    }

    //wnabled on clicking exit game button in the menu canvas
    public void ExitGame()
    {
        exitGamePanel.SetBool("Exit",true);
    }

    //Try other games Link
    public void MoreGames()
    {

    }

    //Link Privacy policy
    public void PrivacyPolicy()
    {

    }

    //Link for rate us 
    public void RateUs()
    {

    }

    public void ExitYesNo(bool status)
    {
        exitGamePanel.SetBool("Exit",status);

        // Application.Quit has no effect in the editor.
        if(status)
            Application.Quit();


    }

}
