/*
 * Drives one pub's marker on the city map. Each frame it hides or shows itself and turns its
 * collider on or off, based on the map camera, any blocking overlays and the pub's owner, and it
 * swaps the open and closed sprites. Hovering starts one of two scale coroutines, and each stops
 * the other. A click builds a new screen-space canvas stacked above the active ones and opens a
 * pub window in it. PlaceWaypoint puts the marker at a fixed spot for its district and grows it
 * in. ClientsOnMap and MoneyOnMap show one floating label at a time, which MoneyTextMove slides up
 * and then destroys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Waypoint : MonoBehaviour {
	/// <summary>
	/// The pub this marker stands for; its chief, district, open flag, merge flag and hourly
	/// figures drive every method below.
	/// </summary>
	public Pub pub;
	public SpriteRenderer waypointSprite;
	public SpriteRenderer companyLogo;
	public Canvas clientsCanvas;
	public Image panel;
	public Image clientsImage;
	public Text clientsText;
	public GameObject openSprite;
	public GameObject closeSprite;
	/// <summary>
	/// Handles of the running Increase and Decrease coroutines, or null when none is running; the
	/// hover handlers check them so only one scale animation runs at a time.
	/// </summary>
	public Coroutine iCor;
	public Coroutine dCor;
	/// <summary>
	/// Handle of the latest MoneyTextMove coroutine.
	/// </summary>
	public Coroutine mtmCor;
	/// <summary>
	/// The current floating label, kept so the next ClientsOnMap or MoneyOnMap call can destroy it
	/// before spawning another.
	/// </summary>
	public GameObject onmap_image;
	// Use this for initialization
	void Start () {
		iCor = null;
		dCor = null;
		mtmCor = null;
		onmap_image = null;
	}

	// Update is called once per frame
	void Update () {
		// Records whether this frame deactivated the marker, so the branch below does not turn it
		// back on in the same frame.
		bool hidden = false;
		if(Game.Instance.mapCamera.gameObject.activeInHierarchy){
			if(Game.Instance.map1.activeInHierarchy || Game.Instance.map2.activeInHierarchy){
				// While map1 or map2 is shown, markers of pubs whose chief's company sprite
				// differs from companies[0] are hidden; once inactive, this Update stops running.
				if(pub.chief.companySprite != Game.Instance.companies[0].companySprite){
					gameObject.SetActive(false);
					hidden = true;
				}
			}
		}
		if(!hidden){
			// The collider is off while any blocking canvas, the night canvas, a cursor block or
			// the block canvas is up, or the map camera is inactive, so hover and clicks cannot
			// reach the marker under an overlay.
			if(Game.Instance.block_canvas.Count>0 ||Game.Instance.nightCanvas.gameObject.activeInHierarchy || Game.Instance.kursor._blocked || Game.Instance.blockCanvas.gameObject.activeInHierarchy || !Game.Instance.mapCamera.gameObject.activeInHierarchy){
				GetComponent<BoxCollider2D>().enabled = false;
			}else{
				GetComponent<BoxCollider2D>().enabled = true;
				gameObject.SetActive(true);
			}
		}
		if(pub._open){
			openSprite.gameObject.SetActive(true);
			closeSprite.gameObject.SetActive(false);
		}else{
			openSprite.gameObject.SetActive(false);
			closeSprite.gameObject.SetActive(true);
		}
	}

	public void OnMouseEnter(){
		// Cancels a running shrink and starts a grow only if one is not already running, so
		// repeated enters never stack coroutines.
		if(dCor != null){
			StopCoroutine(dCor);
			dCor = null;
		}
		if(iCor ==null){
		iCor = StartCoroutine(Increase());
		}
	}

	public void OnMouseExit(){
		// Mirrors OnMouseEnter: stops the grow and starts a single shrink.
		if(iCor != null){
			StopCoroutine(iCor);
			iCor = null;
		}
		if(dCor == null){
		dCor = StartCoroutine(Decrease());
		}
	}

	public void OnMouseDown(){
		Game.Instance.NormalClickAudio();
		// Pubs of companies[0] open the normal pub window; other pubs open the rival window only
		// once task_comlete[5] is true, otherwise the click just plays its sound.
		if(pub.chief.companySprite == Game.Instance.companies[0].companySprite){
			PubClick();
		}else{
			if(Game.Instance.tasksSystem.task_comlete[5]){
				EnemyPubClick();
			}
		}
	}

	public void PubClick(){


		if(Game.Instance.infotip != null){
			// While the current info tip carries one of these numbers, the click opens no window.
			if(Game.Instance.infotip.number == 40 || Game.Instance.infotip.number == 48 || Game.Instance.infotip.number == 68 ||Game.Instance.infotip.number == 39 || Game.Instance.infotip.number == 52 || Game.Instance.infotip.number == 53 || Game.Instance.infotip.number == 54 || Game.Instance.infotip.number == 57 || Game.Instance.infotip.number == 58 || Game.Instance.infotip.number == 59 || Game.Instance.infotip.number == 60 || Game.Instance.infotip.number == 61 || Game.Instance.infotip.number == 65){
				return;
			}
		}
		Game.Instance.CheckWindows(false,false,false);


		//TopCanvases
		Canvas topCanvas = Instantiate(Game.Instance.wCanvas);
		// The canvas renders through the first active camera among map, main menu and brewing; if
		// none is active, no camera is set here.
		topCanvas.renderMode = RenderMode.ScreenSpaceCamera;
		if(Game.Instance.mapCamera.gameObject.activeInHierarchy){
			topCanvas.worldCamera = Game.Instance.mapCamera;		
		}else if(Game.Instance.mainmenuCamera.gameObject.activeInHierarchy){
			topCanvas.worldCamera = Game.Instance.mainmenuCamera;
		}else if(Game.Instance.brewingCamera.gameObject.activeInHierarchy){
			topCanvas.worldCamera = Game.Instance.brewingCamera;
		}
		topCanvas.planeDistance = 1f;
		// The canvas must be added before its order is set, because index Count-2 then points at
		// the previous top canvas; for example, a previous top at 220 gives 230, and a first
		// canvas gets 210.
		Game.Instance.active_canvas.Add(topCanvas);
		if(Game.Instance.active_canvas.Count>1){
			topCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count -2].sortingOrder;
		}else{
			topCanvas.sortingOrder = 210;
		}
		CanvasScaler canvasScaler = topCanvas.GetComponent<CanvasScaler>();
		canvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		// Copies the map canvas reference resolution; matchWidthOrHeight 1 scales by screen height
		// only.
		canvasScaler.referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		canvasScaler.matchWidthOrHeight = 1f;
		topCanvas.gameObject.SetActive(true);


		GameObject wPInst = Instantiate(Game.Instance.pubWindowPrefab,topCanvas.transform);
		
		PubWindow pubWindowClass = wPInst.GetComponent<PubWindow>();
		//TopCanvases
		topCanvas.gameObject.SetActive(true);
		// The window is created as a child of the new canvas, so it draws at that canvas's sorting
		// order.
		pubWindowClass.ShowPubWindow(pub,1);
	}

	/// <summary>
	/// Same canvas setup as PubClick, without the info tip check, then opens the rival pub window
	/// with null and 0.
	/// </summary>
	public void EnemyPubClick(){
		Game.Instance.CheckWindows(false,false,false);

		//TopCanvases
		Canvas topCanvas = Instantiate(Game.Instance.wCanvas);
		topCanvas.renderMode = RenderMode.ScreenSpaceCamera;
		if(Game.Instance.mapCamera.gameObject.activeInHierarchy){
		topCanvas.worldCamera = Game.Instance.mapCamera;		
		}else if(Game.Instance.mainmenuCamera.gameObject.activeInHierarchy){
			topCanvas.worldCamera = Game.Instance.mainmenuCamera;
		}else if(Game.Instance.brewingCamera.gameObject.activeInHierarchy){
			topCanvas.worldCamera = Game.Instance.brewingCamera;
		}
		topCanvas.planeDistance = 1f;
		Game.Instance.active_canvas.Add(topCanvas);
		if(Game.Instance.active_canvas.Count>1){
			topCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count -2].sortingOrder;
		}else{
			topCanvas.sortingOrder = 210;
		}
		CanvasScaler canvasScaler = topCanvas.GetComponent<CanvasScaler>();
		canvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		canvasScaler.referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		canvasScaler.matchWidthOrHeight = 1f;
		topCanvas.gameObject.SetActive(true);
		GameObject wPInst = Instantiate(Game.Instance.enemypubWindowPrefab,topCanvas.transform);
		EnemyPubWindow pubWindowClass = wPInst.GetComponent<EnemyPubWindow>();
		//TopCanvases
		topCanvas.gameObject.SetActive(true);
			pubWindowClass.ShowEnemyPubWindow(pub,null,0);
	}

	public void PlaceWaypoint(){
		// The collider stays off while the marker grows in; PlaceWaypointCor turns it back on at
		// the end.
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
		// Markers of pubs not owned by companies[0], and of merged pubs, use the first position
		// table; all other pubs use the second. Each of districts 0 to 14 has a fixed local spot,
		// and any other district leaves the position unchanged.
		if(pub.chief.companySprite != Game.Instance.companies[0].companySprite || pub._merge){
		if(pub.district == Game.Instance.districts[0]){
			gameObject.transform.localPosition = new Vector2(9.75f, -1.85f);
		}else if(pub.district == Game.Instance.districts[1]){
			gameObject.transform.localPosition = new Vector2(9.75f, 5.15f);
		}else if(pub.district == Game.Instance.districts[2]){
			gameObject.transform.localPosition = new Vector2(8.7f, -5.85f);
		}else if(pub.district == Game.Instance.districts[3]){
			gameObject.transform.localPosition = new Vector2(4.15f, 5.75f);
		}else if(pub.district == Game.Instance.districts[4]){
			gameObject.transform.localPosition = new Vector2(2.55f, 2.7f);
		}else if(pub.district == Game.Instance.districts[5]){
			gameObject.transform.localPosition = new Vector2(4.7f, -3.3f);
		}else if(pub.district == Game.Instance.districts[6]){
			gameObject.transform.localPosition = new Vector2(5.35f,-5.5f);
		}else if(pub.district == Game.Instance.districts[7]){
			gameObject.transform.localPosition = new Vector2(-0.55f, -5.35f);
		}else if(pub.district == Game.Instance.districts[8]){
			gameObject.transform.localPosition = new Vector2(-3.45f, -6.75f);
		}else if(pub.district == Game.Instance.districts[9]){
			gameObject.transform.localPosition = new Vector2(-7.05f, -4.5f);
		}else if(pub.district == Game.Instance.districts[10]){
			gameObject.transform.localPosition = new Vector2(-3.45f, 0f);
		}else if(pub.district == Game.Instance.districts[11]){
			gameObject.transform.localPosition = new Vector2(-11f, -3.15f);
		}else if(pub.district == Game.Instance.districts[12]){
			gameObject.transform.localPosition = new Vector2(-5.35f, 2.5f);
		}else if(pub.district == Game.Instance.districts[13]){
			gameObject.transform.localPosition = new Vector2(-9.2f, 0.1f);
		}else if(pub.district == Game.Instance.districts[14]){
			gameObject.transform.localPosition = new Vector2(-0.6f, 0f);
		}
		}else{
		if(pub.district == Game.Instance.districts[0]){
			gameObject.transform.localPosition = new Vector2(8f, 0f);
		}else if(pub.district == Game.Instance.districts[1]){
			gameObject.transform.localPosition = new Vector2(8.2f, 4.7f);
		}else if(pub.district == Game.Instance.districts[2]){
			gameObject.transform.localPosition = new Vector2(8.5f, -5.7f);
		}else if(pub.district == Game.Instance.districts[3]){
			gameObject.transform.localPosition = new Vector2(5.25f, 5.25f);
		}else if(pub.district == Game.Instance.districts[4]){
			gameObject.transform.localPosition = new Vector2(-0.1f, 2f);
		}else if(pub.district == Game.Instance.districts[5]){
			gameObject.transform.localPosition = new Vector2(1.85f, -1.45f);
		}else if(pub.district == Game.Instance.districts[6]){
			gameObject.transform.localPosition = new Vector2(2f,-5.2f);
		}else if(pub.district == Game.Instance.districts[7]){
			gameObject.transform.localPosition = new Vector2(-2.9f, -5.1f);
		}else if(pub.district == Game.Instance.districts[8]){
			gameObject.transform.localPosition = new Vector2(-5.55f, -4.4f);
		}else if(pub.district == Game.Instance.districts[9]){
			gameObject.transform.localPosition = new Vector2(-8.5f, -6.1f);
		}else if(pub.district == Game.Instance.districts[10]){
			gameObject.transform.localPosition = new Vector2(-4f, -2.9f);
		}else if(pub.district == Game.Instance.districts[11]){
			gameObject.transform.localPosition = new Vector2(-7.95f, -1.85f);
		}else if(pub.district == Game.Instance.districts[12]){
			gameObject.transform.localPosition = new Vector2(-7.9f, 2.8f);
		}else if(pub.district == Game.Instance.districts[13]){
			gameObject.transform.localPosition = new Vector2(-11.15f, 3.25f);
		}else if(pub.district == Game.Instance.districts[14]){
			gameObject.transform.localPosition = new Vector2(0f, -2.5f);
		}
		}
		// Starts at scale 0.1 so PlaceWaypointCor can grow it to the resting size.
		gameObject.transform.localScale = new Vector2(0.1f,0.1f);
		StartCoroutine(PlaceWaypointCor());
	}

	public IEnumerator PlaceWaypointCor(){
		// After a 0.1 second wait, the marker grows at 1 unit per second from 0.1 to 0.8, taking
		// about 0.7 seconds; only then can it be hovered or clicked.
		yield return new WaitForSeconds(0.1f);
		while(gameObject.transform.localScale.x<0.8f){
			gameObject.transform.localScale = new Vector2(Mathf.MoveTowards(gameObject.transform.localScale.x,0.8f,1f*Time.deltaTime),Mathf.MoveTowards(gameObject.transform.localScale.y,0.8f,1f*Time.deltaTime));
			yield return new WaitForEndOfFrame();
		}
		gameObject.GetComponent<BoxCollider2D>().enabled = true;
	}
	public IEnumerator Increase(){
		// Moves toward 1 at 1.5 units per second, so growing from 0.8 takes about 0.13 seconds.
		// The loop exits past 0.99, and the snap below sets exactly 1 with z at 0.
		while(gameObject.transform.localScale.x <0.99f){
			gameObject.transform.localScale = new Vector2(Mathf.MoveTowards(gameObject.transform.localScale.x,1f,1.5f*Time.deltaTime),Mathf.MoveTowards(gameObject.transform.localScale.y,1f,1.5f*Time.deltaTime));
			yield return new WaitForEndOfFrame();
		}
		gameObject.transform.localScale = new Vector3(1f,1f,0f);
	}
	public IEnumerator Decrease(){
		// Shrinks back to the resting 0.8 at the same speed; the 0.81 threshold ends the loop and
		// the snap sets the exact value.
		while(gameObject.transform.localScale.x>0.81f){
			gameObject.transform.localScale = new Vector2(Mathf.MoveTowards(gameObject.transform.localScale.x,0.8f,1.5f*Time.deltaTime),Mathf.MoveTowards(gameObject.transform.localScale.y,0.8f,1.5f*Time.deltaTime));
			yield return new WaitForEndOfFrame();
		}
		gameObject.transform.localScale = new Vector3(0.8f,0.8f,0f);
	}

	public void ClientsOnMap(){
		if(onmap_image != null){
			Destroy(onmap_image.gameObject);
		}
		// Compares this pub's last_verybad with the district's player pub. For example, 7 against
		// 4 shows a green "+ 3", and 2 against 5 shows a red "- 3". Zero spawns nothing, but any
		// earlier label has already been destroyed.
		int verybad = pub.last_verybad - pub.district.playerPub.last_verybad;	
		if(verybad>0){
			GameObject scm_text = Instantiate(Game.Instance.clientsmapPrefab,clientsCanvas.transform);
			onmap_image = scm_text;
			scm_text.GetComponent<RectTransform>().anchoredPosition = new Vector3(0f,-0.65f,0f);
			scm_text.GetComponentInChildren<Text>().text = "+ "+ verybad.ToString();
			scm_text.GetComponentInChildren<Text>().color = new Color(0,0.7f,0, 1);
			mtmCor = StartCoroutine(MoneyTextMove(scm_text));
		}else if(verybad <0){
			GameObject scm_text = Instantiate(Game.Instance.clientsmapPrefab,clientsCanvas.transform);
			onmap_image = scm_text;
			scm_text.GetComponent<RectTransform>().anchoredPosition = new Vector3(0f,-0.65f,0f);
			scm_text.GetComponentInChildren<Text>().text = "- "+ Mathf.Abs(verybad).ToString();
			scm_text.GetComponentInChildren<Text>().color = new Color(1, 0.2f, 0.2f, 1);
			mtmCor = StartCoroutine(MoneyTextMove(scm_text));
		}
	}

	public void MoneyOnMap(){
		if(onmap_image != null){
			Destroy(onmap_image.gameObject);
		}
		// Net hourly result rounded to two decimals. For example, income 15.5 and cost 20 give
		// -4.5, shown as a red "- $4.5"; zero shows a green "+ $0".
		float num = (float)Math.Round(pub.cur_hour_income - pub.cur_hour_cost,2);
		GameObject scm_text = Instantiate(Game.Instance.moneymapPrefab,clientsCanvas.transform);
		onmap_image = scm_text;
		scm_text.GetComponent<RectTransform>().anchoredPosition = new Vector3(0f,-0.65f,0f);
		if(num<0){
			scm_text.GetComponentInChildren<Text>().text = "- $"+ Math.Abs(num).ToString();
			scm_text.GetComponentInChildren<Text>().color = new Color(1, 0.2f, 0.2f, 1);
		}else{
			scm_text.GetComponentInChildren<Text>().text = "+ $"+ Math.Abs(num).ToString();
			scm_text.GetComponentInChildren<Text>().color = new Color(0f,0.7f,0f, 1);
		}
		mtmCor = StartCoroutine(MoneyTextMove(scm_text));
	}

	public IEnumerator MoneyTextMove(GameObject money_text){
		// Slides the label's anchored y from -0.65 to 1 at 1.6 units per second, about one second,
		// then destroys it. MoveTowards lands exactly on 1, so the equality ends the loop. The
		// null checks cover a label destroyed early by the next ClientsOnMap or MoneyOnMap call.
		while(money_text != null && money_text.GetComponent<RectTransform>().anchoredPosition.y != 1){
			money_text.GetComponent<RectTransform>().anchoredPosition =new Vector2(money_text.GetComponent<RectTransform>().anchoredPosition.x,Mathf.MoveTowards(money_text.GetComponent<RectTransform>().anchoredPosition.y,1f,1.6f*Time.deltaTime));
			yield return new WaitForEndOfFrame();
			if(money_text != null && money_text.GetComponent<RectTransform>().anchoredPosition.y == 1){
				break;
			}
		}
		if(money_text != null){
			Destroy(money_text.gameObject);
		}
		mtmCor = null;
	}
}
