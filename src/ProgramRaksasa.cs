using UnityEngine;

using UnityEngine.SceneManagement;


public class ProgramRaksasa : MonoBehaviour 
{

	int refLepele;
	int nilaiGanti;

	bool targeteeDibaca;
	bool targetooDibaca;


	bool konciBoolean;

	public GameObject gambarInternet;

//---------------

	int  targetee = 5;
	int lepeLex = 1;


//--------------- utk hujan

	public GameObject hujanFirst;
	public GameObject hujanSecond;

	float waktuBacaGanti = 2.25f;



	// sebenarnya saya bisa saja menggunakan targetee sjak awal

	// tapi kan kita tahu berawal dari target 5, lalu pada player event berikutnya
	// itu 10, jg 15bkan?

	// yg kita byangkan yakinyang targetee = 5, 10, 15,...sampai selamanya kan?

	// jdi targeteee  ini dsiapkan buat variabel buakn konstan ya ? eh atau apa

	// klu constan berbahaya, kan ini dijalankan sampai selamanya

	//--------------------


	int targetoo = 7;
	int gilirtox = 1;


	//--------------------
	void Awake()
	{
		PlayerPrefs.SetInt("keranjangBos", 1);
		
		PlayerPrefs.SetInt("simpanTargete", 5);
		
		PlayerPrefs.SetInt("simpanTargetoo", 7);
		
		PlayerPrefs.SetInt("gantiSompretex", 0);
		
		
		PlayerPrefs.SetInt("jumlahSkor", 0);
		
		PlayerPrefs.SetFloat("mySpeed", 0.265f);
		
	}
	
	// Use this for initialization
	void Start () 
	{
		targeteeDibaca = false;
		targetooDibaca = false;
		konciBoolean = false;

		gambarInternet.SetActive(false);

		SceneManager.LoadScene(4,LoadSceneMode.Additive);
		SceneManager.LoadScene(1,LoadSceneMode.Additive);
	}

	void Update()
	{
		waktuBacaGanti -= Time.deltaTime;
		if(waktuBacaGanti <= 0f)
		{
			waktuBacaGanti = 0.66f;

			nilaiGanti = PlayerPrefs.GetInt("gantiSompretex");
		}

		if(nilaiGanti >= 5 && !konciBoolean)
		{
			konciBoolean = true;
			
			nilaiGanti = 0;
			PlayerPrefs.SetInt("gantiSompretex",nilaiGanti);
			
			
			SceneManager.UnloadScene("SkenLepel");
			
			SceneManager.UnloadScene("MusikAsik");
			
			SceneManager.UnloadScene("MusikFinish");
			
			
			if(targeteeDibaca == false)
			{
				targeteeDibaca = true;
				targetee = PlayerPrefs.GetInt("simpanTargete");
			}
			
			
			
			targetee += 5;
			PlayerPrefs.SetInt("simpanTargete",targetee);
			
			
			
			lepeLex = targetee / 5;
			PlayerPrefs.SetInt("kupreTex",lepeLex);
			
			
			
			
			if(targetooDibaca == false)
			{
				targetooDibaca = true;
				targetoo = PlayerPrefs.GetInt("simpanTargetoo");
			}
			
			gilirtox = PlayerPrefs.GetInt("gilirToxPusing");
			if(gilirtox >= 7)
			{
				targetoo = 0; 
				PlayerPrefs.SetInt("simpanTargetoo", targetoo);
			}
			
			
			
			targetoo += 7;
			PlayerPrefs.SetInt("simpanTargetoo", targetoo);
			
			
			gilirtox = targetoo / 7;
			PlayerPrefs.SetInt("gilirToxPusing", gilirtox);
			
			gilirtox = PlayerPrefs.GetInt("gilirToxPusing");
			
			
			refLepele++;
			if(lepeLex > refLepele && lepeLex <  21)
			{
				SceneManager.UnloadScene("MusikAsik");
				
				Invoke("ProgLevel", 8.5f);
			}
			
			if(lepeLex > 20)
			{
				// scen bahagia
				
				Invoke("ProgSelesaiBo", 8.5f);
				
			}
			
			
			
			
			
			if(lepeLex < 11 && lepeLex % 2 == 0)
			{
//--- buat iklan2 banner instant (akan teratur setiap satu kali di scen with the same nunber)
				
				Invoke("LansungNongolBannerAuto", 63f);
				Invoke("LansungNongolBannerAuto", 43f);
				
			}
			
			
			
			if(lepeLex > 1 && lepeLex %  1 == 0)
			{
//--- buat iklan2 banner instant (akan teratur setiap satu kali di scen with the same nunber)
				
				Invoke("LansungShowBannerUmum", 63f);
				Invoke("LansungShowBannerUmum", 43f);
				
			}
			
			
			
			
			
			
			if(lepeLex > 11 && lepeLex %  2 == 0)
			{
//--- buat iklan2 banner instant (akan teratur setiap satu kali di scen with the same nunber)
				
				
				Invoke("LansungShowBannerUmum", 63f);
				
				
				
			}
			
			
			
			if(lepeLex == 4 || lepeLex == 8 ||  lepeLex == 12 || lepeLex == 16  || lepeLex == 19)
			{
//----------------------
				Invoke("LoadIklanInterstitial", 1.5f);
				Invoke("LoadIklanInterstitial", 0.3f);
			}
			
			
			if(lepeLex == 4  ||  lepeLex == 8 ||  lepeLex == 12 || lepeLex == 16 ||lepeLex == 19)
			{
//------------------------
				Invoke("MunculInterstitialDeeh", 10.6f);
			}
			
			
			
			
			if(lepeLex >= 4)
			{
//--------------------
				Invoke("tormerelPeriksa", 4.7f);
			}
			
			
        } //akhir if(nilaiGanti >= 5 && !konciBoolean)
	
	} //akhir void Update()
	
