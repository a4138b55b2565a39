using UnityEngine;
using UnityEngine.UI;

public class LoadingMapScreen : MonoBehaviour
{
    //loading maps on selected level PlayerPref Based
    public Image[] mapsList;
    public Transform[] levelPositions;
    int levelNo;

    private void OnEnable()
    {
        // The loaded index is not used anywhere else in this class.
        levelNo = PlayerPrefs.GetInt("En" + EnvironmentSelectionScreen.currentEnvironment + "level");
    }
}
