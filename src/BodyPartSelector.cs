/*
 * Body-part button: plays a click, asks the parent PersonSkinController to move the camera to
 * bodyPart, and hides the model-change buttons.
 */
using UnityEngine;

public class BodyPartSelector : MonoBehaviour
{
    public BodyPart bodyPart;
    PersonSkinController personSkinController;
	[HideInInspector]
    public BodyPartSelector instance;

	private void Awake()
	{
		instance = this;
	}
	// Start is called before the first frame update
	void Start ()
    {
        // Looks up the controller among this object and its parents, logging an error if none is
        // found.
        if((personSkinController = GetComponentInParent<PersonSkinController>()) == null)
        {
            Debug.LogError("Person Skin controller not recieved");
        }
	}

    public void focusBodyPart()
    {
        ButtonSound.instance.PlaySound(SoundType.Heavy);
        personSkinController.UpdateBodyCameraAnimatoin(bodyPart);
        personSkinController.SetActiveModelChangeButtons(false);
    }

   
}
