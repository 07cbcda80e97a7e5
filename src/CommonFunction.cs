using UnityEngine;

/// <summary>
/// Small helpers shared by the game objects.
/// </summary>
public class CommonFunction
{
	//--- アニメーションを最初から再生
	public static void turnAnime ( Animation anim, string name){
		anim.Stop( name);
		anim.Play( name);
	}
}
