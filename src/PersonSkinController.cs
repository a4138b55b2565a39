/*
 * Lets the player restyle a character one body part at a time. UpdateBodyCameraAnimatoin picks a
 * part and moves the action camera to it. ChangeTexture then steps through textures named after
 * the part plus a number, in the current player's list, and applies a match to the material that
 * has the part's name. DoneCustomization returns the camera to Back. currentPlayer follows
 * ModelSelecter through an event subscribed in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

/// <summary>
/// These names double as Animator bool names and as texture and material name prefixes, so renaming
/// a member breaks those lookups.
/// </summary>
public enum BodyPart
{
    Body,
    Head,
    Back
}
[Serializable]
public class PersonSkinController : MonoBehaviour {

 [Header("List of Players")]
    public Player[] players;
    public PlayerTextures[] playerTexture;
    public Texture[] defaulTexture;
    public Animator actionCamera;
    [HideInInspector]
    public PersonSkinController instance;
    public Button backButton;
    public GameObject DoneButton;
    public GameObject modelButtonsGroup;
    private BodyPart currenBodyPart;
    private int currentPlayer,index,previousIndex;
	public void OpenPlayerCustomizationMode()
	{
	}
	void Awake () 
	{
        instance = this;
	}
    private void ModelChanged()
    {

        currentPlayer = ModelSelecter.currentPlayer;
    }
    void Start()
    {

        ModelSelecter.instance.UpdateOnCharacterChange += ModelChanged;
    }

    public void UpdateBodyCameraAnimatoin(BodyPart bodyPart)
    {
        // Only the chosen part's bool is set true; the loop clears the other bools and swaps the
        // Back button for the Done button.
        actionCamera.SetBool(bodyPart.ToString(),true);

        currenBodyPart = bodyPart;

        foreach (BodyPart part in System.Enum.GetValues(typeof(BodyPart)))
        {

            // Compares parts by their name strings.
            if(part.ToString() == bodyPart.ToString())
            {
                continue; 

            }
            else
            {
                actionCamera.SetBool(part.ToString(), false);
                DoneButton.gameObject.SetActive(true);
                backButton.gameObject.SetActive(false);

            }

        }


    }

    public void DoneCustomization()
    {
        ButtonSound.instance.PlaySound(SoundType.Heavy);
        actionCamera.SetBool(currenBodyPart.ToString(), false);
        

        actionCamera.SetBool(BodyPart.Back.ToString(), true);
        backButton.gameObject.SetActive(true);
        DoneButton.gameObject.SetActive(false);
        SetActiveModelChangeButtons(true);

    }

    public void ChangeTexture(bool forwardMode)
    {
        ButtonSound.instance.PlaySound(SoundType.Light);
        previousIndex = index;
        
        if (forwardMode)
        {
            index++;
        }
        else
        {
            index--;
        }

        // For example, Head with index 2 looks for a texture named "Head2". If none exists, index
        // rolls back, so pressing past the end stays on the last texture found.
        Texture matcchedTexture = FindTexture(currenBodyPart.ToString()+index, playerTexture[currentPlayer].textures);

        if (matcchedTexture != null)
        {
            ApplyTexture(currenBodyPart.ToString() ,players[currentPlayer].part, matcchedTexture);
        }
        else
        {
            index = previousIndex;
        }


    }

    /// <summary>
    /// Linear search by exact name. A null result means no such texture, which ChangeTexture treats
    /// as the end of the range.
    /// </summary>
    public Texture FindTexture(string textureName, Texture[] texturesList)
    {

        for (int i = 0; i < texturesList.Length; i++)
        {

            if (textureName == texturesList[i].name)
            {
                return texturesList[i];
            }

        }
       
        return null;

    }

    /// <summary>
    /// Only the first material whose name equals partName gets the texture; if none matches,
    /// nothing changes.
    /// </summary>
    public void ApplyTexture(string partName, Material[] partsList, Texture texture)
    {


        for (int i = 0; i < partsList.Length; i++)
        {
            if (partName == partsList[i].name)
            {
                partsList[i].mainTexture = texture;
                break;
            }
        }
    }

    /// <summary>
    /// Puts defaulTexture[currentPlayer] on every material of the current player, so defaulTexture
    /// needs one entry per player index.
    /// </summary>
    public void ResetToDefault()
    {
        ButtonSound.instance.PlaySound(SoundType.Heavy);
        for (int i = 0; i < players[currentPlayer].part.Length; i++)
        {
            players[currentPlayer].part[i].mainTexture = defaulTexture[currentPlayer];
        }
    }
    public void SetActiveModelChangeButtons(bool activeStatus)
    {
        modelButtonsGroup.SetActive(activeStatus);
    }
	
	
}
[Serializable]
public class Player
{
    public GameObject playerObject;
    public Material[] part;


}
[Serializable]
public class PlayerTextures
{
    public Texture[] textures;
}
