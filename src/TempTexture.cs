using UnityEngine;

/// <summary>
/// Puts MyTexture on Pent at start; the material is shared, so all users change.
/// </summary>
public class TempTexture : MonoBehaviour {
    public Material Pent;
    public Texture MyTexture;
	// Use this for initialization
	void Start () {
        Pent.mainTexture = MyTexture;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
