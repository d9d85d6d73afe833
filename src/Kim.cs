using UnityEngine;

public class Kim : MonoBehaviour {
	private bool UP = false;

	private Vector3 me_pos;

	public Transform soul_t;

	// Use this for initialization
	void Start () {
	}

	public void Start_Soul(){
		GameVar.SOUL_UP = true;
		soul_t.gameObject.SetActive (true);
	}

	public void Soul_Pos_Orin(){
		GameVar.SOUL_UP = false;
		me_pos.x = soul_t.position.x;
		me_pos.y = 101f;
		me_pos.z = soul_t.position.z;
		soul_t.position = me_pos;

		soul_t.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// While SOUL_UP is set, the soul rises 400 units per second; Soul_Pos_Orin stops it, returns it
	/// to y 101 and hides it.
	/// </summary>
	void LateUpdate () {
		if ( GameVar.SOUL_UP ){
			me_pos.x = soul_t.position.x;
			me_pos.y = (soul_t.position.y + 400f*Time.smoothDeltaTime);
			me_pos.z = soul_t.position.z;
			soul_t.position = me_pos;
		}
	}
}
