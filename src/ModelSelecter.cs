using UnityEngine;
//this script is attatched to the player model in the menue screen


//this script is to chnge charachters alond with respective hair car aviator
public class ModelSelecter : MonoBehaviour
{

    //model references
    public GameObject[] Models;

    //Current Model
    public static int currentPlayer ;


	public delegate void CharacterChangeEvents();
	public CharacterChangeEvents UpdateOnCharacterChange;

	//last model index on which switch is allowed
	int lastModel;

    public static ModelSelecter instance;

    private void Awake()
    {
        instance = this;
    }
    //intialize values
    void Start ()
    {
        // Starts at the model stored under "model".
        currentPlayer = PlayerPrefs.GetInt("model");
        // Holds the last index, so each Models entry needs an object assigned.
        lastModel = Models.Length - 1;     
        ActivateModel(currentPlayer);
    }

	/// <summary>
    /// // Button for incrementing the character
	/// </summary>
    public void Next()
    {
		ButtonSound.instance.PlaySound(SoundType.Light);

        if (currentPlayer < lastModel)
        {
            currentPlayer++;
            ActivateModel(currentPlayer);
        }
        else
            currentPlayer = lastModel;

		// Throws if no handler has subscribed.
		UpdateOnCharacterChange();

	}

	/// <summary>
    /// // Button for decrementing the character
	/// </summary>
    public void Back()
    {
		ButtonSound.instance.PlaySound(SoundType.Light);

        if (currentPlayer > 0)
        {
            currentPlayer --;
            ActivateModel(currentPlayer);


        }
        else
            currentPlayer = 0;

		UpdateOnCharacterChange();


	}

    void ActivateModel(int modelno)
    {
        for (int i = 0; i <= lastModel; i++)
        {
            if (i == modelno)
            {
                // Saves the selection so GameObjectManager spawns the same model.
                PlayerPrefs.SetInt("model", modelno);
                Models[i].SetActive(true);
            }
            else
            {
                Models[i].SetActive(false);
            }
        }
    }
}
