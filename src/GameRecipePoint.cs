/*
 * Draws a recipe point value with nine digit sprites spawned once in Awake from preRecipePoint and
 * laid out right to left. setPoint writes digits from the lowest slot upward with commas in slots
 * 3 and 7 and hides unused leading slots; setEnabled shows or hides every slot at once.
 */
using UnityEngine;

public class GameRecipePoint : MonoBehaviour
{
    private const int ITEM_RECIPE_POINT = 9;
    private const int NUMBER_COMMA = 10;

    /// <summary>
    /// Slot offsets moving left; the comma slots 3 and 7 sit 0.04 from the digit on their right
    /// instead of 0.08.
    /// </summary>
    private Vector3[] POSITION_RECIPE_POINT;

    public GameObject preRecipePoint = null;

    private GameObject[] gRecipePoint = null;

	// Use this for initialization
    void Awake()
    {
        POSITION_RECIPE_POINT = new[]
        {
            new Vector3(0.00f, 0.00f, 0.0f),
            new Vector3(-0.08f, 0.00f, 0.0f),
            new Vector3(-0.16f, 0.00f, 0.0f),
            new Vector3(-0.20f, 0.00f, 0.0f),
            new Vector3(-0.28f, 0.00f, 0.0f),
            new Vector3(-0.36f, 0.00f, 0.0f),
            new Vector3(-0.44f, 0.00f, 0.0f),
            new Vector3(-0.48f, 0.00f, 0.0f),
            new Vector3(-0.56f, 0.00f, 0.0f)
        };

        gRecipePoint = new GameObject[ITEM_RECIPE_POINT];
        for (int i = 0; i < ITEM_RECIPE_POINT; i++)
        {
            gRecipePoint[i] = Instantiate(preRecipePoint) as GameObject;
            gRecipePoint[i].transform.parent = transform;
            gRecipePoint[i].transform.localPosition = POSITION_RECIPE_POINT[i];
        }
    }

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    private void setEnabled(bool b)
    {
        for(int i=0; i<ITEM_RECIPE_POINT; i++)
        {
            gRecipePoint[i].renderer.enabled = b;
        }
    }

    private void setPoint(int p)
    {
        int wSuji = p;
        int wKeta = 0;

        for (int i = 0; i < ITEM_RECIPE_POINT; i++)
        {
            // Once the remaining value is zero the leading slots are hidden; 0 hides all.
            if (wSuji == 0)
            {
                gRecipePoint[i].renderer.enabled = false;
            }
            else
            {
                // Comma slots draw NUMBER_COMMA without consuming a digit: 45678 gives
                // 8,7,6,comma,5,4 from the right, read as 45,678, and the slots hold at most seven
                // digits.
                if ((i == 3)||(i == 7))
                {
                    gRecipePoint[i].SendMessage("setImage", NUMBER_COMMA);
                }
                else
                {
                    wKeta = wSuji % 10;
                    wSuji = wSuji / 10;
                    gRecipePoint[i].SendMessage("setImage", wKeta);
                }
                gRecipePoint[i].renderer.enabled = true;
            }
        }
    }
}
