using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A compact employee entry for the choice windows: name, note and what the employee is doing.
/// The windows set employee before ShowMicroTab and decide themselves whether the note is editable.
/// </summary>
public class EmployeeMicroTab : InfoTab
{
    public Employee employee;

    public Text nameText;
    public RectTransform notePanel;
    public Text freeText;
    public RectTransform workPanel;
    public Image workImage;
    public Text workText;

    public void ShowMicroTab()
    {
        nameText.text = employee.emp_name;
        notePanel.GetComponent<InputField>().text = employee.note;
        notePanel.GetComponent<InputField>().onEndEdit.AddListener(delegate { SetNote(); });

        if (employee.cur_job == null)
        {
            if (Game.Instance._russian) freeText.text = "Свободен";
            else if (Game.Instance._english) freeText.text = "Free";
            else if (Game.Instance._german) freeText.text = "Frei";
            else if (Game.Instance._french) freeText.text = "Libre";
            else if (Game.Instance._spanish) freeText.text = "Libre";
            freeText.gameObject.SetActive(true);
            workPanel.gameObject.SetActive(false);
        }
        else
        {
            freeText.gameObject.SetActive(false);
            workPanel.gameObject.SetActive(true);
            workImage.sprite = employee.cur_aa != null ? employee.cur_aa.job_icon : employee.cur_job.job_icon;
            if (Game.Instance._russian)
                workText.text = employee.time_last.ToString() + " ч";
            else if (Game.Instance._english || Game.Instance._french || Game.Instance._spanish)
                workText.text = employee.time_last.ToString() + " h";
            else if (Game.Instance._german)
                workText.text = employee.time_last.ToString() + " Std";
        }
        GetComponentInChildren<TabIncrease>().GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Writes the note field back to the employee (the field's end-edit event calls it).
    /// </summary>
    public void SetNote()
    {
        employee.note = notePanel.GetComponent<InputField>().text;
    }
}
