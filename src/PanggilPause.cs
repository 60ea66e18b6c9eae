using UnityEngine;

using UnityEngine.SceneManagement;




public class PanggilPause : MonoBehaviour 
{

	public Texture2D tombolPlay;
	public Texture2D tombolPause;

	public GameObject skoreGambar;

	int padaLepel;
	bool tombolMuncul;

	bool sedangMain = true;

	int bolaTiba = 22;
	private float lamainWaktu = 5f;
	

	void Awake()
	{
		PlayerPrefs.SetInt("bolaTurun", 22);

		sedangMain = true;
		tombolMuncul = false;
	}
	// Use this for initialization
	void Start () 
	{
		bolaTiba = 22;
		padaLepel = PlayerPrefs.GetInt("kupreTex");

		skoreGambar.SetActive(false);


		Invoke("PanggilAsik", 6.5f);
		Invoke("MunculTombol", 26.5f);

	}
	
	void FixedUpdate()
	{
		lamainWaktu -= Time.deltaTime;
		if(lamainWaktu <= 0f)
		{
			lamainWaktu = 1.75f;
			bolaTiba = PlayerPrefs.GetInt("bolaTurun");
		}
	}

	

	 void OnGUI()
	{

		GUI.backgroundColor = Color.clear;

// dan bola nggak datang (waktu bermain)

		if( (Time.timeScale == 1f) && (sedangMain == true)  &&  (tombolMuncul == true) && (bolaTiba == 22	))

		{

		if(GUI.Button(new Rect(Screen.width  * 0.032615f,Screen.height * 0.358f ,Screen.width* 0.1222222f,Screen.height * 0.06875f),tombolPause))
		{

			sedangMain = false;
			SceneManager.UnloadScene("MusikAsik");


			tombolMuncul = false;
			SceneManager.UnloadScene("MusikAsik");
		
			if(padaLepel  <= 7 )
			{
				skoreGambar.SetActive(true);
			}
			
			
			SceneManager.UnloadScene("MusikAsik");
			
			Time.timeScale = 0f;
			
			
			
		}
		
		} // akhir if((Time.timeScale == 1f) && (sedangMain == true)  &&  (tombolMuncul == true))

// 1. mencegat kalau nunggu jeda (timeScale == 0, 
// 2. dan bukan keadaan tombol baru jeda , ( sedangMain == false )
// 3. dan gambar waktu jeda tidak terlihat ( tombolMuncul == false )
// 4. dan bola nggak datang (waktu bermain)
			
		if( (Time.timeScale == 0f) && (sedangMain == false) && (tombolMuncul == false) && (bolaTiba == 22	))
			
		{
				
		if(GUI.Button(new Rect(Screen.width  * 0.2f,Screen.height * 0.358f ,Screen.width* 0.1222222f,Screen.height * 0.06875f),tombolPlay))
		{
		
			sedangMain = true;
		
			Time.timeScale = 1f;
		
		
			skoreGambar.SetActive(false);
		
		
		
			Invoke("MunculTombol", 2.15f);
			Invoke("PanggilAsik", 1.1f);
		
		
		}
		
		} // akhir if( (Time.timeScale == 0f) && (sedangMain == false) )
			
		
	} //akhir void OnGUI()

void PanggilAsik()
{
	SceneManager.LoadScene(5,LoadSceneMode.Additive);
}

void MunculTombol()
{
	tombolMuncul = true;
}

}
