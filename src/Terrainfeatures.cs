/*
 * Moves a single reused ground-hit particle system to the given transform, plays it, and plays
 * hitSound on this object's AudioSource; it does nothing if no particle system is set.
 */
using UnityEngine;

public class Terrainfeatures : MonoBehaviour {
	public ParticleSystem groundHitParticle;
	public AudioClip hitSound;
	AudioSource soundPlayer;
	// Use this for initialization
	void Start () 
	{
		soundPlayer = GetComponent<AudioSource> ();
	}


	public void InstantiateGroundHitParticle(Transform Toset)
	{
		if (groundHitParticle!=null)
		{
			groundHitParticle.transform.position=Toset.transform.position;
			groundHitParticle.Play();
			soundPlayer.clip = hitSound;
			soundPlayer.Play();
		}
	

	}
}
