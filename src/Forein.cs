/*
 * Moves its object right at 150 units per second of smoothed frame time, destroys it after 30
 * seconds, and forwards touches to the UI manager's forein method.
 */
using UnityEngine;

public class Forein : MonoBehaviour {
	
	UIManager aUIManager;

	Vector3 me_pos;
	Transform t;

	void Start () 
	{
		aUIManager = GameObject.FindGameObjectWithTag ("ui_manager").GetComponent<UIManager>();
		t = transform;
		Destroy(gameObject,30f);
	}
  
    void LateUpdate () 
	{
		// Over the 30 s lifetime this adds up to about 4,500 units.
		me_pos.x = t.position.x + 150f * Time.smoothDeltaTime;
		me_pos.y = t.position.y;
		me_pos.z = t.position.z;
		
		t.position = me_pos;

    }
	
	public void touch ()
	{
		aUIManager.forein();
	}
}
