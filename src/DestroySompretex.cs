/*
 * Destroys its game object at start unless the stored kupreTex level lies between lepelFirst and
 * lepelSecond inclusive.
 */
using UnityEngine;

public class DestroySompretex : MonoBehaviour 
{
	public int lepelFirst;
	public int lepelSecond;
	
	int padaTingkat = 1;
	
	void Awake()
	{
		padaTingkat = PlayerPrefs.GetInt("kupreTex");
	}
	
	
	// Use this for initialization
	void Start () 
	{
		if(padaTingkat < lepelFirst || padaTingkat > lepelSecond)
		{
			Destroy(gameObject);
		}
	}
	
	
}
