/*
 * Sets up the store screen. Start keeps a static reference to itself, shows the XP total and dims
 * and disables the combo and offer buttons for purchases already recorded in PlayerPrefs, while
 * Update copies the coin balance into its label every frame. A combo flag of 1 dims that combo and
 * the lower-numbered ones, and combo3 and combo2 also dim some offers. offerManagement then dims
 * offers from the "noAdd" and "doubleReward" flags. back returns to the scene named by
 * "SHOP_From".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class storePageExit : MonoBehaviour {

    public UILabel coinVal;
    public UILabel xpval;
    public UISprite combo1;
    public UISprite combo2;
    public UISprite combo3;
    public UISprite offer1;
    public UISprite offer2;
    public UISprite offer3;
    /// <summary>
    /// Points at the instance whose Start ran last; it is null until then.
    /// </summary>
    public static storePageExit storepage_instance;

    // Use this for initialization
    void Start () {
      storepage_instance = this;
        xpval.text = PlayerPrefs.GetInt("TotalXP").ToString();


        // Checked from 3 down to 1; each step only dims more, so the order does not change the
        // final state.
        if (PlayerPrefs.GetInt("combo3") == 1)
        {
            combo3Management();
        }
        if (PlayerPrefs.GetInt("combo2") == 1)
        {
            combo2Management();
        }
        if (PlayerPrefs.GetInt("combo1") == 1)
        {
            combo1Management();
        }

        offerManagement();
    }
	
	// Update is called once per frame
	void Update () {
        // Rewritten every frame, so a balance changed while the store is open shows on the next
        // frame.
        coinVal.text = PlayerPrefs.GetInt("TotalCash").ToString();
	}

    public void back() {
        // Only "HOME", "PublicBusGarage" and "SchoolBusGarage" lead anywhere; any other value
        // leaves the current scene loaded.
        if (PlayerPrefs.GetString("SHOP_From") == "HOME")
        {
            SceneManager.LoadScene("menuPage");
        }
        else if (PlayerPrefs.GetString("SHOP_From") == "PublicBusGarage")
        {
            SceneManager.LoadScene("GaragePage");
        }
        else if (PlayerPrefs.GetString("SHOP_From") == "SchoolBusGarage")
        {
            SceneManager.LoadScene("SchoolGaragePage");
        }
       
    }
    
    /// <summary>
    /// Dims all three combos and all three offers. Each combo gets its "dull" sprite, and the
    /// UIButton and BoxCollider found on each sprite or one of its parents are turned off, so it
    /// takes no clicks.
    /// </summary>
    void combo3Management() {

        combo3.spriteName = "3dull";
        combo3.GetComponentInParent<UIButton>().enabled = false;
        combo3.GetComponentInParent<BoxCollider>().enabled = false;

        combo2.spriteName = "2dull";
        combo2.GetComponentInParent<UIButton>().enabled = false;
        combo2.GetComponentInParent<BoxCollider>().enabled = false;

        combo1.spriteName = "1dull";
        combo1.GetComponentInParent<UIButton>().enabled = false;
        combo1.GetComponentInParent<BoxCollider>().enabled = false;

        // Offers are dimmed through their UIButton's normalSprite, not through spriteName as the
        // combos are.
        offer1.GetComponent<UIButton>().normalSprite = "offer_1dull";
        offer1.GetComponentInParent<UIButton>().enabled = false;
        offer1.GetComponentInParent<BoxCollider>().enabled = false;

        offer2.GetComponent<UIButton>().normalSprite = "offer_2dull";
        offer2.GetComponentInParent<UIButton>().enabled = false;
        offer2.GetComponentInParent<BoxCollider>().enabled = false;

        offer3.GetComponent<UIButton>().normalSprite = "offer_3dull";
        offer3.GetComponentInParent<UIButton>().enabled = false;
        offer3.GetComponentInParent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Dims combos 2 and 1 and offer 2 only.
    /// </summary>
    void combo2Management() {

        combo2.spriteName = "2dull";
        combo2.GetComponentInParent<UIButton>().enabled = false;
        combo2.GetComponentInParent<BoxCollider>().enabled = false;

        combo1.spriteName = "1dull";
        combo1.GetComponentInParent<UIButton>().enabled = false;
        combo1.GetComponentInParent<BoxCollider>().enabled = false;
 
        offer2.GetComponent<UIButton>().normalSprite = "offer_2dull";
        offer2.GetComponentInParent<UIButton>().enabled = false;
        offer2.GetComponentInParent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Dims combo 1 only.
    /// </summary>
    void combo1Management() {

        combo1.spriteName = "1dull";
        combo1.GetComponentInParent<UIButton>().enabled = false;
        combo1.GetComponentInParent<BoxCollider>().enabled = false;
        
    }

    /// <summary>
    /// With both flags set, all three offers are dimmed; "noAdd" alone dims offer 2, and
    /// "doubleReward" alone dims offer 3. This method dims offer 1 only when both flags are set.
    /// </summary>
    void offerManagement() {

        if (PlayerPrefs.GetInt("noAdd") == 1 && PlayerPrefs.GetInt("doubleReward") == 1)
        {

     
        

        offer1.GetComponent<UIButton>().normalSprite = "offer_1dull";
        offer1.GetComponentInParent<UIButton>().enabled = false;
        offer1.GetComponentInParent<BoxCollider>().enabled = false;

        offer2.GetComponent<UIButton>().normalSprite = "offer_2dull";
        offer2.GetComponentInParent<UIButton>().enabled = false;
        offer2.GetComponentInParent<BoxCollider>().enabled = false;

        offer3.GetComponent<UIButton>().normalSprite = "offer_3dull";
        offer3.GetComponentInParent<UIButton>().enabled = false;
        offer3.GetComponentInParent<BoxCollider>().enabled = false;

       
        }

    else if (PlayerPrefs.GetInt("noAdd") == 1)
        {
            offer2.GetComponent<UIButton>().normalSprite = "offer_2dull";
            offer2.GetComponentInParent<UIButton>().enabled = false;
            offer2.GetComponentInParent<BoxCollider>().enabled = false;
        }
    else if (PlayerPrefs.GetInt("doubleReward") == 1)
        {
            offer3.GetComponent<UIButton>().normalSprite = "offer_3dull";
            offer3.GetComponentInParent<UIButton>().enabled = false;
            offer3.GetComponentInParent<BoxCollider>().enabled = false;
        }
    }
}
