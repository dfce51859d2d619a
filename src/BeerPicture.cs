/*
 * While brewing is running and has not ended, Update rewrites qualText every frame with the
 * integer mean of brewing_screen.quallist.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using System.Xml.Serialization;

public class BeerPicture : MonoBehaviour
{
	public Image back;
	public Image logoIcon;
	public Image namePanel;
	public Text nameText;
	public Image qualImage;
	public Text qualText;

	public void Update()
	{
		if (Game.Instance.brewing_screen._isBrewing == true)
		{
            if (!Game.Instance.brewing_screen._brewingEnd)
			{
				if (Game.Instance.brewing_screen.quallist.Count > 0)
				{
					qualText.text = Srednee(Game.Instance.brewing_screen.quallist).ToString();
				}
			}
		}
	}

	/// <summary>
	/// The sum and the division are both integer, so the mean truncates: 70, 85 and 90 sum to 245
	/// and give 81. Update only calls this with a non-empty list, since an empty one would divide
	/// by zero.
	/// </summary>
	public int Srednee(List<int> list)
	{
        int num = 0;
        foreach (int n in list)
        {
            num += n;
        }

        return num / list.Count;
    }
}
