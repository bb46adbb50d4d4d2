using UnityEngine;

public class chartboost_init : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// The third argument is passed as true; the two strings are the app ID and signature.
		ChartboostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE", true);

	}

}
