/*
 * Polls every half second after enabling, destroying the object once its particles, children
 * included, die.
 */
using UnityEngine;
using System.Collections;

public class ParticleAutoDestruct : MonoBehaviour {

	void OnEnable() {
		StartCoroutine("CheckIfAlive");
	}
	IEnumerator CheckIfAlive ()  {
		for(;;){
			yield return new WaitForSeconds(0.5f);
			// Without a particle system, polling continues indefinitely.
			if(null != particleSystem && (!particleSystem.IsAlive(true))){
				Destroy(gameObject);
				break;
			}
		}
	}
}
