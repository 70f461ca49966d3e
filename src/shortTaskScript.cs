/*
 * Runs a panel of ten short tasks, shown as rows in taskList, with one of them selected. The
 * selected index is held both in the static currentSelect and in the "SelectedTask" pref. Each
 * Task_N handler writes both, then SelectedTask shows Go or Claim from the task's "SHORTTASK_n"
 * flag, and claimWork enables or dims Claim from its "Claim"+index flag. ClaimClick adds the
 * reward to "TotalCash", marks it claimed and starts CoinAnimation, which counts the balance label
 * up frame by frame. Update re-skins every row each frame so only the selected one is enlarged.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class shortTaskScript : MonoBehaviour
{

    /// <summary>
    /// Static, so it survives scene reloads within a session; Start loads it from "SelectedTask",
    /// so the highlight and the claim key use the same task as the panel contents.
    /// </summary>
    public static int currentSelect;
    public Color[] labelColor;
    /// <summary>
    /// Shows the reward of the selected task; SelectedTask writes the amount as plain digits, e.g.
    /// "1500" for index 7.
    /// </summary>
    public UILabel coinValueFortask;
    /// <summary>
    /// Shown once the selected task's done flag is 1; claimWork swaps its sprite and turns its
    /// BoxCollider on or off, so a dimmed button takes no clicks.
    /// </summary>
    public GameObject claimButton;
    /// <summary>
    /// Shown instead of claimButton while the selected task isn't done; for indexes 0 to 9
    /// SelectedTask always leaves exactly one of the two active.
    /// </summary>
    public GameObject GoButton;
    /// <summary>
    /// Must carry a UIPanel; offsetSetting sets that panel's clipOffset to scroll the list.
    /// </summary>
    public GameObject Scroll;
    /// <summary>
    /// Balance label: set from "TotalCash" in Start, then advanced by CoinAnimation after each
    /// claim.
    /// </summary>
    public UILabel coinValue;
    int CurrentCoin;
    Vector3 offset;
    /// <summary>
    /// Loop counter of positionUpdate, kept as a field; CoinAnimation declares its own local i,
    /// which hides this one.
    /// </summary>
    int i;
    /// <summary>
    /// Task rows by index. Each row needs a UIButton and a UILabel on its child at index 5.
    /// LabelTaskShow writes rows up to index 8, so the list needs at least nine entries or Start
    /// throws.
    /// </summary>
    public System.Collections.Generic.List<GameObject> taskList = new System.Collections.Generic.List<GameObject>();
    /// <summary>
    /// Order matters: the done flags are updated first, so SelectedTask reads the new values, and
    /// the progress labels of all rows are filled last.
    /// </summary>
    void Start()
    {
        // A missing key reads as 0, so a first visit selects the first task.
        currentSelect = PlayerPrefs.GetInt("SelectedTask");
        // Marks task index 1 done once the stored total distance reaches 500; example: 499 leaves
        // the flag at 0, 500 sets it to 1. This class only ever sets the flag, never clears it.
        if (PlayerPrefs.GetInt("TOTAL_dISTANCE") >= 500 && PlayerPrefs.GetInt("SHORTTASK_2") == 0) {

            PlayerPrefs.SetInt("SHORTTASK_2", 1);
        }
        // Same rule for task index 4, with the free-mode distance and a threshold of 1000.
        if (PlayerPrefs.GetInt("TOTAL_dISTANCEinFreeMode") >= 1000 && PlayerPrefs.GetInt("SHORTTASK_5") == 0) {
                
            PlayerPrefs.SetInt("SHORTTASK_5", 1);
        }
        // Scrolls the task list to the saved task before the coin label is filled.
        offsetSetting();

        coinValue.text = PlayerPrefs.GetInt("TotalCash").ToString();
        // The balance the coin label shows, used as the start value of the counting animation,
        // which keeps it up to date.
        CurrentCoin = PlayerPrefs.GetInt("TotalCash");


        // Fills the reward text, the Go/Claim buttons and the selected row's progress for the
        // saved task.
        SelectedTask();
        // Second call in the same Start: it only sets the claim button's look and collider again.
        claimWork();

        // Fills the progress labels of the other rows too; rows 7 and 9 are left as they are.
        LabelTaskShow();
        print("dsf" + PlayerPrefs.GetInt("SelectedTask"));
    }

    /// <summary>
    /// Runs positionUpdate every frame, so a selection changed by a Task_N handler shows on the
    /// next frame without any further call.
    /// </summary>
    void Update()
    {
        positionUpdate();
     
    }

   
    void offsetSetting() {
        
        offset = Scroll.GetComponent<UIPanel>().clipOffset;
    
    


        // Picks one of two fixed scroll positions from the saved index: 5 or more gives (0, 0, 0),
        // anything lower gives (0, -500, 0). Example: saved task 7 leaves the clip at the origin,
        // while saved task 2 shifts it by -500 on y.
        if (PlayerPrefs.GetInt("SelectedTask") >= 5)
        {
            offset = new Vector3(0, 0, 0);
        } else {
            offset = new Vector3(0, -500, 0);
        }
        // Vector3 is a struct, so offset is a copy; only this assignment back to the panel moves
        // the list.
        Scroll.GetComponent<UIPanel>().clipOffset = offset;
        
        
        
       
        }

    /// <summary>
    /// For every row each frame, the selected row gets scale 1.2 and the "selected_bg" sprite, and
    /// all others get scale 1 and "unselected_bg". Because every row is rewritten, the previous
    /// selection is reset without being tracked.
    /// </summary>
    void positionUpdate() {
        for ( i = 0; i <= taskList.Count - 1; i++) {
            
         
              
        if (i != currentSelect)
        {

            taskList[i].transform.localScale = new Vector3(1, 1, 1);
            taskList[i].GetComponent<UIButton>().normalSprite = "unselected_bg";

            for (int j = 0; j <= 6; j++)
            {
             
            }
        }
        else
        {
            // Indexed by currentSelect, which equals i in this branch.
            taskList[currentSelect].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            taskList[currentSelect].GetComponent<UIButton>().normalSprite = "selected_bg";

       
              
        for (int j = 1; j <= 6; j++)
                {
 
             
            }
        }
    
        }

    }
  
    /// <summary>
    /// Each Task_N handler sets currentSelect to N-1, saves it, then refreshes the panel. The pref
    /// is written first because SelectedTask and claimWork switch on the stored value, not on the
    /// field.
    /// </summary>
    public void Task_1() {
        currentSelect = 0;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
        SelectedTask();

        print("ST...." + PlayerPrefs.GetInt("Claim" + currentSelect));
    }
    public void Task_2()
    {
        currentSelect = 1;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
        SelectedTask();
        print("ST...." + PlayerPrefs.GetInt("Claim" + currentSelect));
    }
    public void Task_3()
    {
        currentSelect = 2;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
           SelectedTask();
        print("ST...." + PlayerPrefs.GetInt("Claim" + currentSelect));
    }
    /// <summary>
    /// Task_4 to Task_10 do the same without the debug print.
    /// </summary>
    public void Task_4()
    {
        currentSelect = 3;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
           SelectedTask();
    }
    public void Task_5()
    {
        currentSelect = 4;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
           SelectedTask();

    }
    public void Task_6()
    {
        currentSelect = 5;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
           SelectedTask();
    }

    public void Task_7()
    {
        currentSelect = 6;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
           SelectedTask();

    }
    public void Task_8()
    {
        currentSelect = 7;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
           SelectedTask();

    }

    public void Task_9()
    {
        currentSelect = 8;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
           SelectedTask();

    }

    public void Task_10()
    {
        currentSelect = 9;
        PlayerPrefs.SetInt("SelectedTask", currentSelect);
           SelectedTask();
    }


    /// <summary>
    /// GOwithBack and back both load "modeScene"; nothing needs saving first, since each selection
    /// is already stored when it is made.
    /// </summary>
    public void GOwithBack() {
        SceneManager.LoadScene("modeScene");
    }
   
    public void back()
    {
        SceneManager.LoadScene("modeScene");
    }

    /// <summary>
    /// Each case credits its task's reward once; only indexes 0 to 9 react, anything else is ignored.
    /// Rewards by index: 0→200, 1→500, 2 to 6→1000, 7→1500, 8→3000, 9→5000, matching the amounts
    /// shown by SelectedTask.
    /// </summary>
    public void ClaimClick() {
        // Switches on the static field, while claimWork checks the stored "SelectedTask". The two
        // agree because, in this class, every assignment to currentSelect matches the pref.
        switch (currentSelect)
        {
            case 0:
                // Example: a balance of 1000 with task 0 selected becomes 1200, saved before the
                // flag and the animation.
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 200);
                // The claim flag is set before claimWork so that claimWork takes its else branch
                // and dims and disables the button.
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();
                // Started after the new total is saved, so the count runs from the old shown value
                // up to it.
                StartCoroutine(CoinAnimation());
                break;
            case 1:
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 500);
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();
                StartCoroutine(CoinAnimation());
                break;
            case 2:
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 1000);
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();
                StartCoroutine(CoinAnimation());
                break;
            case 3:
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 1000);
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();
                StartCoroutine(CoinAnimation());
                break;
            case 4:
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 1000);
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();
                StartCoroutine(CoinAnimation());
                break;
            case 5:
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 1000);
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();
                StartCoroutine(CoinAnimation());
                break;
            case 6:
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 1000);
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();
                StartCoroutine(CoinAnimation());
                break;
            case 7:
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 1500);
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();
                StartCoroutine(CoinAnimation());
                break;
            case 8:
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 3000);
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();
                StartCoroutine(CoinAnimation());
                break;
            case 9:
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 5000);
                PlayerPrefs.SetInt("Claim" + currentSelect, 1);
                claimWork();

                StartCoroutine(CoinAnimation());

                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Sets the claim button's sprite and collider from the claim flag: a flag of 0 gives
    /// "claim_button" with the collider on, and any other value gives "claim_button_dull" with it
    /// off. The case is chosen by the stored "SelectedTask", but the flag key uses currentSelect,
    /// e.g. "Claim3". A stored index outside 0 to 9 leaves the button untouched. The method never
    /// shows or hides the button; SelectedTask does that.
    /// </summary>
    public void claimWork()
    {
         switch (PlayerPrefs.GetInt("SelectedTask"))
        {
            case 0:
                // A missing flag reads as 0, so an unclaimed task stays clickable.
                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                    print("if"+ PlayerPrefs.GetInt("Claim" + currentSelect));
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                      
                }
                else
                {
                    print("else" + PlayerPrefs.GetInt("Claim" + currentSelect));
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;

                }
                break;
            case 1:
                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                   
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    print(PlayerPrefs.GetInt("Claim" + currentSelect));
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;

                }
                break;
            case 2:

                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;
                }
                break;
            case 3:

                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;
                }
                break;
            case 4:

                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;
                }
                break;
            case 5:

                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;
                }
                break;
            case 6:

                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;
                }
                break;
            case 7:

                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;
                }
                break;
            case 8:

                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;
                }
                break;
            case 9:

                if (PlayerPrefs.GetInt("Claim" + currentSelect) == 0)
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button";
                    claimButton.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    claimButton.GetComponent<UIButton>().normalSprite = "claim_button_dull";
                    claimButton.GetComponent<BoxCollider>().enabled = false;
                }
                break;

            default:
                
        

                break;
        }
    }
    /// <summary>
    /// Refreshes the panel for the stored index. A task whose "SHORTTASK_n" flag (n is the index
    /// plus one) is 1 shows Claim and hides Go, then claimWork sets Claim's state; any other flag
    /// value shows Go instead. It also writes the reward amount and, for indexes other than 7 and
    /// 9, a progress value into the child-5 label of taskList[currentSelect]. Unknown indexes
    /// change nothing.
    /// </summary>
    void SelectedTask() {

        switch (PlayerPrefs.GetInt("SelectedTask"))
        {
            case 0:
              
                if(PlayerPrefs.GetInt("SHORTTASK_1")==1)
                {
                    claimButton.SetActive(true);
                    GoButton.SetActive(false);
                    claimWork();
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                   
                }
                
                // string.Empty + 200 gives the text "200".
                coinValueFortask.text = string.Empty + 200;

                // Written to taskList[currentSelect], the row of the saved task.
                taskList[currentSelect].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("SHORTTASK_1").ToString();
                break;
            case 1:
              
                if (PlayerPrefs.GetInt("SHORTTASK_2") ==1 )
                {
                    claimButton.SetActive(true);
                    // Here claimWork runs before Go is hidden; the order has no effect, as
                    // claimWork only touches claimButton.
                    claimWork();
                    GoButton.SetActive(false);
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                }
                coinValueFortask.text =string.Empty + 500;
               
                // Progress for this task is the raw total distance, not its done flag, e.g. 320
                // while still below the 500 threshold.
                taskList[currentSelect].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("TOTAL_dISTANCE").ToString();
                break;
            case 2:
               
                if (PlayerPrefs.GetInt("SHORTTASK_3") == 1)
                {
                    claimButton.SetActive(true);
                    GoButton.SetActive(false);
                    claimWork();
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                }
                coinValueFortask.text = string.Empty + 1000;
                taskList[currentSelect].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("SHORTTASK_3").ToString();
                break;
            case 3:
               
                if (PlayerPrefs.GetInt("SHORTTASK_4") == 1)
                {
                    claimButton.SetActive(true);
                    GoButton.SetActive(false);
                    claimWork();
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                }
                coinValueFortask.text = string.Empty + 1000;
                taskList[currentSelect].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("SHORTTASK_4").ToString();
                break;
            case 4:
                if (PlayerPrefs.GetInt("SHORTTASK_5") == 1)
                {
                    claimButton.SetActive(true);
                    GoButton.SetActive(false);
                    claimWork();
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                }
                coinValueFortask.text = string.Empty + 1000;
                // Shows the free-mode distance, the value Start compares with 1000.
                taskList[currentSelect].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("TOTAL_dISTANCEinFreeMode").ToString();
                break;
            case 5:
                if (PlayerPrefs.GetInt("SHORTTASK_6") == 1)
                {
                    claimButton.SetActive(true);
                    GoButton.SetActive(false);
                    claimWork();
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                }
                coinValueFortask.text = string.Empty + 1000;
                // Progress comes from "CrashCountLevel", a separate key from the done flag checked
                // above.
                taskList[currentSelect].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("CrashCountLevel").ToString();
                break;
            case 6:

                if (PlayerPrefs.GetInt("SHORTTASK_7") == 1)
                {
                    claimButton.SetActive(true);
                    GoButton.SetActive(false);
                    claimWork();
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                }
                taskList[currentSelect].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("SHORTTASK_7").ToString();

                coinValueFortask.text = string.Empty + 1000;
                break;
            case 7:

                if (PlayerPrefs.GetInt("SHORTTASK_8") == 1)
                {
                    claimButton.SetActive(true);
                    GoButton.SetActive(false);
                    claimWork();
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                }
                // No progress label is written for index 7.
                coinValueFortask.text = string.Empty + 1500;
                break;
            case 8:

                if (PlayerPrefs.GetInt("SHORTTASK_9") == 1)
                {
                    claimButton.SetActive(true);
                    GoButton.SetActive(false);
                    claimWork();
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                }
                // Progress comes from "ADSHOW_Task".
                taskList[currentSelect].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("ADSHOW_Task").ToString();

                coinValueFortask.text = string.Empty + 3000;
                break;
            case 9:

                if (PlayerPrefs.GetInt("SHORTTASK_10") == 1)
                {
                    claimButton.SetActive(true);
                    GoButton.SetActive(false);
                    claimWork();
                }
                else
                {
                    GoButton.SetActive(true);
                    claimButton.SetActive(false);
                }
                // Index 9 writes no progress label either.
                coinValueFortask.text = string.Empty + 5000;
                break;

            default:
                break;
        }
  
    }

    /// <summary>
    /// Writes each row's progress from the same keys SelectedTask uses: done flags for rows 0, 2, 3
    /// and 6, distances for rows 1 and 4, "CrashCountLevel" for row 5 and "ADSHOW_Task" for row 8.
    /// Rows 7 and 9 are not written, so their labels keep whatever text they already have.
    /// </summary>
    void LabelTaskShow() {
    
        
        taskList[ 0].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("SHORTTASK_1").ToString();
        taskList[1].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("TOTAL_dISTANCE").ToString();
        taskList[2].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("SHORTTASK_3").ToString();
        taskList[3].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("SHORTTASK_4").ToString();
        taskList[4].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("TOTAL_dISTANCEinFreeMode").ToString();

        taskList[5].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("CrashCountLevel").ToString();
        taskList[6].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("SHORTTASK_7").ToString();  
        taskList[8].transform.GetChild(5).GetComponent<UILabel>().text = PlayerPrefs.GetInt("ADSHOW_Task").ToString();

    }


    /// <summary>
    /// Counts the balance label up by one coin per frame, from CurrentCoin to the stored total
    /// inclusive. Example: CurrentCoin 1000 and a 200 reward give 201 steps, 1000 to 1200. The
    /// total is re-read at every step, so a claim during the count extends it. If the total is
    /// below CurrentCoin, the loop doesn't run and the label stays as it was.
    /// </summary>
    IEnumerator CoinAnimation()
    {
         // Waits for the end of the frame first, so counting starts after the frame in which the
         // claim happened.
         yield return new WaitForEndOfFrame();

        for (int i = CurrentCoin; i <= PlayerPrefs.GetInt("TotalCash"); i++)
        {
            yield return new WaitForEndOfFrame();
            coinValue.text = string.Empty + i;
            // Kept in step, so a later count resumes from the last value shown.
            CurrentCoin = i;
        }
      
    }
}
