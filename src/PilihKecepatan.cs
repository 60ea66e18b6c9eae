using UnityEngine;

using UnityEngine.SceneManagement;


public class PilihKecepatan : MonoBehaviour
{
	public GameObject suaraDugdig;

	public GameObject suaraCooosss;

	public Texture2D gambarBolaSatu;
	public Texture2D gambarBolaDua;
	public Texture2D gambarBolaTiga;
	public Texture2D gambarBolaEmpat;
	public Texture2D gambarBolaLima;

// supaya hanya satu gambar saja yang muncul, kita harus setting dulu

	int ppp = 1; //satu
	int qqq = 2; //dua
	int rrr = 3; //tiga
	int sss = 4; // empat
	int ttt = 5; //lima

	void OnGUI()
	{
//-------------
		GUI.backgroundColor = Color.clear;

		if(ppp == 1)
		{
		
			if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.2362f , Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaSatu))
			{
				// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
				PlayerPrefs.SetFloat("mySpeed", 0.335f);
				
				// lalu setting bola2nya
				
				
				qqq = 1;
				rrr = 1;
				sss = 1;
				ttt = 1;
				
				// kemudian, buat suara dan lanjut ke scen keranjang
				Instantiate(suaraDugdig);
				Invoke("otomatisLanjut", 3.5f);

			}
		}
		
//-------------		
		GUI.backgroundColor = Color.clear;
		
		if(qqq == 2)			
		{
		if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.357f , Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaDua))
		{
// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
			PlayerPrefs.SetFloat("mySpeed", 0.285f );

//lalu setting bola2nya


			ppp = 2;
			rrr = 2;
			sss = 2;
			ttt = 2;

// kemudian, buat suara dan lanjut ke scen keranjang
			Instantiate(suaraDugdig);
			Invoke("otomatisLanjut", 3.5f);

		}
		}

//-------------
		GUI.backgroundColor = Color.clear;

		if(rrr == 3)
		{
			
			if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.480f, Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaTiga))
			{
// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
				PlayerPrefs.SetFloat("mySpeed", 0.215f);
				
// lalu setting bola2nya


				ppp = 3;
				qqq = 3;
				sss = 3;
				ttt = 3;
				
// kemudian, buat suara dan lanjut ke scen keranjang
				Instantiate(suaraDugdig);
				Invoke("otomatisLanjut", 3.5f);
				
			}
		}

//--------------		
		GUI.backgroundColor = Color.clear;
		
		if(sss == 4)
		{
			
			if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.6036f , Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaEmpat))
			{
// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
				PlayerPrefs.SetFloat("mySpeed", 0.145f );
				
// lalu setting bola2nya



				ppp = 4;
				qqq = 4;
				rrr = 4;
				ttt = 4;

// kemudian, buat suara dan lanjut ke scen keranjang
				Instantiate(suaraDugdig);
				Invoke("otomatisLanjut", 3.5f);
				
			}
		}
//--------------------
		GUI.backgroundColor = Color.clear;
		
		if(ttt == 5)
		{
			
			if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.7214f , Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaLima))
			{
// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
				PlayerPrefs.SetFloat("mySpeed", 0.095f );
				
// lalu setting bola2nya



				ppp = 5;
				qqq = 5;
				rrr = 5;
				sss = 5;

// kemudian, buat suara dan lanjut ke scen keranjang
				Instantiate(suaraDugdig);
				Invoke("otomatisLanjut", 3.5f);
				
			}
		}

		
//----------------- tombolnya untuk mengganti ke scen lain
		if(GUI.Button(new Rect(Screen.width * 0.1764f  * 1.7777777f ,Screen.height * 0.848f , Screen.width * 0.214f * 1.7777777f, Screen.height * 0.07f), " "))
		{
			SceneManager.UnloadScene("MusikPertama");
			SceneManager.LoadScene(2,LoadSceneMode.Additive);

			Instantiate(suaraCooosss);

			
			SceneManager.UnloadScene("ScenKover");
		}
		
		
		
	} //akhir void OnGUI()
	
	void otomatisLanjut()
	{
		SceneManager.UnloadScene("MusikPertama");
		SceneManager.LoadScene(2,LoadSceneMode.Additive);
		Instantiate(suaraCooosss);
		SceneManager.UnloadScene("ScenKover");
	}


	
} //akhir  PilihKecepatan
