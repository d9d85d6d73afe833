using UnityEngine;

/// <summary>
/// Loads the saved game before the other scripts read GameVar, and saves it when the game quits:
/// the coins that drop_don earns and the upgrades are saved nowhere else.
/// </summary>
public class GameManager : MonoBehaviour
{
	void Awake()
	{
		GameVar.Load();
	}

	void OnApplicationQuit()
	{
		GameVar.Save();
	}
}