	void ProgLevel()
	{

		// ini dilakukan untuk memsatikan semua variabel kembali ke posisi semula  dan  semula kondisi game start
		
		SceneManager.UnloadScene("MusikFinish");
		SceneManager.UnloadScene("MusikFinish");
		
		konciBoolean = false;
		targeteeDibaca = false;
		targetooDibaca = false;
		//----------------------
		SceneManager.LoadScene(2,LoadSceneMode.Additive);
		SceneManager.UnloadScene("KeranjangSatu");
		
	} //akhir void programLevel()
	
	
	void ProgSelesaiBo()
	{
		//-- pindah scen
		SceneManager.LoadScene(8,LoadSceneMode.Additive);
		
		
		
		
		
		SceneManager.UnloadScene("KeranjangSatu");
		
		Instantiate(hujanFirst);
		Instantiate(hujanSecond);
		
		Invoke("TundaDulu", 52f);
		
		Invoke("BalonLagi", 12.5f);
		
		Invoke("BalonLagi", 8.1f);
		
		Invoke("BalonLagi", 3.9f);
		
		
		
	}
	

	
	void BalonLagi()
	{
		PlayerPrefs.SetInt("kupreTex",1);
		PlayerPrefs.SetInt("gilirToxPusing",1);
		
		
		PlayerPrefs.SetInt("SimpanankupreTex",1);
		PlayerPrefs.SetInt("SimpanangilirToxPusing",1);
		
		
		Instantiate(hujanFirst);
		Instantiate(hujanSecond);
		
	}
	
	
	void TundaDulu()
	{
		Application.Quit();
	}
	
	
	void LansungNongolBannerAuto()
	{
		
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.TOP);

	}
	
	void LansungShowBannerUmum()
	{
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.STANDARD, StartApp.StartAppWrapper.BannerPosition.TOP);
	}
	
	
	
	
	void LoadIklanInterstitial()
	{
		
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
	}
	
	void MunculInterstitialDeeh()
	{
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.showAd();
	}
	
	
//----------

	void tormerelPeriksa()
	{
		if( Application.internetReachability == NetworkReachability.NotReachable)
		{
			Debug.Log(" ternyata internetnya  E R R O R ");
			
			gambarInternet.SetActive(true);
			
			Invoke("tormerelKuit", 8f);
			
			
		} else {
			
			Debug.Log(" internet O K ");
			
			
		}
		
		
	}
	
	void tormerelKuit()
	{
		
		
//--------------
		
		PlayerPrefs.SetInt("kupreTex",1);
		PlayerPrefs.SetInt("gilirToxPusing",1);
		
		
		PlayerPrefs.SetInt("SimpanankupreTex",1);
		PlayerPrefs.SetInt("SimpanangilirToxPusing",1);
		
		
		Application.Quit();
		
	}
	
	
}
