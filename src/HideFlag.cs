using UnityEngine;

/// <summary>
/// Holds the flag of the hole; the area around the hole center is set in the inspector (public float "radius")
/// </summary>
public class HideFlag : MonoBehaviour
{

	public GameObject flag;
    public static HideFlag instance;
    [Range(1f, 100f)]
    public float radius;

    private void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Hoiding the flag when visible after ball goes into hole
    /// </summary>
    /// <param name="status"></param>
    public void SetActiceFlag(bool status)
    {
        flag.SetActive(status);
    }
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        // Draws the hole radius in the editor only.
        Gizmos.DrawWireSphere(transform.position, radius);

    }
}
