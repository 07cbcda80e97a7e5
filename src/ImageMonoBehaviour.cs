using UnityEngine;

/// <summary>
/// Base of every image object: shows one sprite of its list.
/// </summary>
public class ImageMonoBehaviour : MonoBehaviour {

	public Sprite[] sprite;				// 画像一覧

	protected SpriteRenderer sr;

	/// <summary>
	/// Subclasses that have their own Awake call this as base.Awake().
	/// </summary>
	protected void Awake () {
		sr = GetComponent<SpriteRenderer>();
	}

	protected void setImage ( int i) {
		sr.sprite = sprite[i];
	}
}
