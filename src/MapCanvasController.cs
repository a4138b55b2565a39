using UnityEngine;

/// <summary>
/// The map canvas; addPlayeInMap hands it the player's transform.
/// </summary>
public class MapCanvasController : MonoBehaviour
{
    public static MapCanvasController Instance;
    public Transform playerTransform;

    private void Awake()
    {
        Instance = this;
    }
}
