/*
 * Smoke sprite whose only addition to ImageMonoBehaviour is showing or hiding its renderer through
 * setEnabled.
 */
using UnityEngine;

public class GameFoodSmoke : ImageMonoBehaviour
{
		private void Start()
		{
		}
		private void Update()
		{
		}
		private void setEnabled( bool b )
		{
				renderer.enabled = b;
		}
}
