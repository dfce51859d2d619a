using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One employee's row in the work schedule: a cell for each work hour from 8 to 22, slot i being
/// hour 8 + i and row i of emp.autoworks. An empty cell opens the work tip for planning a task in
/// that hour; a planned cell shows the task's icon, its tooltip, and is cancelled by a click.
/// </summary>
public class ScheduleLine : MonoBehaviour
{
    public Employee emp;
    public Text nameText;
    public Button[] hourButtons = new Button[15];
    public Image[] hourImages = new Image[15];

    public void ShowScheduleLine(Employee e)
    {
        emp = e;
        nameText.text = e.emp_name;
        for (int i = 0; i < 15; i++)
        {
            // A copy for the delegates, which would otherwise all read the final i.
            int h = i;
            hourButtons[i].onClick.RemoveAllListeners();
            hourButtons[i].onClick.AddListener(delegate { Game.Instance.NormalClickAudio(); });
            if (emp.autoworks[i][0] == -1)
            {
                hourImages[i].gameObject.SetActive(false);
                hourButtons[i].onClick.AddListener(delegate { Game.Instance.ShowWorkTip(emp, gameObject, h + 8); });
            }
            else
            {
                // Task kinds are the job numbers, so the job list gives the icon.
                hourImages[i].gameObject.SetActive(true);
                hourImages[i].sprite = Game.Instance.jobs[emp.autoworks[i][0]].job_icon;
                hourImages[i].GetComponent<TooltipTrigger>().txt = hourImages[i].GetComponent<TooltipTrigger>().AutoWorkText(i);
                hourButtons[i].onClick.AddListener(delegate { CancelAutoWork(h); });
            }
        }
    }

    /// <summary>
    /// Frees slot i. A delivery takes its transport plan with it; the later plans move one place
    /// left in emp.autotrans, so the plan indexes kept by other hours are shifted to match.
    /// </summary>
    public void CancelAutoWork(int i)
    {
        if (emp.autoworks[i][0] == 8)
        {
            int t = emp.autoworks[i][2];
            Destroy(emp.autotrans[t].gameObject);
            emp.autotrans.RemoveAt(t);
            for (int k = 0; k < 15; k++)
                if (emp.autoworks[k][0] == 8 && emp.autoworks[k][2] > t) emp.autoworks[k][2]--;
        }
        for (int j = 0; j < 5; j++) emp.autoworks[i][j] = -1;
        ShowScheduleLine(emp);
    }
}
