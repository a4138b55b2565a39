/*
 * Shows or hides this panel by setting the Animator bool named after PanelState; Start must run
 * before SetAnimtion.
 */
using UnityEngine;

public class PanelScript : MonoBehaviour {

    public MenuePanels PanelState;
    private Animator panelAnimator;
	void Start () {
        panelAnimator = GetComponent<Animator>();
	}

    public void SetAnimtion(bool state)
    {
       
        panelAnimator.SetBool(PanelState.ToString(),state);

    }
	
}
