/*
 * Runs a shop screen where the player can watch a rewarded Unity ad for coins or spend coins on
 * one of three train colours, with the coin total and unlocks kept in PlayerPrefs. Start caches
 * the train's material array, and Update then overwrites its first slot every frame with
 * ClrScript.Mats[0]. Purchased reads that slot to tell which colour and price apply. Both the ad
 * result and failed purchases show text in UnityVideoMsg, which HideNow turns off after an Invoke
 * delay.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsRewardedButton : MonoBehaviour
{
    public GameObject PurchaseBtn, SelectBtn; //Varibale for GameObj of Buttopns Purchase & select
    public Text UnityVideoMsg; //Variable for Msgs
    public static int clr1, clr2, clr3; // variables for bool states of colours
    private Material[] MatsReward; // buffer for renderer
    public Material[] colour; // colours list 
    public GameObject TrainBody;  // TrainBody Gameobject
    /// <summary>
    /// Placement passed to Advertisement.Show when the ad button is pressed.
    /// </summary>
    public string zoneId = "rewardedVideo"; // zone id Data
    void Start()
    {
        // Update indexes this buffer, so it must be filled here before the first frame.
        MatsReward = TrainBody.GetComponent<Renderer>().materials; // to get the renderers of trainbody
    }

    #region  Rewarded Ad Video Codes
    /// <summary>
    /// Called by the ads library once the ad ends; only the Finished case grants coins.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {

        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Video completed. User rewarded ");
                UnityVideoMsg.enabled = true;
                UnityVideoMsg.text = "You are Rewarded with 500 Coins";
                Invoke("HideNow", 1);
                // A missing "Coin" key reads as 0, so the first reward stores 500; 1200 coins
                // becomes 1700.
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 500);

                break;
            case ShowResult.Skipped:
                UnityVideoMsg.enabled = true;
                Debug.LogWarning("Video was skipped.");
                UnityVideoMsg.text = "Video Skipped";
                PurchaseBtn.SetActive(true);
                break;
            case ShowResult.Failed:
                PurchaseBtn.SetActive(true);
                Debug.LogError("Video failed! No Internet Connection");
                UnityVideoMsg.enabled = true;
                UnityVideoMsg.text = "Video Failed! No Internet Connection";
                break;
        }
    }
    void Update()
    {
        // Runs every frame so Purchased always compares against the colour currently previewed.
        MatsReward[0] = ClrScript.Mats[0]; //setting the first material to Match the Selected 
    }
    public void AdVidShow() // if The button is clicked then ad will be shown
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(zoneId, options);
        // Hides any message shown before the ad one second after the show request.
        Invoke("HideNow", 1);
        print("unity");
    }
    public void Adback()
    {
        PurchaseBtn.SetActive(false);
        UnityVideoMsg.enabled = false;
    }
    #endregion
    #region buttons for purchase of colors
    /// <summary>
    /// Matches Material instances by reference against colour[1] to colour[3]; colour[0] or an
    /// unmatched material does nothing.
    /// </summary>
    public void Purchased()
    {
        //purchase of color 1
        if (MatsReward[0] == colour[1])
        {
            // With 12000 coins this sets clr1 to 1, BusColour to 1 and leaves 2000 coins.
            if (PlayerPrefs.GetInt("Coin") >= 10000)
            {

                PlayerPrefs.SetInt("clr1", 1);
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
                PlayerPrefs.SetInt("BusColour", 1);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 10000);
            }
            else
            {
                UnityVideoMsg.enabled = true;
                UnityVideoMsg.text = "10,000 Coins Required,\n Get More Coins by Pressing Plus Button on Top Right";
                // Failure messages stay for two seconds, longer than the ad messages.
                Invoke("HideNow", 2);
            }
        }
        // purchase of color 2
        else if (MatsReward[0] == colour[2])
        {
            if (PlayerPrefs.GetInt("Coin") >= 20000)
            {
                PlayerPrefs.SetInt("clr2", 1);
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
                PlayerPrefs.SetInt("BusColour", 2);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 20000);
            }
            else
            {
                UnityVideoMsg.enabled = true;
                UnityVideoMsg.text = "20,000 Coins Required,\n Get More Coins by Pressing Plus Button on Top Right";
                Invoke("HideNow", 2);
            }
        }
        //purchase of color 3
        else if (MatsReward[0] == colour[3])
        {
            if (PlayerPrefs.GetInt("Coin") >= 30000)
            {
                PlayerPrefs.SetInt("clr3", 1);
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
                PlayerPrefs.SetInt("BusColour", 3);
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 30000);
            }
            else
            {
                UnityVideoMsg.enabled = true;
                UnityVideoMsg.text = "30,000 Coins Required,\n Get More Coins by Pressing Plus Button on Top Right";
                Invoke("HideNow", 2);
            }
        }
    }
    #endregion
    #region customized functions 
    /// <summary>
    /// Called by name through Invoke, so renaming it silently stops the messages from hiding.
    /// </summary>
    public void HideNow()
    {
        UnityVideoMsg.enabled = false;
    }
    #endregion
}
