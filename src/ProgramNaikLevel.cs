/*
 * Keeps this object only for levels lepelPertama to lepelKedua. After 5 s it polls keranjangBos
 * every 0.601 s, showing the big basket for 0 and the small one for 1.
 */
using UnityEngine;

public class ProgramNaikLevel : MonoBehaviour 
{
	
	public int lepelPertama;
	public int lepelKedua;

	public GameObject keranjangKecil;
	public GameObject KeranjangGede;

	int padaLevel = 1;

	int siBos;
	float bacaBos = 5f;



	void Awake()
	{
		padaLevel = PlayerPrefs.GetInt("kupreTex");
	}
	
	// Use this for initialization
	void Start () 
	{
		if(padaLevel < lepelPertama || padaLevel > lepelKedua)
		{
			// Destroy takes effect after this frame, so the basket setup below still runs.
			Destroy(gameObject);
		}

		keranjangKecil.SetActive(true);
		KeranjangGede.SetActive(false);
	}

	void Update()
	{
		bacaBos -= Time.deltaTime;
		if(bacaBos <= 0f)
		{
			bacaBos = 0.601f;

			siBos = PlayerPrefs.GetInt("keranjangBos");
			if(siBos == 0)
			{
				keranjangKecil.SetActive(false);
				KeranjangGede.SetActive(true);
			}

			if(siBos == 1)
			{
				KeranjangGede.SetActive(false);
				keranjangKecil.SetActive(true);
			}
		}
	}

}
