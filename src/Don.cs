/*
 * Schedules its own destruction 2.5 s after a collision and plays the coin sound at most once,
 * when it hits an object named col.
 */
using UnityEngine;

public class Don : MonoBehaviour {

	int index = 0;

	void Start () {
	
	}
	
	void OnCollisionEnter2D (Collision2D collision) {
		if(index != 0)
		{
			return;
		}
		Destroy(gameObject,2.5f);
		if(collision.gameObject.name.Equals("col"))
		{
			if(!GameVar.SOUND_COIN_OFF)
			{
				SoundManager.GetInstance.PlaySound("coin",false);
			}
			index++;
		}
	}
}
