/*
 * Adds nothing to ImageMonoBehaviour; its empty Start and Update leave all behavior to the base.
 */
using UnityEngine;

public class GameStopWakuTitle : ImageMonoBehaviour {

	void Start () {
	}

	void Update () {
	}
	
}
