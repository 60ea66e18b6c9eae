/*
 * Draws two invisible buttons on the start screen. The first starts over at level 1 and turn 1,
 * and the second resumes from the saved Simpanan values. Either one plays a sound, writes kupreTex
 * and gilirToxPusing, shows gambarPilih and destroys this object. Update runs a countdown that
 * sets siKedip, and OnGUI draws the new or continue image over the matching button so it blinks.
 */
using UnityEngine;

public class PijitTombolDepan : MonoBehaviour 
{
	public GameObject gambarPilih;

	public GameObject suaraNyebelin;


	private int lepelNomor;

	private int gilirToxNomor;
	
	public Texture2D baruGambar;
	public Texture2D lanjutanGambar;
	
	private int siKedip;

	float waktuKedip = 3.5f;

	void Awake()
	{
		lepelNomor = PlayerPrefs.GetInt("SimpanankupreTex");
		gilirToxNomor = PlayerPrefs.GetInt("SimpanangilirToxPusing");	
	}

	// Use this for initialization
	void Start ()
	{
		// A missing key reads as 0, so a first run resumes at level 1 and turn 1.
		if(lepelNomor <= 0)
		{
			lepelNomor = 1;
		}

		if(gilirToxNomor <= 0)
		{
			gilirToxNomor = 1;

		}

		gambarPilih.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// After the first 3.5 s, each 3.4 s cycle shows the continue image for 1.3 s, blank for
		// 0.4 s, the new image for 1.3 s, then blank for 0.4 s.
		waktuKedip -= Time.deltaTime;
		if(waktuKedip <= 2.1f)
		{
			siKedip = 0;
		}
		
		if(waktuKedip <= 1.7f)
		{
			siKedip = 1; //gambar baru
		}
		
		if(waktuKedip <= 0.4f)
		{
			siKedip = 0; //gambar kosong
		}
		
		if(waktuKedip <= 0f)
		{
			waktuKedip = 3.4f;
			siKedip = 2; //gambar baru lanjutan
		}
	}

	
	  
	
	void OnGUI()
	{
//------------------
		GUI.backgroundColor = Color.clear;
		
		if(GUI.Button(new Rect(Screen.width * 0.2311f * 1.7777777f,Screen.height * 0.7156f, Screen.width* 0.115f * 1.7777777f , Screen.height* 0.115f), " "))
		{
			
			Instantiate(suaraNyebelin);

			PlayerPrefs.SetInt("kupreTex",1);
			PlayerPrefs.SetInt("gilirToxPusing",1);

			gambarPilih.SetActive(true);
			Destroy(gameObject);
		}
//-------------------------

		GUI.backgroundColor = Color.clear;
		
		if(GUI.Button(new Rect(Screen.width * 0.3948f * 1.7777777f,Screen.height * 0.7156f, Screen.width* 0.115f * 1.7777777f , Screen.height* 0.115f), " "))
		{
			
			Instantiate(suaraNyebelin);

			PlayerPrefs.SetInt("kupreTex",lepelNomor);
			PlayerPrefs.SetInt("gilirToxPusing",gilirToxNomor);

			gambarPilih.SetActive(true);
			Destroy(gameObject);
		}

//------------------

		if(siKedip == 1)
		{

			if(GUI.Button(new Rect(Screen.width * 0.2311f * 1.7777777f,Screen.height * 0.7156f, Screen.width* 0.115f * 1.7777777f , Screen.height* 0.115f), baruGambar))
			{
			
			

			}
		}


//-------------------

if(siKedip == 2)
		{

			if(GUI.Button(new Rect(Screen.width * 0.3948f * 1.7777777f,Screen.height * 0.7156f, Screen.width* 0.115f * 1.7777777f , Screen.height* 0.115f), lanjutanGambar))
			{
			
			
			}
		}

	}
}
