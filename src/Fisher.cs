/*
 * Periodically turns on a child's Animation for two seconds. When GameVar.FISHER_VIVE_START is
 * set, Start_Vive schedules vive_start every 20 seconds. vive_ing reports whether the animation is
 * on, and EndVive cancels further runs.
 */
using UnityEngine;
using System.Collections;

public class Fisher : MonoBehaviour {

	Animation vive_ani;
	
	void Start () {
		vive_ani = transform.FindChild("obj").gameObject.GetComponent<Animation>();
		Start_Vive();
	}

	public void Start_Vive()
	{
		if(GameVar.FISHER_VIVE_START)
		{
			// The IsInvoking check keeps repeated Start_Vive calls from stacking schedules.
			if(!IsInvoking("vive_start"))
			{
				InvokeRepeating("vive_start",20f,20f);
			}
		}
	}

	void vive_start()
	{
		try {
			StartCoroutine("vive");
		}catch
		{
			
		}
	}

	IEnumerator vive()
	{
		vive_ani.enabled = true;
		yield return new WaitForSeconds(2f);
		vive_ani.enabled = false;
	}

	public bool vive_ing()
	{
		return vive_ani.enabled;
	}

	public void EndVive()
	{
		CancelInvoke("vive_start");
	}
}
