/*
 * Unity component whose Start fills ten save slot names, Save1 through Save10, numbered from one
 * while array indices start at zero.
 */
using UnityEngine;

public partial class SaveLoadSystem : MonoBehaviour {

	public string[] savename = new string[10];
	public string[] save_cell_name = new string[10];

	// Use this for initialization
	public void Start () {
			// This replaces any names set in the Inspector, and the array needs at least ten
			// entries.
			savename[0] = "Save1";
			savename[1] = "Save2";
			savename[2] = "Save3";
			savename[3] = "Save4";
			savename[4] = "Save5";
			savename[5] = "Save6";
			savename[6] = "Save7";
			savename[7] = "Save8";
			savename[8] = "Save9";
			savename[9] = "Save10";
	}
}
