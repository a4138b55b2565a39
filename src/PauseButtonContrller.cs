/*
 * Toggles pause by flipping Time.timeScale between 1 and 0 and showing or hiding the pause panel.
 */
using UnityEngine;

public class PauseButtonContrller : MonoBehaviour {
    public GameObject PauseButtonPanel;
	
    public void PauseGame()
    {
       
        // Any timeScale other than exactly 1 counts as paused, so the else branch resumes.
        if(Time.timeScale == 1)
        {
            PauseButtonPanel.SetActive(true);
            Time.timeScale = 0;
        }
        else
        {
            PauseButtonPanel.SetActive(false);
            Time.timeScale = 1;
        }

    }
    public void exitgame()
    {
        print("exit called");
        Application.Quit();

    }
  
}
