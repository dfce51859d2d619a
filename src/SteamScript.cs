/*
 * Unlocks twelve Steam achievements by polling game state every frame. Start records the app ID.
 * Once the Steam manager reports it is initialized, and while the map camera is active, Update
 * tests each achievement's condition against the game singleton's player and task counters. A met
 * condition calls the matching AchievementN method, which marks its slot in
 * tasksSystem.achievements, sets the Steam achievement and stores stats. That slot flag is what
 * keeps each achievement from firing again on later frames. Any exception during the checks is
 * appended to an error log, and the application then quits.
 */
using Steamworks;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;


public class SteamScript : MonoBehaviour 
{
	public CGameID m_GameID;
	public AppId_t appID;

	protected Callback<GameOverlayActivated_t> m_GameOverlayActivated;

	private CallResult<NumberOfCurrentPlayers_t> m_NumberOfCurrentPlayers;

    public void Start() {

		appID = SteamUtils.GetAppID();
		m_GameID = new CGameID(SteamUtils.GetAppID());
    }

    private void Update() {

		try{
			if (!SteamManager.Initialized)
				return;

			// Conditions are only evaluated while the map view is shown, so progress reached on
			// other screens unlocks on the next frame the map camera is active.
			if (Game.Instance.mapCamera.gameObject.activeInHierarchy){
				// Uses equality, so this fires only on a frame where PlayerPubs returns exactly
				// 15.
				if (!Game.Instance.tasksSystem.achievements[0] && Game.Instance.tasksSystem.PlayerPubs() == 15)
				{
					Achievement1();
				}

				if (!Game.Instance.tasksSystem.achievements[1]) {
					if (Game.Instance.player.pubs.Count > 0){
						// Any single pub whose counter has reached 57 is enough; the break stops
						// after the first match so the unlock call happens once.
						foreach (Pub p in Game.Instance.player.pubs) {
							if (p.achievement2_counter >= 57){
								Achievement2();
								break;
							}
						}
					}
				}

				if (!Game.Instance.tasksSystem.achievements[2] && Game.Instance.player.win_nomin == 5)
				{
					Achievement3();
				}

				if (!Game.Instance.tasksSystem.achievements[3]) {
					if (Game.Instance.block_canvas.Count > 0){
						foreach (Canvas c in Game.Instance.block_canvas) {
							// A game-over window counts when its skull image shows the crown
							// sprite; this achievement also needs the player to own no brands.
							if (c.GetComponentInChildren<GameOverWindow>() != null && c.GetComponentInChildren<GameOverWindow>().skullImage.sprite == c.GetComponentInChildren<GameOverWindow>().crown && Game.Instance.player.brands.Count == 0){
								Achievement4();
								break;
							}
						}
					}
				}

				if (!Game.Instance.tasksSystem.achievements[4] && Game.Instance.tasksSystem.merged_enemies == 6)
				{
					Achievement5();
				}

				if (!Game.Instance.tasksSystem.achievements[5]) {
					if (Game.Instance.player.pubs.Count > 0){
						foreach (Pub p in Game.Instance.player.pubs) {
							if (p.district.bankrupt >= 2){
								Achievement6();
								break;
							}
						}
					}
				}

				if (!Game.Instance.tasksSystem.achievements[6] && Game.Instance.tasksSystem.honest_counter >= 57)
				{
					Achievement7();
				}

				if (!Game.Instance.tasksSystem.achievements[7] && Game.Instance.player.all_time_sell_exclusive >= 500)
				{
					Achievement8();
				}

				if (!Game.Instance.tasksSystem.achievements[8] && Game.Instance.block_canvas.Count > 0) {
					foreach (Canvas c in Game.Instance.block_canvas) {
						// Same crown-window test as the brands check above, but it requires
						// manual_counter to be below 2 instead.
						if (c.GetComponentInChildren<GameOverWindow>() != null && c.GetComponentInChildren<GameOverWindow>().skullImage.sprite == c.GetComponentInChildren<GameOverWindow>().crown && Game.Instance.tasksSystem.manual_counter < 2){
							Achievement9();
							break;
						}
					}
				}

				if (!Game.Instance.tasksSystem.achievements[9] && Game.Instance.player.all_time_sell_swill >= 500)
				{
					Achievement10();
				}

				if (!Game.Instance.tasksSystem.achievements[10] && Game.Instance.tasksSystem.color_counter >= 57)
				{
					Achievement11();
				}

				if (!Game.Instance.tasksSystem.achievements[11]) {
					// Needs more than three pubs, so with 4 pubs ActivePubs and PopularPubs must
					// return the same number.
					if (Game.Instance.player.pubs.Count > 3 && Game.Instance.player.ActivePubs() == Game.Instance.player.PopularPubs()){
						Achievement12();
					}
				}
			}
		} catch (System.Exception e){
            // The exception text is appended only when ERROR.txt already exists in the data
            // folder; the application quits either way.
            if (File.Exists(Application.dataPath + "/ERROR.txt"))
            {
                FileInfo fi;
                StreamWriter sr;

                fi = new FileInfo(Application.dataPath + "/ERROR.txt");
                sr = fi.AppendText();
                sr.WriteLine("\r\n\r\n" + e.ToString());
                sr.Close();
            }
            Application.Quit();
        }
    }

	/// <summary>
	/// Sets the local flag before calling Steam so Update stops retesting slot 0. StoreStats sends
	/// the unlock, and the other eleven methods follow the same pattern with their own index and
	/// name.
	/// </summary>
	public void Achievement1()
	{
		Game.Instance.tasksSystem.achievements[0] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_1");
		SteamUserStats.StoreStats();
	}

	public void Achievement2()
	{
		Game.Instance.tasksSystem.achievements[1] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_2");
		SteamUserStats.StoreStats();
	}

	public void Achievement3()
	{
		Game.Instance.tasksSystem.achievements[2] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_3");
		SteamUserStats.StoreStats();
	}

	public void Achievement4()
	{
		Game.Instance.tasksSystem.achievements[3] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_4");
		SteamUserStats.StoreStats();
	}

	public void Achievement5()
	{
		Game.Instance.tasksSystem.achievements[4] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_5");
		SteamUserStats.StoreStats();
	}

	public void Achievement6()
	{
		Game.Instance.tasksSystem.achievements[5] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_6");
		SteamUserStats.StoreStats();
	}

	public void Achievement7()
	{
		Game.Instance.tasksSystem.achievements[6] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_7");
		SteamUserStats.StoreStats();
	}

	public void Achievement8()
	{
		Game.Instance.tasksSystem.achievements[7] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_8");
		SteamUserStats.StoreStats();
	}

	public void Achievement9()
	{
		Game.Instance.tasksSystem.achievements[8] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_9");
		SteamUserStats.StoreStats();
	}

	public void Achievement10()
	{
		Game.Instance.tasksSystem.achievements[9] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_10");
		SteamUserStats.StoreStats();
	}

	public void Achievement11()
	{
		Game.Instance.tasksSystem.achievements[10] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_11");
		SteamUserStats.StoreStats();
	}

	public void Achievement12()
	{
		Game.Instance.tasksSystem.achievements[11] = true;
		SteamUserStats.SetAchievement("ACHIEVEMENT_12");
		SteamUserStats.StoreStats();
	}
}
