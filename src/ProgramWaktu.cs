/*
 * Runs the round countdown. After a start delay, it lowers a seconds counter once per second and
 * shows it. It plays warning sounds at set values, and when the counter drops below 1 it swaps to
 * the end scene. It also polls the "bolaTurun" preference that SuaraBola writes; a value of 11
 * pushes the start delay far out, which halts the countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

	public class ProgramWaktu : MonoBehaviour {
		public Text sisaTime;
		public GameObject suaraDetik;
		public GameObject suaraAbis;
		private int lepelNomor;
		public GameObject bingkaiBiru;
		private bool waktuDihentikan;

		private float waktuMulaiDitunda = 4.5f;
		private float bacaGanti = 20f;
		private float waktuTime = 1f;
		private int levelWaktu = 1201;
		private int stoper = 111;
		private int angkaGanti = 3;

		void Awake(){

			lepelNomor = PlayerPrefs.GetInt ("kupreTex");
		}

		// Use this for initialization
		void Start () {

			waktuMulaiDitunda = 4.5f;
			bingkaiBiru.SetActive (true);
			// Each level takes 50 seconds off a 1201 start; for level 3 this gives 1201 - 2*50 =
			// 1101.
			levelWaktu = 1201 - ((lepelNomor - 1) * 50);


		}
		
		void FixedUpdate () {

			bacaGanti -= Time.deltaTime;
			// The first poll comes after 20 seconds, then every 0.77 seconds.
			if (bacaGanti <= 0.0f) {
				bacaGanti = 0.77f;

				angkaGanti = PlayerPrefs.GetInt ("bolaTurun");
				if (angkaGanti == 11 && !waktuDihentikan) {
					waktuDihentikan = true;
					waktuMulaiDitunda = 9999.999f;
				}
			}
			
			waktuMulaiDitunda -= Time.deltaTime;

			if (waktuMulaiDitunda <= 0.0f) {

				waktuTime -= Time.deltaTime;
				if (waktuTime <= 0.0f) {
					levelWaktu--;
					waktuTime = 1.0f;
					sisaTime.text = levelWaktu.ToString ();
					bingkaiBiru.SetActive (false);

				}
				// stoper alternates between 111 and 333, so each cue fires only once and only in
				// the order 90, 60, 30, 4, then below 1.
				if (levelWaktu == 90 && stoper == 111) {
					stoper = 333;
					Instantiate (suaraDetik);
				}
				if (levelWaktu == 60 && stoper == 333) {
					stoper = 111;
					Instantiate (suaraDetik);
				}
				if (levelWaktu == 30 && stoper == 111) {
					stoper = 333;
					Instantiate (suaraDetik);
				}
				if (levelWaktu == 4 && stoper == 333) {
					stoper = 111;
					Instantiate (suaraAbis);
				}

				if (levelWaktu < 1 && stoper == 111) {
					stoper = 333;
					SceneManager.LoadScene (7, LoadSceneMode.Additive);
					SceneManager.UnloadScene ("ScenKover");
				
					SceneManager.UnloadScene ("SkenLepel");
					SceneManager.UnloadScene ("MusikPertama");
					SceneManager.UnloadScene ("MusikAsik");
					SceneManager.UnloadScene ("MusikFinish");
					SceneManager.UnloadScene ("KeranjangSatu");
				}
				
			}
			
		}
	}
