/*
 * Moves a boat right at 150 units per second, plays the ship sound after 5 s and destroys it 20 s
 * after Start. Only its first touch is handled. If CHECK_TRAIN_NOT_STOP is set and
 * GIVE_MONEY_SENATOR is not, that touch calls UIManager.ship and halts the boat for 7 s.
 */
using System;
using System.Collections;
using UnityEngine;

public class Sheep : MonoBehaviour
{
	private UIManager aUIManager;

	private Vector3 me_pos;

	private Transform t;

	private bool STOP;

	private bool ONCE_TOUCH;

	private IEnumerator Start()
	{
		this.aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
		this.t = base.transform;
		// The destroy timer keeps running while the boat is stopped, so a 7 s pause cuts its
		// travel from 3000 units to about 1950.
		UnityEngine.Object.Destroy(base.gameObject, 20f);
		yield return new WaitForSeconds(5f);
		SoundManager.GetInstance.PlaySound("ship", false);
		yield break;
	}

	public void touch()
	{
		// ONCE_TOUCH is set even when the flag check fails, so once the first touch is used up,
		// later touches are ignored even after the flags change.
		if (this.ONCE_TOUCH)
		{
			return;
		}
		this.ONCE_TOUCH = true;
		if (GameVar.CHECK_TRAIN_NOT_STOP && !GameVar.GIVE_MONEY_SENATOR)
		{
			this.aUIManager.ship();
			this.STOP = true;
			base.StartCoroutine("wait");
		}
	}

	private IEnumerator wait()
	{
		yield return new WaitForSeconds(7f);
		this.STOP = false;
		yield break;
	}

	private void LateUpdate()
	{
		if (this.STOP)
		{
			return;
		}
		this.me_pos.x = this.t.position.x + 150f * Time.smoothDeltaTime;
		this.me_pos.y = this.t.position.y;
		this.me_pos.z = this.t.position.z;
		this.t.position = this.me_pos;
	}
}
