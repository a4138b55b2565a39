using UnityEngine;
//This script is attatched with the different ground partterns as taggs and gameobjects
//This scripts give detail of the ground currently in use;
public enum GroundPart
{
    /// <summary>
    /// Values are shown on screen through ToString, so renaming one changes the HUD text.
    /// </summary>
    QualityGreen,
    NiceShotFairway,
    Scruffy, 
    Hole,
    Trap
}
public class GroundPortion : MonoBehaviour
{
    public GroundPart groundType;
    /// <summary>
    /// Bounce and drag are set per ground piece in the inspector.
    /// </summary>
    public float bounceRate;
    public float ballDragValue;
}
