/*
 * Initializes the ad SDK at start, then counts down each frame and shows an ad whenever the timer
 * falls below one second.
 */
using AppodealAds.Unity.Api;
using UnityEngine;

public class AppodealDemo : MonoBehaviour
{
    private string appKey = "YOUR_APPODEAL_APP_KEY";
    public float myTime = 15f;

    private void Update()
    {
        this.myTime -= Time.deltaTime;
        if (this.myTime < 1f)
        {
            Appodeal.show(1);
            // First ad after about 14 seconds, then roughly every 19.
            this.myTime = 20f;
        }
    }

    private void Start()
    {
        Appodeal.initialize(this.appKey);
    }
}
