using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The work schedule window: one ScheduleLine per employee of the player, in staff order.
/// </summary>
public class Schedule : MonoBehaviour
{
    public Text headText;
    public Button closeButton;
    public RectTransform content;
    public List<ScheduleLine> lines = new List<ScheduleLine>();

    public void Update()
    {
        // Escape closes the schedule only when its canvas is the topmost one.
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            Game.Instance.SpecialClickAudio();
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }
    }

    public void CloseWindow(GameObject window, Canvas canvas)
    {
        if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        // A work tip opened from a schedule cell would outlive the lines it refers to.
        if (Game.Instance.worktip != null) Destroy(Game.Instance.worktip.gameObject);
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            if (canvas.name != "BrewingCanvas")
                Destroy(canvas.gameObject);
        }
        Game.Instance.kursor._blocked = false;
        if (window != null) Destroy(window);
    }

    public void ShowSchedule()
    {
        if (Game.Instance._russian) headText.text = "Расписание работ";
        else if (Game.Instance._english) headText.text = "Work schedule";
        else if (Game.Instance._german) headText.text = "Arbeitsplan";
        else if (Game.Instance._french) headText.text = "Planning des travaux";
        else if (Game.Instance._spanish) headText.text = "Horario de trabajo";

        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        closeButton.onClick.AddListener(() => { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

        foreach (ScheduleLine l in lines)
            Destroy(l.gameObject);
        lines.Clear();
        // Rows are stacked downwards from the top of the content, which is sized to hold them all.
        float y = 0f;
        foreach (Employee e in Game.Instance.player.employees)
        {
            ScheduleLine sl = Instantiate(Game.Instance.scheduleLinePrefab, content.transform).GetComponent<ScheduleLine>();
            sl.ShowScheduleLine(e);
            sl.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, y);
            y -= sl.GetComponent<RectTransform>().sizeDelta.y;
            lines.Add(sl);
        }
        content.sizeDelta = new Vector2(content.sizeDelta.x, Mathf.Abs(y));
    }
}
