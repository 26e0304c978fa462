/*
 * Lets a level be unlocked for 20 credits held by the Save component on the same object, or opens
 * the purchase screen when credits are short; either way the unlock panel is then toggled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Unlock : MonoBehaviour {

    public GameObject UnlockPanel;
    public string LevelName;

    public void UPanel()
    {
        if (UnlockPanel.active == false)
        {
            UnlockPanel.SetActive(true);
        }
        else
        {
            UnlockPanel.SetActive(false);
        }
    }

    public void UnlockLevel()
    {
        // Unlocking takes 20 credits, and Save writes what is left.
        if(gameObject.GetComponent<Save>().Credit > 19)
        {
            gameObject.GetComponent<Save>().Credit -= 20;
            gameObject.GetComponent<Save>().SaveON = true;
            // Stores 5 under the level's name, the value MainLevel's Position documents as
            // unlocked with credits. The level lists are then refreshed.
            PlayerPrefs.SetFloat(LevelName, 5);
            gameObject.GetComponent<Save>().SelectLevelUI();
            gameObject.GetComponent<UI>().LevelSelectPanel();
        }
        else
        {
            gameObject.GetComponent<UI>().InAppPurchase_Show();
        }
        UPanel();
    }
}
