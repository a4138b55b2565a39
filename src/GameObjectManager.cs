/*
 * On Awake, spawns the selected environment and character prefabs at each prefab's own position
 * and rotation. It then enables the ball manager and its rotator, so they start only after the
 * scene content exists.
 */
using UnityEngine;

/// <summary>
/// This is the control center for spawning game assets
/// </summary>
public class GameObjectManager : MonoBehaviour
{
    [Header("Character Models")]
    public GameObject[] Models;
    int modelNo;
    int environmentNo;

    [Header("Environment Models")]
    [Space]
	public GameObject[] environments;


    [Header("Game Assets")]
    public BallHitManager ballManager;
    public GameObject targetPol;
    public GameObject player;
    public GameObject hitParticle;
    public GameObject cameraFade;
    public GameObject inputControls;

    [HideInInspector]
    public static GameObjectManager instance;

    private void Awake()
    {
        instance = this;
        // "model" is the index saved by ModelSelecter, and the environment index is
        // EnvironmentSelectionScreen's static field, which carries over from the menu scene.
        modelNo = PlayerPrefs.GetInt("model");
		environmentNo = EnvironmentSelectionScreen.currentEnvironment;   
		Instantiate(environments[environmentNo], environments[environmentNo].transform.position, environments[environmentNo].transform.rotation);
        // player is replaced by the spawned instance, so any inspector value is overwritten.
        player = Instantiate(Models[modelNo], Models[modelNo].transform.position, Models[modelNo].transform.rotation);
		ballManager.enabled = true;
        ballManager.GetComponent<BallRotatorController>().enabled = true;
    }
}
