/*
 * Floating text that moves upward 250 units per second and destroys itself one second after Awake.
 */
using UnityEngine;

public class UpText : MonoBehaviour {

	Transform t;
	TextMesh aTxtMoneyPoint;
	float p;
	
	void Awake () {
		t = transform;
		aTxtMoneyPoint = t.FindChild("txt").gameObject.GetComponent<TextMesh>();
		Destroy(transform.gameObject,1f);
	}
	
	void LateUpdate () {
		// Scaling by deltaTime keeps the speed frame-rate independent.
		t.Translate(Vector3.up * 250 * Time.deltaTime * 1f);
	}

	public void SetText(string p){
		aTxtMoneyPoint.text = p;
	}
}
