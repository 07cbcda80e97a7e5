/*
 * Holds one sweet image spawned from preGameSweet as a child at this object's origin and drawn at
 * sorting order 101; setFood passes the image index to it and setEnabled shows or hides it.
 */
using UnityEngine;

public class GameRecipeSweet : MonoBehaviour
{
    private const int ORDER_RECIPE_SWEET = 101;

    public GameObject preGameSweet = null;

    private GameObject gGameSweet = null;

	// Use this for initialization
    void Awake()
    {
        gGameSweet = Instantiate(preGameSweet) as GameObject;
        gGameSweet.transform.parent = transform;
        gGameSweet.transform.localPosition = Vector3.zero;
        gGameSweet.renderer.sortingOrder = ORDER_RECIPE_SWEET;
    }

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    private void setFood(int food)
    {
        gGameSweet.SendMessage("setImage", food);
    }

    private void setEnabled(bool b)
    {
        gGameSweet.renderer.enabled = b;
    }
}
