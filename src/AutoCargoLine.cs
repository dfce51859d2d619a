/*
 * Lets the player choose how many pints one recipe's cargo line carries, in steps of 20 with a
 * floor of 20, while the total across all lines in the parent AutoWorkWindow stays within 800.
 * ShowLine prepares the line and wires its four buttons to InOutClick. Update recomputes max each
 * frame from the other lines through OtherCargos.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AutoCargoLine : MonoBehaviour
{
    public RecipeTab recipeTab;
    public Text headpintsText;
    public Text pintsText;
    public Button allinButton;
    public Button alloutButton;
    public Button oneinButton;
    public Button oneoutButton;
    public int max;

    void Update()
    {
        // max is what remains of 800 after the other lines' pints, e.g. 800 - 300 = 500.
        max = 800 - OtherCargos();
    }

    public void InOutClick(Button button)
    {
        Game.Instance.NormalClickAudio();
        // The count lives only in pintsText, so text that is not an integer makes int.Parse throw
        // here.
        int pints = int.Parse(pintsText.text);
        if(button.name == "AllOutButton")
        {
            pintsText.text = "20";
        }
        else if(button.name == "OneOutButton")
        {
            // Removing 20 never goes below 20: both 40 and 30 become 20.
            if(pints >= 40)
            {
                pints -= 20;
            }
            else
            {
                pints = 20;
            }
            pintsText.text = pints.ToString();
        }
        else if(button.name == "OneInButton")
        {
            if(pints < max)
            {
                pints += 20;
                pintsText.text = pints.ToString();
            }
            else
            {
                pintsText.text = pints.ToString();
            }
        }
        else if(button.name == "AllInButton")
        {
            if(pints < max)
            {
                pintsText.text = max.ToString();
            }
            else
            {
                pintsText.text = pints.ToString();
            }
        }
    }

    public void ShowLine(Recipe r)
    {
        recipeTab.ShowRecipeTab(r);
        recipeTab.brewButton.gameObject.SetActive(false);
        pintsText.text = "20";
        // Listeners are cleared before adding, so repeated ShowLine calls do not stack handlers
        // that would fire InOutClick several times per click.
        alloutButton.onClick.RemoveAllListeners();
        alloutButton.onClick.AddListener(() => {
            InOutClick(alloutButton);
        });
        oneoutButton.onClick.RemoveAllListeners();
        oneoutButton.onClick.AddListener(() => {
            InOutClick(oneoutButton);
        });
        oneinButton.onClick.RemoveAllListeners();
        oneinButton.onClick.AddListener(() => {
            InOutClick(oneinButton);
        });
        allinButton.onClick.RemoveAllListeners();
        allinButton.onClick.AddListener(() => {
            InOutClick(allinButton);
        });
        if (Game.Instance._russian)
        {
            headpintsText.text = "Пинты";
        }
        else if (Game.Instance._english)
        {
            headpintsText.text = "Pints";
        }
        else if (Game.Instance._german)
        {
            headpintsText.text = "Pinten";
        }
        else if (Game.Instance._french)
        {
            headpintsText.text = "Pintes";
        }
        else if (Game.Instance._spanish)
        {
            headpintsText.text = "Pintas";
        }
    }

    public int OtherCargos()
    {
        int pints = 0;
        foreach (AutoCargoLine a in GetComponentInParent<AutoWorkWindow>().cargoLines)
        {
            // Lines are compared by list index, so this line's own pints are left out of the
            // total.
            if (GetComponentInParent<AutoWorkWindow>().cargoLines.IndexOf(a) != GetComponentInParent<AutoWorkWindow>().cargoLines.IndexOf(GetComponent<AutoCargoLine>()))
            {
                pints += int.Parse(a.pintsText.text);
            }
        }
        return pints;
    }
}
