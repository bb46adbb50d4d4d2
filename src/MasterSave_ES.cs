using System;
using UnityEngine;

/// <summary>
/// Writes the current Stuff into PlayerPrefs "backupData" as 400 comma-separated fields, the
/// exact layout that localfile_backup.RestoreBackup reads back. Fields no block uses are "0".
/// </summary>
public class MasterSave_ES : MonoBehaviour
{
    public static void OverwriteBackup()
    {
        string[] fields = new string[400];
        for (int j = 0; j < fields.Length; j++) {
            fields[j] = "0";
        }

        fields[1] = Stuff.mg_player_array[0].ToString();
        Put(fields, 10, Stuff.daily_missions);
        Put(fields, 20, Stuff.daily_locations_SAVED);
        fields[28] = Stuff.armor_equipped;
        fields[29] = Stuff.helmet_equipped;
        Put(fields, 30, Stuff.mission_type_SAVED);
        fields[38] = Stuff.weapons_equipped[0];
        fields[39] = Stuff.weapons_equipped[1];
        Put(fields, 40, Stuff.weapon_inventory);
        Put(fields, 60, Stuff.weapon_inventory_ammo);
        Put(fields, 80, Stuff.weapon_store_stock);
        // The stocks are whole numbers; they are written as ints so that int.Parse reads them back.
        Put(fields, 100, Array.ConvertAll(Stuff.armor_store_stock, Mathf.RoundToInt));
        Put(fields, 120, Stuff.armor_bought_check);
        Put(fields, 140, Stuff.armor_inventory);
        Put(fields, 160, Array.ConvertAll(Stuff.helmet_store_stock, Mathf.RoundToInt));
        Put(fields, 180, Stuff.helmet_bought_check);
        Put(fields, 200, Stuff.helmet_inventory);
        Put(fields, 220, Stuff.tech_inv);
        Put(fields, 235, Stuff.tech_inv_check);
        Put(fields, 250, Stuff.tech_inventory);
        Put(fields, 265, Stuff.mg_bin_array);
        Put(fields, 280, Stuff.mg_player_array);
        Put(fields, 300, Stuff.current_missions_infinite);
        Put(fields, 310, Stuff.tech_slot_equipped);
        Put(fields, 320, Stuff.achievements);
        fields[390] = Stuff.saved_date;

        PlayerPrefs.SetString("backupData", string.Join(",", fields));
    }

    static void Put<T>(string[] fields, int start, T[] values)
    {
        for (int i = 0; i < values.Length; i++) {
            fields[start + i] = Convert.ToString(values[i]);
        }
    }
}
