/*
 * Sets this window's KursorBlock background to 40% black only while its parent canvas is the last
 * entry in block_canvas, and makes it transparent otherwise; windows with an InfoTip are skipped.
 */
using UnityEngine;
using UnityEngine.UI;

public class Window : MonoBehaviour {
	public SpecialPanel specialpanel;
	
	public void Update(){
		if(gameObject.GetComponent<InfoTip>() == null){
		if(Game.Instance.block_canvas.Contains(GetComponentInParent<Canvas>())){
			if(GetComponentInChildren<KursorBlock>() !=null){
				if(Game.Instance.block_canvas.IndexOf(gameObject.GetComponentInParent<Canvas>())==Game.Instance.block_canvas.Count -1){
					//background block color on
					GetComponentInChildren<KursorBlock>().gameObject.GetComponent<Image>().color = new Color(0f,0f,0f,0.4f);
				}else{
					//background block color off
					GetComponentInChildren<KursorBlock>().gameObject.GetComponent<Image>().color = new Color(0f,0f,0f,0f);
				}
			}
		}
		}
	}
}
