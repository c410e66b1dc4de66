using UnityEngine;

/// <summary>
/// Effects of the race scene: particleSystems[0] is the level-complete burst and [1] the tube
/// effects, EndParticleEffects are the three end-of-level effects, savePointEffect plays at a
/// reached save point.
/// </summary>
public class GameEffectsControler : MonoBehaviour {

	public static GameEffectsControler instance;
	public GameObject[] particleSystems;
	public GameObject[] EndParticleEffects;
	public ParticleSystem savePointEffect;

	void Awake()
	{
		instance = this;
	}
}
