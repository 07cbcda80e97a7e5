using UnityEngine;

/// <summary>
/// Title image whose index is 0, 1 or 2 as chosen by GameScore.
/// </summary>
public class GameScoreHiTitle : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
