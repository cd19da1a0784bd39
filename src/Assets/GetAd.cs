/*
 * Rolls a one-in-five chance to play the Unity Ads "video" placement once at startup and again
 * whenever Escape is pressed. Escape also sets a flag that turns the roll into an exit. If the
 * roll misses, the app quits at once. If a shown ad ends, the result callback quits instead.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GetAd : MonoBehaviour
{
    private bool exit;

    // Start is called before the first frame update
    void Start()
    {
        ChanceToShowAd();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("Escape");
            exit = true;
            ChanceToShowAd();
        }
    }

    void ChanceToShowAd()
    {
        float adChance = Random.value;
        // Random.value lies between 0 and 1, so about 20% of rolls pass; for example, 0.15 shows
        // the ad and 0.35 does not.
        if(adChance < .2f)
        {
            Debug.Log("I should be playing the ad!");
            ShowAd();
        }
        else if(exit == true)
        {
            Application.Quit();
        }
        Debug.Log("adChance: " + adChance);
    }

    //This has to be publicly accessible, because I'm using a button onClick() to activate it
    public void ShowAd()
    {
        Debug.Log("In ShowAd");
        if (Advertisement.IsReady())
        {
            string placement = "video";
            ShowOptions options = new ShowOptions();
            // The callback runs when the ad closes, so the exit path quits only after that.
            options.resultCallback = HandleAdResult;
            Advertisement.Show(placement, options);
        }
    }

    private void HandleAdResult(ShowResult result)
    {
        Debug.Log("Made it to results!");
        if (exit == false)
        {
            switch (result)
            {
                case ShowResult.Finished:
                    Debug.Log("Ad Watched!");
                    break;
                case ShowResult.Skipped:
                    Debug.Log("Ad Skipped :(");
                    break;
                case ShowResult.Failed:
                    Debug.Log("FAIL");
                    break;
                default:
                    Debug.Log("Switch defaulted???");
                    break;
            }
        }
        else
        {
            Application.Quit();
        }
    }
}
