/*
 * Handles the title screen: Awake hides the info canvas, the two toggles swap which canvas shows,
 * and LoadOn loads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets
{
	public class Menu : MonoBehaviour {

		public Canvas MainCanvas;
		public Canvas InfoCanvas;
		public bool isMute;
	
		protected void Awake()
		{
			InfoCanvas.enabled = false;
		}

		public void OptionsOn()
		{
			InfoCanvas.enabled = true;
			MainCanvas.enabled = false;
		}

		public void ReturnOn()
		{
			InfoCanvas.enabled = false;
			MainCanvas.enabled = true;
		}
		public void LoadOn()
		{
			Application.LoadLevel (1);
		}
	}
}
