/*
 * Shows the current kupreTex level and copies it and gilirToxPusing into their Simpanan keys.
 * After 4.4 seconds it adds scene 3, and a tenth of a second later it unloads SkenLepel.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;


public class LepelPanggilKeranjang : MonoBehaviour
{
	public Text angkaLepel;

	private int lepelNomor;

	private int gilirToxNomor;
	

	
	void Awake()
	{
		lepelNomor = PlayerPrefs.GetInt("kupreTex");
		gilirToxNomor = PlayerPrefs.GetInt("gilirToxPusing");
	}

	// Use this for initialization
	void Start ()
	{

		// PijitTombolDepan reads these copies back so the start screen can offer to continue.
		PlayerPrefs.SetInt("SimpanankupreTex",lepelNomor);
		PlayerPrefs.SetInt("SimpanangilirToxPusing",gilirToxNomor);


		angkaLepel.text = lepelNomor.ToString();

		Invoke("LebihLamaSedetik", 4.5f);
		Invoke("PanggilKeranjang", 4.4f);
	}

	void PanggilKeranjang()
	{
		SceneManager.LoadScene(3,LoadSceneMode.Additive);
	}


	
	void LebihLamaSedetik()
	{
		SceneManager.UnloadScene("SkenLepel");
		
	}

}
