/*
 * Plays the train sound once, then slides the object left at 400 units per second every frame and
 * destroys it 15 seconds after Start, which is about 6000 units of travel.
 */
using System;
using UnityEngine;

public class STrain : MonoBehaviour
{
	private Vector3 me_pos;

	private Transform t;

	private void Start()
	{
		SoundManager.GetInstance.PlaySound("train", false);
		this.t = base.transform;
		UnityEngine.Object.Destroy(base.gameObject, 15f);
	}

	private void LateUpdate()
	{
		// Scaling by smoothDeltaTime keeps the speed independent of frame rate while smoothing
		// single slow frames.
		this.me_pos.x = this.t.position.x - 400f * Time.smoothDeltaTime;
		this.me_pos.y = this.t.position.y;
		this.me_pos.z = this.t.position.z;
		this.t.position = this.me_pos;
	}
}
