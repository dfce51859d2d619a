/*
 * Drives one brewing scale: a slider that drifts along local x from 0 toward 4, judged against
 * green and yellow zones. ScalesInit sizes the zones from the sort's range and the player's
 * skills. Update randomly starts the drift while brewing, and SliderStop halts it. CheckValue and
 * CheckQuality then read the slider position to produce a value within the sort's range and a
 * quality score from 0 to 100.
 */
using UnityEngine;

public class SweetController : MonoBehaviour
{
	public float speeddown, speedup;
	public GameObject scale, redscaleSprite, yellowscaleSprite, greenscaleSprite, sliderSprite, grads, scale_back, blik, contr_back, contr;
	public float green_right, yellow_right;
	public Coroutine corSD;
	public Coroutine corSU;

    public void Start()
    {
        corSD = null;
        corSU = null;
    }

	public void Update()
	{
		// Only starts a drift when no drift handle is held; a finished coroutine keeps its handle,
		// so the next drift waits until SliderStop clears it.
		if (Game.Instance.brewing_screen._isBrewing && !Game.Instance.brewing_screen._brewingEnd && corSD == null && corSU == null && Game.Instance.brewing_screen.ControllersDownNum() < 1)
		{
			// A 1 in 40 chance per frame, so at 60 fps a drift starts after about two thirds of a
			// second on average.
			if (Random.Range (0, 40) == 1)
			{
				corSD = StartCoroutine (SliderDown ());
			}
		}
	}

	public void ScalesInit(BeerSort sort)
	{
		sliderSprite.transform.localPosition = new Vector3 (0.01f, 0, 0);
		// Each level of skills[1] slows the drift by 9 percent and each level of skills[0] speeds
		// the return; at level 2, speeddown is 0.6 × 0.82 = 0.492.
		speeddown = 0.6f*(1 - (Game.Instance.player.skills [1].current_level * 9) / 100f);
		speedup = 0.6f*(1 + (Game.Instance.player.skills [0].current_level * 9) / 100f);

		if (Game.Instance._easy)
			speeddown *= 0.75f;

		// A wider sweetness range and more skills[2] levels widen the green zone. For example,
		// range 10 at level 2 gives green 0.12 and yellow 0.48, so green_right is 0.48 and
		// yellow_right is 1.92. Ranges not listed leave the previous scale.
		switch (sort.sort_sweetness[1] - sort.sort_sweetness[0]){
			case 2:
				greenscaleSprite.transform.localScale = new Vector3 (0.01f + 0.01f*Game.Instance.player.skills[2].current_level, 1, 1);
				break;
			case 5:
				greenscaleSprite.transform.localScale = new Vector3 (0.02f + 0.02f*Game.Instance.player.skills[2].current_level, 1, 1);
				break;
			case 10:
				greenscaleSprite.transform.localScale = new Vector3 (0.04f + 0.04f*Game.Instance.player.skills[2].current_level, 1, 1);
				break;
			case 15:
				greenscaleSprite.transform.localScale = new Vector3 (0.06f + 0.06f*Game.Instance.player.skills[2].current_level, 1, 1);
				break;
			case 20:
				greenscaleSprite.transform.localScale = new Vector3 (0.08f + 0.08f*Game.Instance.player.skills[2].current_level, 1, 1);
				break;
			case 25:
				greenscaleSprite.transform.localScale = new Vector3 (0.1f + 0.1f*Game.Instance.player.skills[2].current_level, 1, 1);
				break;
		}

		yellowscaleSprite.transform.localScale = new Vector3 (greenscaleSprite.transform.localScale.x*4, 1, 1);

		if (greenscaleSprite.transform.localScale.x > 1f){
			greenscaleSprite.transform.localScale = new Vector3 (1, 1, 1);
		}
		if (yellowscaleSprite.transform.localScale.x > 1f){
			yellowscaleSprite.transform.localScale = new Vector3 (1, 1, 1);
		}

		// Converts scale to slider units, where 4 is the far end, so the zone edges stay within 0
		// to 4.
		green_right = 4*greenscaleSprite.transform.localScale.x;
		yellow_right = 4*yellowscaleSprite.transform.localScale.x;

		if (green_right > 4)
			green_right = 4;

		if (yellow_right > 4)
			yellow_right = 4;
	}

	public System.Collections.IEnumerator SliderDown()
	{
		while (sliderSprite.transform.localPosition.x < 3.99f){
			sliderSprite.transform.localPosition = Vector2.MoveTowards (sliderSprite.transform.localPosition, new Vector3 (4, 0, 0), speeddown*Time.deltaTime);
			yield return new WaitForEndOfFrame ();
		}
	}

