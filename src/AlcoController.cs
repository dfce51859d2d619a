/*
 * Drives one brewing gauge: a slider on a horizontal scale running from x 0 at the top down to x
 * -4, with green and yellow zones measured leftward from 0. ScalesInit sizes the zones and the
 * slider speeds from the beer sort and player skills. During brewing, Update may randomly start
 * SliderDown, and SliderStop halts any motion. CheckValue and CheckQuality then read the slider
 * position against green_left and yellow_left, turning it into a number within the sort's range
 * and a 0–100 quality score.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AlcoController : MonoBehaviour
{

    public float speeddown;
    public float speedup;
    public GameObject scale;
    public GameObject redscaleSprite;
    public GameObject yellowscaleSprite;
    public GameObject greenscaleSprite;
    public GameObject sliderSprite;
    public GameObject grads;
    public GameObject scale_back;
    public GameObject blik;
    public GameObject contr_back;
    public GameObject contr;
    public float green_left;
    public float yellow_left;
    /// <summary>
    /// Handle of the running downward motion. While it is non-null, Update cannot start another
    /// fall, and only SliderStop clears it, even after SliderDown has finished.
    /// </summary>
    public Coroutine corSD;
    public Coroutine corSU;

    // Start is called before the first frame update
    void Start()
    {
        corSD = null;
        corSU = null;
    }

    // Update is called once per frame
    void Update()
    {
        // Each frame while brewing is under way, if no motion is running here and
        // ControllersDownNum() is below 1, Random.Range(0, 40) == 1 gives a 1-in-40 chance per
        // frame to start the slider falling.
        if (Game.Instance.brewing_screen._isBrewing && !Game.Instance.brewing_screen._brewingEnd)
            if (corSD == null && corSU == null && Game.Instance.brewing_screen.ControllersDownNum() < 1)
                if (UnityEngine.Random.Range(0, 40) == 1)
                    corSD = StartCoroutine(SliderDown());
    }

    public void ScalesInit(BeerSort sort)
    {
        // -0.01 is where SliderUp stops, so the slider starts at the top of the scale.
        sliderSprite.transform.localPosition = new UnityEngine.Vector3(-0.01f, 0, 0);
        // Each level of skill 1 slows the fall by 9%, and each level of skill 0 speeds the rise by
        // 9%. For example, skill 1 at level 2 gives 0.6 * 0.82 = 0.492 units per second, and easy
        // mode lowers that to 0.369.
        speeddown = 0.6f * (1 - Game.Instance.player.skills[1].current_level * 9f / 100f);
        speedup = 0.6f * (1 + Game.Instance.player.skills[0].current_level * 9f / 100f);
        if (Game.Instance._easy)
            speeddown *= 0.75f;
        // The width of the sort's alcohol range picks a base green width, which is multiplied by
        // (1 + skill 2 level). A width not listed leaves the green scale as it was.
        switch (sort.sort_alcohol[1] - sort.sort_alcohol[0])
        {
            case 2:
                greenscaleSprite.transform.localScale = new UnityEngine.Vector3(0.01f + 0.01f * (Game.Instance.player.skills[2].current_level), 1, 1);
                
                break;
            case 5:
                greenscaleSprite.transform.localScale = new UnityEngine.Vector3(0.02f + 0.02f * (Game.Instance.player.skills[2].current_level), 1, 1);
                
                break;
            case 10:
                greenscaleSprite.transform.localScale = new UnityEngine.Vector3(0.04f + 0.04f * (Game.Instance.player.skills[2].current_level), 1, 1);
                
                break;
            case 15:
                greenscaleSprite.transform.localScale = new UnityEngine.Vector3(0.06f + 0.06f * (Game.Instance.player.skills[2].current_level), 1, 1);
                
                break;
            case 20:
                greenscaleSprite.transform.localScale = new UnityEngine.Vector3(0.08f + 0.08f * (Game.Instance.player.skills[2].current_level), 1, 1);
                
                break;
            case 25:
                greenscaleSprite.transform.localScale = new UnityEngine.Vector3(0.1f + 0.1f * (Game.Instance.player.skills[2].current_level), 1, 1);
                
                break;
        }
        // Yellow is four times green, both are clamped to a full scale of 1, and each zone edge
        // lies at -4 times its scale. For example, width 10 with skill 2 at level 1 gives green
        // 0.08, yellow 0.32, green_left -0.32 and yellow_left -1.28.
        yellowscaleSprite.transform.localScale = new UnityEngine.Vector3(4 * greenscaleSprite.transform.localScale.x, 1, 1);
        if (greenscaleSprite.transform.localScale.x > 1) greenscaleSprite.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
        if (yellowscaleSprite.transform.localScale.x > 1) yellowscaleSprite.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
        green_left = -4 * greenscaleSprite.transform.localScale.x;
        yellow_left = -4 * yellowscaleSprite.transform.localScale.x;
        if (green_left < -4) green_left = -4;
        if (yellow_left < -4) yellow_left = -4;
    }

    /// <summary>
    /// Moves the slider toward x -4 at speeddown units per second, one step per frame, and ends
    /// once x reaches -3.99 or below.
    /// </summary>
    public IEnumerator SliderDown()
    {
        while (sliderSprite.transform.localPosition.x > -3.99f)
        {
            sliderSprite.transform.localPosition = UnityEngine.Vector2.MoveTowards(sliderSprite.transform.localPosition, new UnityEngine.Vector3(-4, 0), speeddown * Time.deltaTime);
            yield return new UnityEngine.WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Mirror of SliderDown: raises the slider toward x 0 at speedup until x reaches -0.01.
    /// </summary>
    public IEnumerator SliderUp()
    {
        while (sliderSprite.transform.localPosition.x < -0.01f)
        {
            sliderSprite.transform.localPosition = UnityEngine.Vector2.MoveTowards(sliderSprite.transform.localPosition, new UnityEngine.Vector3(0, 0), speedup * Time.deltaTime);
            yield return new UnityEngine.WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Halts whichever motion is running and clears its handle, so Update may start a new fall.
    /// </summary>
    public void SliderStop()
    {
        if (corSD != null)
        {
            StopCoroutine(corSD);
            corSD = null;
        }
        if (corSU != null)
        {
            StopCoroutine(corSU);
            corSU = null;
        }
    }

    public int CheckValue(BeerSort sort)
    {
        // The object named AlcoController4 reads the creativity range instead of the alcohol
        // range, using the same zone mapping.
        if (this.name == "AlcoController4")
        {
            float k = (sort.sort_creativity[0] + sort.sort_creativity[1]) / 2;
            if (sliderSprite.transform.localPosition.x >= green_left)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    return (int)(k - ((sliderSprite.transform.localPosition.x / green_left) * (k - (sort.sort_creativity[0] + k) / 2)));
                }
                else
                {
                    return (int)(k + ((sliderSprite.transform.localPosition.x / green_left) * (k - (sort.sort_creativity[0] + k) / 2)));
                }
            }
            else
            {
                if (sliderSprite.transform.localPosition.x >= yellow_left)
                {
                    if (sliderSprite.transform.localPosition.x < green_left)
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            return (int)((sort.sort_creativity[0] + k) / 2 - ((green_left - sliderSprite.transform.localPosition.x) / (green_left - yellow_left) * ((sort.sort_creativity[0] + k) / 2 - sort.sort_creativity[0])));
                        }
                        else
                        {
                            return (int)((sort.sort_creativity[1] + k) / 2 + ((green_left - sliderSprite.transform.localPosition.x) / (green_left - yellow_left) * (sort.sort_creativity[1] - (sort.sort_creativity[1] + k) / 2)));
                        }
                    }
                }
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    return sort.sort_creativity[0];
                }
                else
                {
                    return sort.sort_creativity[1];
                }
            }
        }
        // n is the midpoint of the range. In green, the result is n plus or minus, chosen at
        // random, up to a quarter of the range, scaled by x / green_left (0 at the top, 1 at the
        // green edge). For example, range 10–20 with x halfway into green gives 15 ± 1.25,
        // truncated to 13 or 16.
        float n = (sort.sort_alcohol[0] + sort.sort_alcohol[1]) / 2;
        if (sliderSprite.transform.localPosition.x >= green_left)
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                return (int)(n - ((sliderSprite.transform.localPosition.x / green_left) * (n - (sort.sort_alcohol[0] + n) / 2)));
            }
            else
            {
                return (int)(n + ((sliderSprite.transform.localPosition.x / green_left) * (n - (sort.sort_alcohol[0] + n) / 2)));
            }
        }
        else
        {
            // In yellow, the result moves from the quarter points (12.5 or 17.5 for 10–20) out to
            // the range ends as x goes from green_left to yellow_left. Below yellow, it is one
            // range end chosen at random.
            if (sliderSprite.transform.localPosition.x >= yellow_left)
            {
                if (sliderSprite.transform.localPosition.x < green_left)
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        return (int)((sort.sort_alcohol[0] + n) / 2 - ((green_left - sliderSprite.transform.localPosition.x) / (green_left - yellow_left) * ((sort.sort_alcohol[0] + n) / 2 - sort.sort_alcohol[0])));
                    }
                    else
                    {
                        return (int)((sort.sort_alcohol[1] + n) / 2 + ((green_left - sliderSprite.transform.localPosition.x) / (green_left - yellow_left) * (sort.sort_alcohol[1] - (sort.sort_alcohol[1] + n) / 2)));
                    }
                }
            }
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                return sort.sort_alcohol[0];
            }
            else
            {
                return sort.sort_alcohol[1];
            }
        }
    }

    /// <summary>
    /// Scores 100 anywhere in green, then falls linearly from 100 to 50 across yellow and from 50
    /// to 0 between yellow_left and -4. With edges -0.32 and -1.28, x -0.8 gives 75 and x -2.64
    /// gives 25.
    /// </summary>
    public int CheckQuality()
    {
        if (sliderSprite.transform.localPosition.x >= green_left)
        {
            return 100;
        }
        else
        {
            if (sliderSprite.transform.localPosition.x >= yellow_left)
            {
                if (sliderSprite.transform.localPosition.x < green_left)
                {
                    return (int)(100 - 50 * (green_left - sliderSprite.transform.localPosition.x) / (green_left - yellow_left));
                }
            }
            return (int)(50 - 50 * (yellow_left - sliderSprite.transform.localPosition.x) / (yellow_left - -4));
        }
    }
}
