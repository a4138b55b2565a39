/*
 * Menu button handler that plays a click, asks the panel manager (found by tag in Start) to show
 * the panel in PanelState, and then shows a top banner ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionEvents : MonoBehaviour {

    MenuePanelManager menuePanelManager;

    public Button gameSceneButton;

    public MenuePanels PanelState;

    private void Start()
    {
        menuePanelManager = GameObject.FindGameObjectWithTag("PanelManger").GetComponent<MenuePanelManager>();

        if (!menuePanelManager)
        {
            Debug.LogError("MenuePanelManager reference not recieved from GameObject with tag PanelManger");
        }
    }

    //Enable Specified PanelState
    public void SetPanelManager()
    {


        if(PanelState == MenuePanels.CharacterSelection_mode || PanelState == MenuePanels.GolfCourseSelection_mode)
        {
            Debug.LogError("Running add");     
         
        }

        ButtonSound.instance.PlaySound(SoundType.Heavy);
        

        // The button is hidden first and re-enabled only for MainMenu_mode, so every other panel
        // leaves the game-scene button off.
        gameSceneButton.gameObject.SetActive(false);

        if(PanelState == MenuePanels.MainMenu_mode)
        {
            gameSceneButton.gameObject.SetActive(true);
        }
          
        menuePanelManager.SetCurrentPanel(PanelState);
        AdmobAds.Ads.ShowTopCentreBanner();
    }

}
