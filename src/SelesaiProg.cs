/*
 * Shows the end screen, loads scene 6 over it, and alternates a replay button and a quit button
 * drawn with immediate-mode GUI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

	public class SelesaiProg : MonoBehaviour {
		public Texture2D playLagi;
		public Texture2D kuitDeeh;
		private int kedipDong;

		private float waktuBerkedip = 5.0f;

		// Use this for initialization
		void Start () {
			
			SceneManager.LoadScene (6, LoadSceneMode.Additive);
		}
		
		// Update is called once per frame
		void Update () {
			
			waktuBerkedip -= Time.deltaTime;
			// Neither button shows for the first 2.8 seconds. After that, replay shows while the
			// timer runs from 2.2 down to 0, and quit shows from each reset to 4.4 until the timer
			// falls back to 2.2.
			if (waktuBerkedip <= 2.2f) {
				kedipDong = 1;
			}
			
			if (waktuBerkedip <= 0.0f) {
				waktuBerkedip = 4.4f;
				kedipDong = 2;

			}
		}

		void OnGUI(){

			GUI.backgroundColor = Color.clear;

			if (kedipDong == 1) {
				if (GUI.RepeatButton (new Rect (Screen.width * 0.15f, Screen.height * 0.8f, Screen.width * (176.0f/1440.0f), Screen.height * (66.0f/960.0f)), playLagi)) {
					SceneManager.LoadScene (0);
				}
			}
			if (kedipDong == 2) {
				if (GUI.RepeatButton (new Rect (Screen.width * 0.728f, Screen.height * 0.8f, Screen.width * (176.0f/1440.0f), Screen.height * (66.0f/960.0f)), kuitDeeh)) {

					Application.Quit ();
				}
			}
		}
	}
