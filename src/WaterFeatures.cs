/*
 * When a GolfBall-tagged collider hits, plays the hit sound and activates the splash object at the
 * position of the thing that hit.
 */
using UnityEngine;

public class WaterFeatures : MonoBehaviour
{
    public AudioSource hitSound;
    public GameObject hitParticle;
    void OnCollisionEnter(Collision other)
    {
        if (other.collider.CompareTag("GolfBall"))
        {
            hitSound.Play();
            hitParticle.transform.position = other.transform.position;
            hitParticle.SetActive(true);


        }

    }
}
