/*
 * On first run only, stores "Tutorial" as 1, then after one second shows the help panel and pauses
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HelpDesk : MonoBehaviour {

    public GameObject helpPanel;
    void Start()
    {
        if (PlayerPrefs.GetInt("Tutorial") == 0)
        {
            PlayerPrefs.SetInt("Tutorial", 1);
            StartCoroutine(wait());
        }
    }
    IEnumerator wait()
    {
        // The wait comes before timeScale is set to 0, because a WaitForSeconds at time scale 0
        // would stall.
        yield return new WaitForSeconds(1f);
        helpPanel.SetActive(true);
        Time.timeScale = 0;
    }
}
