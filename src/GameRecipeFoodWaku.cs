/*
 * Switches a recipe slot between two children found by name in Awake, RecipeFoodData and
 * RecipeFoodHatena: setFood shows exactly one of them, giving the data child its image first, and
 * setEnabled shows or hides both together.
 */
using UnityEngine;

public class GameRecipeFoodWaku : ImageMonoBehaviour
{

    private GameObject gFood = null;
    private GameObject gHatena = null;

	// Use this for initialization
    protected void Awake()
    {
        base.Awake();

        // Both children must exist under this transform, or reading gameObject from the failed
        // Find throws.
        gFood = transform.Find("RecipeFoodData").gameObject;
        gHatena = transform.Find("RecipeFoodHatena").gameObject;
    }

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    //初期化
    private void setFood(int f)
    {
        // Only GameConst.FOOD_HATENA selects the RecipeFoodHatena child; any other value goes to
        // the data child as its image index.
        if (f != GameConst.FOOD_HATENA)
        {
            gFood.SendMessage("setImage", f);
            gFood.renderer.enabled = true;
            gHatena.renderer.enabled = false;
        }
        else
        {
            gFood.renderer.enabled = false;
            gHatena.renderer.enabled = true;
        }
    }

    private void setEnabled(bool b)
    {
        gFood.renderer.enabled = b;
        gHatena.renderer.enabled = b;
    }
}
