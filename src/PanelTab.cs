/*
 * Toggles an info panel tab between shown and hidden, then asks the parent InfoPanel, or failing
 * that the parent TutorialPanel, to redraw. Tabs are told apart by GameObject name, which also
 * decides which tutorial step they advance.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelTab : InfoTab
{
    public bool _show;
    public Button showButon;
    public Text showText;
    public Text headText;
    public Text dopText;

    public void ShowClick()
    {
        // Hiding ReadyBeerPanelTab is blocked until tutorial flag 7 is set, and hiding
        // RecipesPanelTab until flag 11. Showing is never blocked. A blocked click returns before
        // any redraw.
        if (_show)
        {
            if ((this.gameObject.name == "ReadyBeerPanelTab" && !Game.Instance.tutorialSystem._info[7]) || (this.gameObject.name == "RecipesPanelTab" && !Game.Instance.tutorialSystem._info[11]))
            {
                return;
            }
            _show = false;
        }
        else
        {
            _show = true;
        }

        if (this.GetComponentInParent<InfoPanel>() != null)
        {
            this.GetComponentInParent<InfoPanel>().ShowPanel();
            // Toggling a tab while flag 3, 8 or 14 is set and the next flag is not moves
            // cur_infotip_number to 4, 9 or 15 and rechecks the infotips.
            if (this.gameObject.name == "ReadyBeerPanelTab")
            {
                if (Game.Instance.tutorialSystem._info[3] && !Game.Instance.tutorialSystem._info[4])
                {
                    Game.Instance.tutorialSystem.cur_infotip_number = 4;
                    Game.Instance.tutorialSystem.CheckInfotips();
                }
            }

            if (this.gameObject.name == "RecipesPanelTab")
            {
                if (Game.Instance.tutorialSystem._info[8] && !Game.Instance.tutorialSystem._info[9])
                {
                    Game.Instance.tutorialSystem.cur_infotip_number = 9;
                    Game.Instance.tutorialSystem.CheckInfotips();
                }
            }

            if (this.gameObject.name == "BoilersPanelTab")
            {
                if (Game.Instance.tutorialSystem._info[14] && !Game.Instance.tutorialSystem._info[15])
                {
                    Game.Instance.tutorialSystem.cur_infotip_number = 15;
                    Game.Instance.tutorialSystem.CheckInfotips();
                }
            }
        }
        else if (this.GetComponentInParent<TutorialPanel>() != null)
        {
            this.GetComponentInParent<TutorialPanel>().ShowTutorial();
        }

    }
}
