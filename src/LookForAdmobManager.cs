/*
 * Looks up one of the shared ad manager's rewarded or interstitial methods by the string in
 * methodName and invokes it when CallMethod is called.
 */
using System.Collections.Generic;
using UnityEngine;

public class LookForAdmobManager : MonoBehaviour
{

    UIButton thisB;
    public Ads_Manager theAM;

    public string methodName;
    Dictionary<string, System.Action> dict = new Dictionary<string, System.Action>();



    void Start()
    {
        thisB = GetComponent<UIButton>();

        // Overwrites any Inspector value, so Ads_Manager._instance must already be set when Start
        // runs.
        theAM = Ads_Manager._instance;

        GetMethod();
    }

    void GetMethod()
    {
        dict.Add("Rewarded1", theAM.Reward_One);
        dict.Add("Rewarded2", theAM.Reward_Two);
        dict.Add("Rewarded3", theAM.Reward_Three);
        dict.Add("Rewarded4", theAM.Reward_Four);
        dict.Add("Rewarded5", theAM.Reward_Five);
        dict.Add("Rewarded6", theAM.Reward_Six);
        dict.Add("Rewarded7", theAM.Reward_Seven);
        dict.Add("Rewarded8", theAM.Reward_Eight);

        dict.Add("Interstitial1", theAM.Interstitial_One);
        dict.Add("Interstitial2", theAM.Interstitial_Two);
        dict.Add("Interstitial3", theAM.Interstitial_Three);
        dict.Add("Interstitial4", theAM.Interstitial_Four);  
    }

    public void CallMethod()
    {
        // methodName must exactly match one of the twelve keys added in GetMethod, or the lookup
        // throws KeyNotFoundException; before Start runs the table is empty.
        dict[methodName].Invoke();
    }

}
