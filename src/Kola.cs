/*
 * A collectible that destroys itself after 8 seconds unless touched. Each touch counts toward
 * GameVar.KOLA_GET and shows a message through the scene's JungjaTouchManager.
 */
using UnityEngine;

public class Kola : MonoBehaviour {
	private JungjaTouchManager aJungjaTouchManager;
	
	// Use this for initialization
	void Start () {
		aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();

		Destroy(this.gameObject, 8.0f);
	}
	
	
	public void touch () {
		GameVar.KOLA_GET++;
		
		// From the tenth touch on, KOLA_ALL_GET is set and saved, unless TEST is set.
		if ( GameVar.KOLA_GET >= 10 ){
			aJungjaTouchManager.SuccessMessage("이제 그만먹을래!! 배터지것다!!!");
			GameVar.KOLA_ALL_GET = true;
			if ( !GameVar.TEST ){
				GameVar.Save();
			}
		}
		else {
			aJungjaTouchManager.SuccessMessage("꿀꺽꿀꾹~~ 아 시원하다");
		}
		
		
		Destroy(this.gameObject);
		
	}
}
