/*
 * Lazily created shared state. Drag8 stores the drag start position here and restores it on
 * release.
 */
using UnityEngine;
public class GameManager {

	private static GameManager instance;
	public bool check;
	public bool b_isRateCall;
	public Vector3 OldPos;
	public int level;

	private GameManager()
	{
	}

	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
