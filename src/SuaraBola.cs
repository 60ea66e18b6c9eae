/*
 * Scores the ball as it passes through the basket triggers. Touching the ring sets the next
 * basket's value to 10, a wall or the roof to 20, and the floor to 30. Entering the top trigger
 * arms scoring, and leaving the bottom trigger spends it, adding the value to the saved total and
 * showing a popup. Totals and the best score live in PlayerPrefs so other scenes share them. After
 * five counted baskets it writes 11 to "bolaTurun", which ProgramWaktu reads to stop its
 * countdown, and starts the finish effects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SuaraBola : MonoBehaviour {

	public GameObject suaralantaiBawah;
	public GameObject dindingKanan;
	public GameObject dindingKananAtas;
	public GameObject dindingKiri;
	public GameObject dindingKiriAtas;
	public GameObject suaraAtap;
	public GameObject dindingKananBaru;
	public GameObject ringSaja;
	public GameObject suaraNocos;
	public GameObject suaraCos;
	public GameObject suaraCosDua;
	private int nilaiSentuhan;
	private int lewatPicuAtas;
	public GameObject partikelSatu;
	public GameObject partikelTiga;

	private int padaLevel = 1;
	private int padaBola = 1;
	private int nilaiGanti;
	private int hitungYaa;
	private int nilaiJagoan;
	private int nilaiSementara;
	public Text skorManeh;
	public Text skorJagoan;
	public Text bolaMasuk;
	private int highScore;
	public GameObject sePuluh;
	public GameObject duaPuluh;
	public GameObject tigaPuluh;
	public GameObject peluitMulai;

	public GameObject hujanSatu;
	public GameObject hujanDua;
	private bool ganjelDeeh;

	private float rollingWaktu = 37.5f;
	private int targetes;
	private int targetos;

	void Awake(){

		padaLevel = PlayerPrefs.GetInt ("kupreTex");
		padaBola = PlayerPrefs.GetInt ("gilirToxPusing");
	}

	// Use this for initialization
	void Start () {

		// Targets scale with the saved level and ball values; for example, level 2 and ball 3 give
		// 10 and 21.
		targetes = 5 * padaLevel;
		PlayerPrefs.SetInt ("simpanTargete", targetes);
		targetos = 7 * padaBola;
		PlayerPrefs.SetInt ("simpanTargetoo", targetos);

		sePuluh.SetActive (false);
		duaPuluh.SetActive (false);
		tigaPuluh.SetActive (false);
		Instantiate (peluitMulai);
	}
	
	void FixedUpdate () {

		rollingWaktu -= Time.deltaTime;
		// The best-score sync first runs after 37.5 seconds, then every 0.9 seconds; the stored
		// best only ever rises to the current total.
		if (rollingWaktu <= 0.0f) {
			rollingWaktu = 0.9f;

			hitungYaa = PlayerPrefs.GetInt ("jumlahSkor");
			nilaiJagoan = PlayerPrefs.GetInt ("jagoanMaks");
			if (hitungYaa >= nilaiJagoan) {
				PlayerPrefs.SetInt ("jagoanMaks", hitungYaa);
			}
			highScore = PlayerPrefs.GetInt ("jagoanMaks");
			skorJagoan.text = highScore.ToString ();
		}

		// ganjelDeeh keeps this to one run. nilaiGanti comes from "gantiSompretex", so any count
		// already stored there counts toward the five.
		if (nilaiGanti >= 5 && !ganjelDeeh) {
			ganjelDeeh = true;
			PlayerPrefs.SetInt ("bolaTurun", 11);
			SceneManager.UnloadScene ("MusikAsik");
			// The Invoke delays are 3.1 and 1.6 seconds, so PengantarBalon runs first.
			Invoke ("PengantarBalonDua", 3.1f);
			Invoke ("PengantarBalon", 1.6f);
		}
		
	}

	void OnTriggerExit2D(Collider2D obyekLain){

		if(obyekLain.gameObject.CompareTag("tagRing")){  
			Instantiate(ringSaja);
			nilaiSentuhan = 10;

		}

		if(obyekLain.gameObject.CompareTag("tagdindingKanan")){  
			Instantiate(dindingKanan);
			nilaiSentuhan = 20;

		}
		if(obyekLain.gameObject.CompareTag("tagdindingKananAtas")){  
			Instantiate(dindingKananAtas);
			nilaiSentuhan = 20;

		}
		if(obyekLain.gameObject.CompareTag("tagdindingKiri")){  
			Instantiate(dindingKiri);
			nilaiSentuhan = 20;

		}
		if(obyekLain.gameObject.CompareTag("tagdindingKiriAtas")){  
			Instantiate(dindingKiriAtas);
			nilaiSentuhan = 20;

		}
		if(obyekLain.gameObject.CompareTag("tagsuaraAtap")){  
			Instantiate(suaraAtap);
			nilaiSentuhan = 20;

		}
		if(obyekLain.gameObject.CompareTag("tagdindingKananBaru")){  
			Instantiate(dindingKananBaru);
			nilaiSentuhan = 20;
		}

		if(obyekLain.gameObject.CompareTag("tagpicuBawah")){
			
			PlayerPrefs.SetInt ("keranjangBos", 1);
			// Only a pass that entered the top trigger first counts; resetting lewatPicuAtas stops a
			// second count until the top trigger is entered again.
			if (lewatPicuAtas == 1) {
				lewatPicuAtas = 0;

				nilaiGanti = PlayerPrefs.GetInt ("gantiSompretex");
				nilaiGanti ++;
				PlayerPrefs.SetInt ("gantiSompretex", nilaiGanti);

				nilaiSementara ++; 

				bolaMasuk.text = nilaiSementara.ToString ();

				hitungYaa = PlayerPrefs.GetInt ("jumlahSkor");
				// nilaiSentuhan keeps the last contact's value, so a total of 40 after a wall touch
				// becomes 60; with no contact yet it adds 0 and shows no popup.
				hitungYaa += nilaiSentuhan;
				PlayerPrefs.SetInt ("jumlahSkor", hitungYaa);
				skorManeh.text = hitungYaa.ToString (); 
				
				if (nilaiSentuhan == 10) {
					Instantiate (suaraNocos);
					sePuluh.SetActive (true);
				}
				if (nilaiSentuhan == 20) {
					Instantiate (suaraCos);
					Instantiate (partikelSatu, transform.position, transform.rotation);
					duaPuluh.SetActive (true);
				}
				if (nilaiSentuhan == 30) {
					Instantiate (suaraCosDua);
					Instantiate (partikelTiga, transform.position, transform.rotation);
					tigaPuluh.SetActive (true);
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D obyekOther){
		
		if(obyekOther.gameObject.CompareTag("tagpicuAtas")){  
			lewatPicuAtas = 1;
			PlayerPrefs.SetInt ("keranjangBos", 0);
		}

		if(obyekOther.gameObject.CompareTag("tagsuaralantaiBawah")){
			PlayerPrefs.SetInt ("keranjangBos", 1);
			Instantiate (suaralantaiBawah);
			// A floor touch makes the next basket worth 30 and hides the popups left from the last
			// one.
			nilaiSentuhan = 30;
			sePuluh.SetActive (false);
			duaPuluh.SetActive (false);
			tigaPuluh.SetActive (false);

		}
	}

	void PengantarBalon(){

		// Unloads the music scene again and loads scene 6 additively before spawning the first
		// effect.
		SceneManager.UnloadScene ("MusikAsik");
		SceneManager.LoadScene (6, LoadSceneMode.Additive);
		Instantiate (hujanSatu);
	}
	void PengantarBalonDua(){
		
		Instantiate (hujanSatu);
		Instantiate (hujanDua);
	}
}
