using UnityEngine;
using UnityEngine.UI;
public class EnvironmentSelectionScreen : MonoBehaviour
{	
	[Header("Text")]
	public Text beachName;

	[Header("Image Object")]
	public Image displayImage;
	public Sprite[] environmentSprites;
	[Header("Buttons")]
	[Space]
	public Button nextButton;
	public Button previousButton;

	public static int currentEnvironment = 0;
	int lastEnvironment;
	// Use this for initialization
	void Start ()
	{
		// Starts at the first environment, so Previous is disabled; OnEnable resets the index to
		// 0.
		previousButton.interactable = false;
		DisplayImageAndtext();
		// Holds the last valid index, e.g. 4 sprites gives 3.
		lastEnvironment = environmentSprites.Length;
		lastEnvironment--;
	}
	/// <summary>
	/// incrementing currentEnvironment on button click
	/// </summary>
	public void NextEnvronment()
	{
		ButtonSound.instance.PlaySound(SoundType.Light);
		currentEnvironment++;
		previousButton.interactable = true;
		// Reaching the last index clamps it there and disables Next.
		if (currentEnvironment >= lastEnvironment)
		{
			SetSelectedEnvironment(false, lastEnvironment);
		}
		DisplayImageAndtext();
	}
	private void OnEnable()
	{
		currentEnvironment = 0;

	}

	/// <summary>
	/// Decrement currentEnvironment on button click
	/// </summary>
	public void PreviousEnvironment()
	{
		ButtonSound.instance.PlaySound(SoundType.Light);

		currentEnvironment--;
		nextButton.interactable = true;
		// Reaching the first index clamps it there and disables Previous.
		if (currentEnvironment <= 0)
		{
			SetSelectedEnvironment(true, 0);

		}
		DisplayImageAndtext();
	}

	/// <summary>
	/// This method is used to manage the buttons on specific environment
	/// </summary>
	/// <param name="nextBtn"></param>
	/// <param name="currEnvironmentVal"></param>
	void SetSelectedEnvironment( bool nextBtn, int currEnvironmentVal)
	{
		currentEnvironment = currEnvironmentVal;
		nextButton.interactable = nextBtn;
		previousButton.interactable = !nextBtn;
	}
	/// <summary>
	/// Setting ui element of Text and Image Acording to current environment
	/// </summary>
	void DisplayImageAndtext()
	{
		// Environment names come from the sprite asset names.
		displayImage.sprite = environmentSprites[currentEnvironment];
		beachName.text = environmentSprites[currentEnvironment].name;
	}
}
