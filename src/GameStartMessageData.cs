using UnityEngine;

/// <summary>
/// Start message image whose position depends on which message is shown.
/// </summary>
public class GameStartMessageData : ImageMonoBehaviour
{

    private Vector3[] POSITION_MESSAGE;

	// Use this for initialization
    protected void Awake()
    {
        base.Awake();

        POSITION_MESSAGE = new[]
        {
            new Vector3(3.22f, 0.00f, 0.0f),
            new Vector3(3.23f, 0.00f, 0.0f),
            new Vector3(2.83f, 0.00f, 0.0f)
        };
    }

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    private void setImageData(int i)
    {
        setImage(i);
        // i must be 0 to 2, the size of POSITION_MESSAGE.
        transform.localPosition = POSITION_MESSAGE[i];
    }
}
