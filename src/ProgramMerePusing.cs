/*
 * Picks which ball and which background show for the current turn. Awake hides all fourteen
 * objects and reads gilirToxPusing, and Start then turns back on every ball and background whose
 * inspector number equals that turn.
 */
using UnityEngine;

public class ProgramMerePusing : MonoBehaviour 
{
	/// <summary>
	/// Seven ball variants; if several mereBola numbers equal the turn, several balls show at once.
	/// </summary>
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

	int gilirToxNomor;   // variabel akan mendapatkan nilai  gilirToxPusing

//------------------------------------
//sebelum itu, kita harus mengisi variabel int agar nanti bisa digunakan
	public int mereBolaSatu;
	public int mereBolaDua;
	public int mereBolaTiga;
	public int mereBolaEmpat;
	public int mereBolaLima;
	public int mereBolaEnam;
	public int mereBolaTujuh;

	/// <summary>
	/// Background numbers are compared with the same turn value as the balls, independently of
	/// them.
	/// </summary>
	public int mereLatarSatu;
	public int mereLatarDua;
	public int mereLatarTiga;
	public int mereLatarEmpat;
	public int mereLatarLima;
	public int mereLatarEnam;
	public int mereLatarTujuh;


	/// <summary>
	/// Hiding everything before Start runs means a turn that matches no number leaves no ball or
	/// background visible.
	/// </summary>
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

		gilirToxNomor = PlayerPrefs.GetInt("gilirToxPusing");	
	}


// lalu bagaimana melihat data yang tertidur ini terpilih?

	// Use this for initialization
	void Start () 
	{
		// With gilirToxPusing at 3, only objects numbered 3 turn on. A missing key reads as 0,
		// which also matches any number left at the int default of 0. ProgramRaksasa steps the
		// turn from 1 to 7 and back to 1.
		if(mereBolaSatu == gilirToxNomor)
		{
			bolaSatu.SetActive(true);
		}

		if(mereBolaDua == gilirToxNomor)
		{
			bolaDua.SetActive(true);
		}

		if(mereBolaTiga == gilirToxNomor)
		{
			bolaTiga.SetActive(true);
		}

		if(mereBolaEmpat == gilirToxNomor)
		{
			bolaEmpat.SetActive(true);
		}

		if(mereBolaLima == gilirToxNomor)
		{
			bolaLima.SetActive(true);
		}


		if(mereBolaEnam == gilirToxNomor)
		{
			bolaEnam.SetActive(true);
		}


		if(mereBolaTujuh == gilirToxNomor)
		{
			bolaTujuh.SetActive(true);
		}

//-- nah ini dia untuk latar / background nya
		if(mereLatarSatu == gilirToxNomor)
		{
			LatarOne.SetActive(true);
		}

		if(mereLatarDua == gilirToxNomor)
		{
			LatarTwo.SetActive(true);
		}

		if(mereLatarTiga == gilirToxNomor)
		{
			LatarThree.SetActive(true);
		}

		if(mereLatarEmpat == gilirToxNomor)
		{
			LatarFour.SetActive(true);
		}

		if(mereLatarLima == gilirToxNomor)
		{
			LatarFive.SetActive(true);
		}

		if(mereLatarEnam == gilirToxNomor)
		{
			LatarSix.SetActive(true);
		}

		if(mereLatarTujuh == gilirToxNomor)
		{
			LatarSeven.SetActive(true);
		}
		
	}
	
} //akhir ProgramMerePusing
