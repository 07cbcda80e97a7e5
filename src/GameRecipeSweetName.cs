using UnityEngine;

/// <summary>
/// Sweet name image whose visibility is switched by setEnabled.
/// </summary>
public class GameRecipeSweetName : ImageMonoBehaviour
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void setEnabled(bool b)
    {
        renderer.enabled = b;
    }
}