	public System.Collections.IEnumerator SliderUp()
	{
		while (sliderSprite.transform.localPosition.x > 0.01f){
			sliderSprite.transform.localPosition = Vector2.MoveTowards (sliderSprite.transform.localPosition, new Vector3 (0, 0, 0), speedup*Time.deltaTime);
			yield return new WaitForEndOfFrame ();
		}
	}

	public void SliderStop()
	{
		if (corSD != null){
			StopCoroutine (corSD);
			corSD = null;
		}
		if (corSU != null){
			StopCoroutine (corSU);
			corSU = null;
		}
	}

	public int CheckValue(BeerSort sort)
	{
		if (gameObject.name == "SweetController2"){
			// This controller reads the creativity range instead of sweetness; a is the integer
			// midpoint, so 10 and 21 give 15.
			float a = (sort.sort_creativity[0] + sort.sort_creativity[1])/2;

			if (sliderSprite.transform.localPosition.x <= green_right) {
				if (Random.Range(0, 2) == 0)
					return (int)(a - (sliderSprite.transform.localPosition.x / green_right) * (a - (sort.sort_creativity[0] + a) / 2));
				else
					return (int)(a + (sliderSprite.transform.localPosition.x / green_right) * (a - (sort.sort_creativity[0] + a) / 2));
			} else if (sliderSprite.transform.localPosition.x <= yellow_right && sliderSprite.transform.localPosition.x > green_right) {
				if (Random.Range(0, 2) == 0)
					return (int)((sort.sort_creativity[0] + a) / 2 - (sliderSprite.transform.localPosition.x - green_right) / (yellow_right - green_right) * ((sort.sort_creativity[0] + a) / 2 - sort.sort_creativity[0]));
				else
					return (int)((sort.sort_creativity[1] + a) / 2 + (sliderSprite.transform.localPosition.x - green_right) / (yellow_right - green_right) * (sort.sort_creativity[1] - (sort.sort_creativity[1] + a) / 2));
			} else {
				if (Random.Range(0, 2) == 0)
					return sort.sort_creativity[0];
				else
					return sort.sort_creativity[1];
			}
		}
		else{
			// With sweetness 10 to 20 and green_right 0.48, x at 0.24 gives a = 15 and returns 13
			// or 16 after truncation. In yellow the value moves from 12.5 toward 10 or from 17.5
			// toward 20, and beyond yellow it is 10 or 20.
			float a = (sort.sort_sweetness[0] + sort.sort_sweetness[1])/2;

			if (sliderSprite.transform.localPosition.x <= green_right) {
				if (Random.Range(0, 2) == 0)
					return (int)(a - (sliderSprite.transform.localPosition.x / green_right) * (a - (sort.sort_sweetness[0] + a) / 2));
				else
					return (int)(a + (sliderSprite.transform.localPosition.x / green_right) * (a - (sort.sort_sweetness[0] + a) / 2));
			} else if (sliderSprite.transform.localPosition.x <= yellow_right && sliderSprite.transform.localPosition.x > green_right) {
				if (Random.Range(0, 2) == 0)
					return (int)((sort.sort_sweetness[0] + a) / 2 - (sliderSprite.transform.localPosition.x - green_right) / (yellow_right - green_right) * ((sort.sort_sweetness[0] + a) / 2 - sort.sort_sweetness[0]));
				else
					return (int)((sort.sort_sweetness[1] + a) / 2 + (sliderSprite.transform.localPosition.x - green_right) / (yellow_right - green_right) * (sort.sort_sweetness[1] - (sort.sort_sweetness[1] + a) / 2));
			} else {
				if (Random.Range(0, 2) == 0)
					return sort.sort_sweetness[0];
				else
					return sort.sort_sweetness[1];
			}
		}		
	}

	public int CheckQuality()
	{
		// Quality falls from 100 at the green edge to 50 at the yellow edge, then to 0 at x = 4;
		// with edges 0.48 and 1.92, x = 1.2 gives 75.
		if (sliderSprite.transform.localPosition.x <= green_right) {
			return 100;
		} else if (sliderSprite.transform.localPosition.x <= yellow_right && sliderSprite.transform.localPosition.x > green_right) {
			return (int)(100 - 50*(sliderSprite.transform.localPosition.x - green_right)/(yellow_right - green_right));
		} else {
			return (int)(50 - 50*(sliderSprite.transform.localPosition.x - yellow_right)/(4 - yellow_right));
		}
	}
}
