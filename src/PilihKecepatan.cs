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

	int tandaBolaSatu = 1;
	int tandaBolaDua = 2;
	int tandaBolaTiga = 3;
	int tandaBolaEmpat = 4;
	int tandaBolaLima = 5;

	void OnGUI()
	{
//-------------
		GUI.backgroundColor = Color.clear;

		if(tandaBolaSatu == 1)
		{
		
			if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.2362f , Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaSatu))
			{
				// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
				PlayerPrefs.SetFloat("mySpeed", 0.335f);
				
				// lalu setting bola2nya
				
				
				tandaBolaDua = 1;
				tandaBolaTiga = 1;
				tandaBolaEmpat = 1;
				tandaBolaLima = 1;
				
				// kemudian, buat suara dan lanjut ke scen keranjang
				Instantiate(suaraDugdig);
				Invoke("otomatisLanjut", 3.5f);

			}
		}
		
//-------------		
		GUI.backgroundColor = Color.clear;
		
		if(tandaBolaDua == 2)			
		{
		if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.357f , Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaDua))
		{
// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
			PlayerPrefs.SetFloat("mySpeed", 0.285f );

//lalu setting bola2nya


			tandaBolaSatu = 2;
			tandaBolaTiga = 2;
			tandaBolaEmpat = 2;
			tandaBolaLima = 2;

// kemudian, buat suara dan lanjut ke scen keranjang
			Instantiate(suaraDugdig);
			Invoke("otomatisLanjut", 3.5f);

		}
		}

//-------------
		GUI.backgroundColor = Color.clear;

		if(tandaBolaTiga == 3)
		{
			
			if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.480f, Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaTiga))
			{
// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
				PlayerPrefs.SetFloat("mySpeed", 0.215f);
				
// lalu setting bola2nya


				tandaBolaSatu = 3;
				tandaBolaDua = 3;
				tandaBolaEmpat = 3;
				tandaBolaLima = 3;
				
// kemudian, buat suara dan lanjut ke scen keranjang
				Instantiate(suaraDugdig);
				Invoke("otomatisLanjut", 3.5f);
				
			}
		}

//--------------		
		GUI.backgroundColor = Color.clear;
		
		if(tandaBolaEmpat == 4)
		{
			
			if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.6036f , Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaEmpat))
			{
// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
				PlayerPrefs.SetFloat("mySpeed", 0.145f );
				
// lalu setting bola2nya



				tandaBolaSatu = 4;
				tandaBolaDua = 4;
				tandaBolaTiga = 4;
				tandaBolaLima = 4;

// kemudian, buat suara dan lanjut ke scen keranjang
				Instantiate(suaraDugdig);
				Invoke("otomatisLanjut", 3.5f);
				
			}
		}
//--------------------
		GUI.backgroundColor = Color.clear;
		
		if(tandaBolaLima == 5)
		{
			
			if(GUI.Button(new Rect(Screen.width * 0.098f  * 1.7777777f ,Screen.height * 0.7214f , Screen.width * 0.06f * 1.7777777f, Screen.height * 0.06f), gambarBolaLima))
			{
// kirim setting bola supaya jatuh /turun dengan kecepatan waktunya yang melambat (tengah - tengah)
				PlayerPrefs.SetFloat("mySpeed", 0.095f );
				
// lalu setting bola2nya



				tandaBolaSatu = 5;
				tandaBolaDua = 5;
				tandaBolaTiga = 5;
				tandaBolaEmpat = 5;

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
