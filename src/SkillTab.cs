/*
 * Fills a skill info tab with the skill's name and a localized level line. It hides the upgrade
 * button when the skill is at level index 9 or the player has no free experience, and the skill
 * field must be set before ShowSkillTab runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillTab : InfoTab
{
    public Skill skill;
    public Image skillPanel, infoImage;
    public Text nameText, levelText;
    public Button upgradeButton;

    public void ShowSkillTab()
    {
        nameText.text = skill.skill_name;
        if (Game.Instance._russian)
        {
            // The level is shown one-based: current_level 0 reads as level 1, and 9 reads as level
            // 10.
            levelText.text = "Текущий уровень " + (skill.current_level + 1).ToString();
        }
        else if (Game.Instance._english)
        {
            levelText.text = "Current level " + (skill.current_level + 1).ToString();
        }
        else if (Game.Instance._german)
        {
            levelText.text = "Aktuelle Stufe " + (skill.current_level + 1).ToString();
        }
        else if (Game.Instance._spanish)
        {
            levelText.text = "Nivel actual " + (skill.current_level + 1).ToString();
        }
        else if (Game.Instance._french)
        {
            levelText.text = "Niveau actuel " + (skill.current_level + 1).ToString();
        }
        if (skill.current_level == 9 || Game.Instance.player.expa_free < 1)
        {
            upgradeButton.gameObject.SetActive(false);
        }
    }
}
