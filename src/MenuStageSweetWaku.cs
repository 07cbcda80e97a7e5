/*
 * Frame image with two states, normal and selected, plus a child named "StageSweet" whose image is
 * picked from a sweet number. init resets the frame to normal and turns the number into an image
 * index with getSweet.
 */
using UnityEngine;

public class MenuStageSweetWaku : ImageMonoBehaviour
{
	private const int WAKU_NORMAL = 0;
	private const int WAKU_SELECT = 1;
	
	GameObject gSweet;

	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		base.Awake();
		// Finds a direct child by name. If the child is missing, Find returns null and .gameObject
		// throws here.
		gSweet = transform.Find("StageSweet").gameObject;
	}

	/*-----------------------------------------
		Start
	--------------------------------------------*/
	private void Start()
	{
	}

	/*-----------------------------------------
		Update
	--------------------------------------------*/
	private void Update()
	{

	}
	
	/*-------------------------------------------
			初期化
	---------------------------------------------*/
	void init(int sweet)
	{
		setWakuNormal();
		gSweet.SendMessage("setImage", getSweet(sweet));
	}
	
	/*-------------------------------------------
			枠：通常
	---------------------------------------------*/
	void setWakuNormal()
	{
		setImage(WAKU_NORMAL);
	}
	
	/*-------------------------------------------
			枠：選択
	---------------------------------------------*/
	void setWakuSelect()
	{
		setImage(WAKU_SELECT);
	}
	
	int getSweet(int sweet)
	{
		// Two ranges map onto one run of indices: 1 to 5 give 0 to 4, and anything above 5 gives
		// sweet-7, so 12 gives 5 and 13 gives 6.
		if (sweet <= 5) return sweet-1;
		return sweet-12+5;
	}
}
