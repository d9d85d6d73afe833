/*
 * Removes its own object 1.5 seconds after Start runs.
 */
using System;
using UnityEngine;

public class Rain : MonoBehaviour
{
	private void Start()
	{
		UnityEngine.Object.Destroy(base.gameObject, 1.5f);
	}
}
