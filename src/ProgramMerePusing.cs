using UnityEngine;

public class ProgramMerePusing : MonoBehaviour 
{
	public GameObject bolaSatu;
	public GameObject bolaDua;
	public GameObject bolaTiga;
	public GameObject bolaEmpat;
	public GameObject bolaLima;
	public GameObject bolaEnam;
	public GameObject bolaTujuh;
	
	// berikut ini game object latar_latarnya
	public GameObject LatarOne;
	public GameObject LatarTwo;
	public GameObject LatarThree;
	public GameObject LatarFour;
	public GameObject LatarFive;
	public GameObject LatarSix;
	public GameObject LatarSeven;

//-------------------------------------

	int mereGehese;   // variabel akan mendapatkan nilai  gilirToxPusing

//------------------------------------
//sebelum itu, kita harus mengisi variabel int agar nanti bisa digunakan
	public int mereBolaSatu;
	public int mereBolaDua;
	public int mereBolaTiga;
	public int mereBolaEmpat;
	public int mereBolaLima;
	public int mereBolaEnam;
	public int mereBolaTujuh;

	public int mereLatarSatu;
	public int mereLatarDua;
	public int mereLatarTiga;
	public int mereLatarEmpat;
	public int mereLatarLima;
	public int mereLatarEnam;
	public int mereLatarTujuh;


	void Awake()
	{

// semua game object harus tertidurkan

		bolaSatu.SetActive(false);
		bolaDua.SetActive(false);
		bolaTiga.SetActive(false);
		bolaEmpat.SetActive(false);
		bolaLima.SetActive(false);
		bolaEnam.SetActive(false);
		bolaTujuh.SetActive(false);
		
		LatarOne.SetActive(false);
		LatarTwo.SetActive(false);
		LatarThree.SetActive(false);
		LatarFour.SetActive(false);
		LatarFive.SetActive(false);
		LatarSix.SetActive(false);
		LatarSeven.SetActive(false);

// disini mengambil data dari scen sebelumnya

		mereGehese = PlayerPrefs.GetInt("gilirToxPusing");	
	}


// lalu bagaimana melihat data yang tertidur ini terpilih?

	// Use this for initialization
	void Start () 
	{
		if(mereBolaSatu == mereGehese)
		{
			bolaSatu.SetActive(true);
		}

		if(mereBolaDua == mereGehese)
		{
			bolaDua.SetActive(true);
		}

		if(mereBolaTiga == mereGehese)
		{
			bolaTiga.SetActive(true);
		}

		if(mereBolaEmpat == mereGehese)
		{
			bolaEmpat.SetActive(true);
		}

		if(mereBolaLima == mereGehese)
		{
			bolaLima.SetActive(true);
		}


		if(mereBolaEnam == mereGehese)
		{
			bolaEnam.SetActive(true);
		}


		if(mereBolaTujuh == mereGehese)
		{
			bolaTujuh.SetActive(true);
		}

//-- nah ini dia untuk latar / background nya
		if(mereLatarSatu == mereGehese)
		{
			LatarOne.SetActive(true);
		}

		if(mereLatarDua == mereGehese)
		{
			LatarTwo.SetActive(true);
		}

		if(mereLatarTiga == mereGehese)
		{
			LatarThree.SetActive(true);
		}

		if(mereLatarEmpat == mereGehese)
		{
			LatarFour.SetActive(true);
		}

		if(mereLatarLima == mereGehese)
		{
			LatarFive.SetActive(true);
		}

		if(mereLatarEnam == mereGehese)
		{
			LatarSix.SetActive(true);
		}

		if(mereLatarTujuh == mereGehese)
		{
			LatarSeven.SetActive(true);
		}
		
	}
	
} //akhir ProgramMerePusing
