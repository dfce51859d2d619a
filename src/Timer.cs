/*
 * Runs the in-game clock. Each frame, Update forces a pause while windows block play, swaps the
 * pause, play and fast icons, handles speed and pause hotkeys on the map, and counts down
 * current_time to call Game.Instance.SkipHour. Before the first pub and during most tutorial
 * infotips, both Update and TimeClick refuse to let time run. _pause is also set by other code,
 * such as TaskWindow when a window opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public GameObject pauseImage;
    public GameObject playImage;
    public GameObject fastplayImage;
    

    public bool _pause;
    public float game_speed;
    public bool _autopause;

    /// <summary>
    /// Countdown to the next SkipHour. It is reset to repeat_time rather than topped up, so any
    /// overshoot below zero is dropped.
    /// </summary>
    public float current_time;
    public float repeat_time;

    // Use this for initialization
    public void Start()
    {
        game_speed = 1f;
        _pause = true;

        repeat_time = 2f;
        current_time = repeat_time;
    }

    // Update is called once per frame
    public void Update()
    {
        
        // A registered blocking canvas forces the pause before the icons are set, so the icon
        // matches this frame.
        if (Game.Instance.block_canvas.Count > 0 && _pause == false)
        {
            _pause = true;
        }
        if (_pause)
        {
            pauseImage.gameObject.SetActive(true);
            playImage.gameObject.SetActive(false);
            fastplayImage.gameObject.SetActive(false);
        } else
        {
            // Only a speed of exactly 2 shows the fast icon; any other unpaused speed shows play.
            if (game_speed == 2f)
            {
                pauseImage.gameObject.SetActive(false);
                playImage.gameObject.SetActive(false);
                fastplayImage.gameObject.SetActive(true);
            } else
            {
                pauseImage.gameObject.SetActive(false);
                playImage.gameObject.SetActive(true);
                fastplayImage.gameObject.SetActive(false);
            }
        }

        if (!Game.Instance.tutorialSystem._tutorial)
        {
            // Outside the tutorial, time stays frozen at the opening hour (8, day 1, week 1, month
            // 1) until the player owns a pub. Returning here also skips hotkeys and the countdown.
            if (Game.Instance.player.pubs.Count == 0 && Game.Instance.cur_time == 8 && Game.Instance.cur_day == 1 && Game.Instance.cur_week == 1 && Game.Instance.cur_month == 1)
            {


                return;
            }
        }

        if (Game.Instance.infotip != null)
        {
            // While an infotip is shown, the rest of Update runs only for infotips 43, 50, 55, 63,
            // 66 and 68.
            if (Game.Instance.tutorialSystem.cur_infotip_number != 43
                && Game.Instance.tutorialSystem.cur_infotip_number != 50
                && Game.Instance.tutorialSystem.cur_infotip_number != 55
                && Game.Instance.tutorialSystem.cur_infotip_number != 63
                && Game.Instance.tutorialSystem.cur_infotip_number != 66
                && Game.Instance.tutorialSystem.cur_infotip_number != 68)
            {
                return;
            }
        }
        
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {



            // On the map, the game auto-pauses when a block or night canvas is up, a blocking
            // canvas is registered, or the hour is 0 or 24. Nothing here unpauses it again;
            // resuming goes through TimeClick.
            if (Game.Instance.blockCanvas.gameObject.activeInHierarchy || Game.Instance.block_canvas.Count > 0 || Game.Instance.nightCanvas.gameObject.activeInHierarchy || Game.Instance.cur_time == 0 || Game.Instance.cur_time == 24)
            {

                if (_pause == false)
                {
                    _pause = true;
                }
            }
        }

        if (Game.Instance.mapCamera.gameObject.activeInHierarchy && !Game.Instance.blockCanvas.gameObject.activeInHierarchy && Game.Instance.block_canvas.Count == 0 && !Game.Instance.nightCanvas.gameObject.activeInHierarchy && Game.Instance.cur_time != 0 && Game.Instance.cur_time != 24 && !Game.Instance._loading)
        {
            // && binds tighter than ||, so hotkeys work when nothing is selected or the selection
            // is not named InputField or NoteField. Typing in those fields therefore does not
            // change speed.
            if (Game.Instance.eventSystem.currentSelectedGameObject != null && Game.Instance.eventSystem.currentSelectedGameObject.name != "InputField" && Game.Instance.eventSystem.currentSelectedGameObject.name != "NoteField" || Game.Instance.eventSystem.currentSelectedGameObject == null)
            {
                if (Input.GetKeyDown(KeyCode.Equals) || Input.GetKeyDown(KeyCode.Plus))
                {
                    Game.Instance.MainClickAudio();
                    game_speed = 2f;
                }
                if (Input.GetKeyDown(KeyCode.Underscore) || Input.GetKeyDown(KeyCode.Minus))
                {
                    Game.Instance.MainClickAudio();
                    game_speed = 1f;
                }
                if (Input.GetKeyDown(KeyCode.Pause) || Input.GetKeyDown(KeyCode.Space))
                {
                    Game.Instance.MainClickAudio();
                    // TimeClick applies its own opening-hour and infotip gates before resuming.
                    TimeClick();
                }
            }
        }

        if (_pause == false && !Game.Instance._loading)
        {
            
            // With repeat_time 2, the countdown falls 2 per real second at speed 1, so one in-game
            // hour passes per second, or per half second at speed 2.
            current_time -= Time.deltaTime * 2f * game_speed;
            if (current_time <= 0)
            {
                Game.Instance.SkipHour();
                current_time = repeat_time;
            }
        }
    }

    /// <summary>
    /// Toggles the pause. Pausing always succeeds, but resuming is refused under the same
    /// opening-hour and infotip conditions that Update checks.
    /// </summary>
    public void TimeClick()
    {
        if (_pause)
        {
            if (!Game.Instance.tutorialSystem._tutorial)
            {
                if (Game.Instance.player.pubs.Count == 0 && Game.Instance.cur_time == 8 && Game.Instance.cur_day == 1 && Game.Instance.cur_week == 1 && Game.Instance.cur_month == 1)
                {


                    return;
                }
            }

            if (Game.Instance.infotip != null)
            {
                if (Game.Instance.tutorialSystem.cur_infotip_number != 43
                    && Game.Instance.tutorialSystem.cur_infotip_number != 50
                    && Game.Instance.tutorialSystem.cur_infotip_number != 55
                    && Game.Instance.tutorialSystem.cur_infotip_number != 63
                    && Game.Instance.tutorialSystem.cur_infotip_number != 66
                    && Game.Instance.tutorialSystem.cur_infotip_number != 68)
                {
                    return;
                }
            }
            // Resuming during one of the allowed infotips dismisses it and its aim and clears
            // kursor._blocked before time starts.
            if (Game.Instance.infotip != null)
            {
                if (Game.Instance.infotip.aim != null)
                {
                    Destroy(Game.Instance.infotip.aim);
                }
                
                Game.Instance.kursor._blocked = false;
                Destroy(Game.Instance.infotip.gameObject);
            }

            _pause = false;
        }
        else
        {
            _pause = true;
        }
    }
}
