/*
 * Keeps a comma-separated copy of game state under the PlayerPrefs key "backupData" and decides at
 * Start whether to restore from it. With no stored copy it asks MasterSave_ES to write one;
 * otherwise it splits the string into fields and compares field 1 with Stuff.mg_player_array[0]. A
 * larger stored value makes RestoreBackup copy fixed field ranges back into the shared Stuff
 * arrays; otherwise the backup is rewritten from current state. Both paths set
 * Stuff.backup_files_checked and leave a message in Stuff.debug.
 */
using UnityEngine;

public class localfile_backup : MonoBehaviour {
	
	public static string backup_super_string = "";
	/// <summary>
	/// StartBackupCheck replaces this array with the Split result, so its length becomes the stored
	/// field count rather than 400.
	/// </summary>
	string[] backup_array = new string[400];

	// Use this for initialization
	void Start () {
	
		if (PlayerPrefs.HasKey ("backupData")) {
	
			StartBackupCheck ();
	
		} else {
			MasterSave_ES.OverwriteBackup ();
			Stuff.backup_files_checked = true;
			Stuff.debug = "Backup file created";
		}
	
	}
	
	
	
	
	void StartBackupCheck () {
		
		for (int j = 0; j < backup_array.Length; j++) {
			backup_array[j] = "0";
		}
		
		backup_super_string = PlayerPrefs.GetString("backupData");
		
		backup_array = backup_super_string.Split(new char[] { ',' });
		SplitCode ();
		
		// Appended after SplitCode so it follows the message that the chosen branch just assigned
		// to Stuff.debug.
		Stuff.debug = Stuff.debug + "\nBACKUP FILE: " + backup_super_string.Substring(0, 70);
	}



	void SplitCode () {
		// Restores only when the stored field 1 is larger: a stored "12" against a live value of
		// 10 restores, while an equal or smaller value keeps live state and rewrites the backup.
		if (backup_array[1] != null && int.Parse (backup_array[1]) > Stuff.mg_player_array[0]) {
			
			RestoreBackup();
			
			Stuff.code_restore_done = true;
			Stuff.backup_files_checked = true;
			
			Stuff.debug = "RestoreBackup();";
			
		} else {
		
			MasterSave_ES.OverwriteBackup ();
			Stuff.backup_files_checked = true;
		
			Stuff.debug = "MasterSave_ES.OverwriteBackup() ;";
		}	
	}
	
	
	/// <summary>
	/// Each Stuff array is filled from a block that starts at a fixed offset, and its length sets
	/// how many fields are read; for example, ammo slot 2 reads field 62.
	/// </summary>
	void RestoreBackup () {
		
		for (int e = 0; e < Stuff.daily_missions.Length; e++) {
			Stuff.daily_missions[e] = backup_array[e + 10];
		}
		
		for (int t = 0; t < Stuff.daily_locations_SAVED.Length; t++) {
			Stuff.daily_locations_SAVED[t] = int.Parse (backup_array[t + 20]);
		}
		
		for (int k = 0; k < Stuff.mission_type_SAVED.Length; k++) {
			Stuff.mission_type_SAVED[k] = int.Parse (backup_array[k + 30]);
		}
		
		for (int t = 0; t < Stuff.weapon_inventory.Length; t++) {
			Stuff.weapon_inventory[t] = backup_array[t + 40];
		}
		
		for (int t = 0; t < Stuff.weapon_inventory_ammo.Length; t++) {
			Stuff.weapon_inventory_ammo[t] = int.Parse (backup_array[t + 60]);
		}
		
		for (int t = 0; t < Stuff.weapon_store_stock.Length; t++) {
			Stuff.weapon_store_stock[t] = backup_array[t + 80];
		}
		
		for (int l = 0; l < Stuff.armor_store_stock.Length; l ++) {
			Stuff.armor_store_stock[l] = int.Parse (backup_array[l + 100]);
		}
		
		for (int w = 0; w < Stuff.armor_bought_check.Length; w ++) {
			Stuff.armor_bought_check[w] = int.Parse (backup_array[w + 120]);
		}
		
		for (int a = 0; a < Stuff.armor_inventory.Length; a ++) {
			Stuff.armor_inventory[a] = backup_array[a + 140];
		}



		for (int t = 0; t < Stuff.helmet_store_stock.Length; t ++) {
			Stuff.helmet_store_stock[t] = int.Parse (backup_array[t + 160]);
		}
		
		for (int t = 0; t < Stuff.helmet_bought_check.Length; t ++) {
			Stuff.helmet_bought_check[t] = int.Parse (backup_array[t + 180]);
		}
		
		for (int t = 0; t < Stuff.helmet_inventory.Length; t ++) {
			Stuff.helmet_inventory[t] = backup_array[t + 200];
		}
		

			
		for (int r = 0; r < Stuff.tech_inv.Length; r++) {
			Stuff.tech_inv[r] = int.Parse (backup_array[r + 220]);
		}

		for (int y = 0; y < Stuff.tech_inv_check.Length; y++) {
			Stuff.tech_inv_check[y] = int.Parse (backup_array[y + 235]);
		}

		for (int y = 0; y < Stuff.tech_inventory.Length; y++) {
			Stuff.tech_inventory[y] = backup_array[y + 250];
		}


		
		for (int y = 0; y < Stuff.mg_bin_array.Length; y++) {
			Stuff.mg_bin_array[y] = int.Parse (backup_array[y + 265]);
		}
		
		for (int y = 0; y < Stuff.mg_player_array.Length; y++) {
			Stuff.mg_player_array[y] = int.Parse (backup_array[y + 280]);
		}

		for (int y = 0; y < Stuff.current_missions_infinite.Length; y++) {
			Stuff.current_missions_infinite[y] = int.Parse (backup_array[y + 300]);
		}
		

		for (int g = 0; g < Stuff.tech_slot_equipped.Length; g++) {
			Stuff.tech_slot_equipped[g] = backup_array[g + 310];
		}


		for (int g = 0; g < Stuff.achievements.Length; g++) {
			Stuff.achievements[g] = int.Parse (backup_array[g + 320]);
		}

		Stuff.saved_date = backup_array[390];

		Stuff.armor_equipped = backup_array[28];
		Stuff.helmet_equipped = backup_array[29];
		Stuff.weapons_equipped[0] = backup_array[38];
		Stuff.weapons_equipped[1] = backup_array[39];
	}
	
}
