using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One employee's row in the management screen: name, note, and either the current job with its
/// hours left or a button that gives a free employee a job. The same prefab, with empPanel hidden,
/// serves as the hire row; InfoPanel sets up the fire, stop and hire buttons.
/// </summary>
public class EmployeeLine : InfoTab
{
    public Employee employee;

    public RectTransform empPanel;
    public Text nameText;
    public RectTransform notePanel;
    public Text freeText;
    public Button jobButton;
    public RectTransform workPanel;
    public Image workImage;
    public Text workText;
    public Button stopjobButton;
    public Button fireButton;
    public Button hireButton;

    public void ShowEmployeeTab()
    {
        empPanel.gameObject.SetActive(true);
        nameText.text = employee.emp_name;
        notePanel.GetComponent<InputField>().text = employee.note;
        notePanel.GetComponent<InputField>().onEndEdit.AddListener(delegate { SetNote(); });

        // A free employee gets the job button, which opens the work tip for this row; a busy one
        // shows the job icon, its name and the hours left.
        if (employee.cur_job == null)
        {
            if (Game.Instance._russian) freeText.text = "Свободен";
            else if (Game.Instance._english) freeText.text = "Free";
            else if (Game.Instance._german) freeText.text = "Frei";
            else if (Game.Instance._french) freeText.text = "Libre";
            else if (Game.Instance._spanish) freeText.text = "Libre";
            freeText.gameObject.SetActive(true);
            workPanel.gameObject.SetActive(false);
            stopjobButton.gameObject.SetActive(false);
            jobButton.gameObject.SetActive(true);
            jobButton.onClick.RemoveAllListeners();
            jobButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
            jobButton.onClick.AddListener(delegate { Game.Instance.ShowWorkTip(employee, gameObject); });
        }
        else
        {
            freeText.gameObject.SetActive(false);
            jobButton.gameObject.SetActive(false);
            workPanel.gameObject.SetActive(true);
            // An agent shows the action it runs in the rival pub instead of the plain spying job.
            string jname = employee.cur_job.job_name;
            workImage.sprite = employee.cur_job.job_icon;
            if (employee.cur_aa != null)
            {
                jname = employee.cur_aa.aa_name;
                workImage.sprite = employee.cur_aa.job_icon;
            }
            if (Game.Instance._russian)
                workText.text = jname + "  " + employee.time_last.ToString() + " ч";
            else if (Game.Instance._english || Game.Instance._french || Game.Instance._spanish)
                workText.text = jname + "  " + employee.time_last.ToString() + " h";
            else if (Game.Instance._german)
                workText.text = jname + "  " + employee.time_last.ToString() + " Std";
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
