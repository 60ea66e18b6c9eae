using UnityEngine;

public class BolaTormerel : MonoBehaviour 
{

	Transform batasBawah;
	Transform janganCurang;
	private Vector2 posisiMulai;
	private Vector2 posisiCabut;
	private Vector2 bedaVector;

	private float saatMulaiSentuh;
	private float saatCabut;
	private float lamanyaGeser;

	private float kecepatanLempar = 0.265f;
	
	private int bolaDatang = 22;
	private float muterWaktu = 5f;

	// Use this for initialization
	void Start () 
	{
		bolaDatang = 22;
		kecepatanLempar = PlayerPrefs.GetFloat("mySpeed");

		PlayerPrefs.SetInt("bolaTurun", 22);
	
	}

	void Update()
	{
		muterWaktu -= Time.deltaTime;
		if(muterWaktu <= 0f)
		{
			muterWaktu = 3.2f;
			bolaDatang = PlayerPrefs.GetInt("bolaTurun");
		}



		GameObject bulatBawahKanan = GameObject.Find("KotakMerahSusuSomprete");
		batasBawah = bulatBawahKanan.transform;
		Vector2 jarakBatasBawah = ((Vector2) batasBawah.position - (Vector2) transform.position);
		
		GameObject bulatBawahKiri = GameObject.Find("KotakMerahJarakHorizontal");
		janganCurang = bulatBawahKiri.transform;
		Vector2 jarakBatasHorizontal = ((Vector2) janganCurang.position - (Vector2) transform.position);


		// touches are read once a frame, and not while the game is paused
		if( (jarakBatasBawah.y > 0f) && (jarakBatasHorizontal.x >= 0f) && (bolaDatang == 22) && (Time.timeScale > 0f))
		{


			// kalau bola melebihi batas bawah , maka sut bisa bisa bekerja kalau main ditap 
			// yaitu kondisi bolaDatang adalah 22


			// jika nyentuh bola
			if(Input.touchCount > 0)
			{
				Touch  touch = Input.GetTouch(0);
				if(touch.phase == TouchPhase.Began)
					
				{
					 
					saatMulaiSentuh = Time.time;
					posisiMulai = Input.GetTouch(0).position;
				}
				
			}
			
			
			if(Input.touchCount > 0)
			{
				Touch  touch = Input.GetTouch(0);
				
				if(touch.phase == TouchPhase.Ended	)
				{
					
					saatCabut = Time.time;
					
					lamanyaGeser = saatCabut - saatMulaiSentuh;
					
					posisiCabut = Input.GetTouch(0).position;
					
					
					bedaVector = posisiMulai - posisiCabut;
					
					
						GetComponent<Rigidbody2D>().AddForce(  (-bedaVector / lamanyaGeser) * kecepatanLempar  );  
					
				}
				
			} //mentok if(Input.touchCount > 0)


		}


		

	} //akhir void Update()

} //akhir BolaTormerel
