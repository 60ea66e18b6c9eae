/*
 * Loads a StartApp ad on start; on releasing Escape it quits only when the wrapper's onBackPressed
 * returns false.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
    void Start()
    {
        StartApp.StartAppWrapper.loadAd();
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
			if (StartApp.StartAppWrapper.onBackPressed (gameObject.name) == false) {
				exit ();
			} 
        }
       
    }
    void exit()
    {
        Application.Quit();
    }
}
