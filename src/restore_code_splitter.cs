/*
 * Rebuilds game state in the static Stuff class from a space-separated text code in
 * Stuff.loaded_code when OnClick is called. OnClick splits and checks the code, resets the weapon,
 * armor and helmet inventories, and then calls SplitCode. SplitCode reads fields at fixed
 * positions and writes them into shared Stuff arrays: a table value, six integers, weapon, armor
 * and helmet stock, tech items and a stage number. Each owned item is appended by
 * PutWeaponInventory, PutArmorInventory or PutHelmetInventory, which also update what is equipped.
 * Those helpers find their place by the "blank" marker that the reset in OnClick puts into each
 * inventory.
 */
using System;
using UnityEngine;
/// <summary>
/// Only per-click scratch state lives here; every restored value is written to static fields of
/// Stuff, so it outlasts this component.
/// </summary>
public class restore_code_splitter : MonoBehaviour
{
    /// <summary>
    /// Fields of the code split on the last click. SplitCode reads them by fixed index, with 85 as
    /// the highest, which is why OnClick demands at least 86 fields.
    /// </summary>
    string[] code_array;
    /// <summary>
    /// Scratch index shared by the three Put methods; each resets it to 0 and leaves it at the slot
    /// it has just filled.
    /// </summary>
    int count;
    /// <summary>
    /// Stage number from field 85, kept between clicks; SplitCode copies it into two player slots
    /// and derives the seven infinite-mission values from it.
    /// </summary>
    int current_mission_select;

    void OnClick()
    {
        // An empty code leaves every inventory and flag untouched, and so does a code that is not
        // version "15", has fewer than 86 fields or a non-numeric number field: it is refused
        // before the three inventories are reset. Runs of spaces count as one separator, so a
        // doubled space shifts no field.
        if (Stuff.loaded_code != string.Empty) {
            // Only the space character separates fields; a tab or line break stays inside a field,
            // where a text comparison such as the one on field 0 sees it as part of the value.
            code_array = Stuff.loaded_code.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // The index list names every field that SplitCode passes to int.Parse, so those calls
            // cannot throw on a code that gets past this check. TryParse also refuses numbers
            // outside the int range. Example: an 86-field code with "x" in field 71 is refused
            // here, and Array.Exists stops at that first failing index.
            if (code_array.Length < 86 || code_array[0] != "15" || Array.Exists(new int[] { 2, 3, 4, 5, 6, 7, 70, 71, 72, 73, 74, 75, 76, 77, 85 }, i => !int.TryParse(code_array[i], out _))) {
                return;
            }
            // Fresh 20-entry arrays replace the old ones. Weapons start with two fixed entries and
            // the "blank" end marker at index 2, so the first restored weapon lands at index 2. At
            // most fifteen weapons can follow, which leaves the marker at index 17.
            Stuff.weapon_inventory = new string[] { "3454370", "15143", "blank", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none" };
            // Armor starts empty with the marker at index 0; the eleven armor fields can add at
            // most eleven items, which moves the marker to index 11 of 20.
            Stuff.armor_inventory = new string[] { "blank", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none" };
            // Helmets start the same way; the fifteen helmet fields can move the marker no further
            // than index 15.
            Stuff.helmet_inventory = new string[] { "blank", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none" };
            // SplitCode has to run after the resets, because the Put methods scan for the "blank"
            // markers placed just above and append in front of them.
            SplitCode();
        }
    }

    /// <summary>
    /// Reads code_array in groups: field 1 picks a table value, fields 2 to 7 are integers, 10 to
    /// 26 are weapon slots, 30 to 40 armor slots, 50 to 64 helmet slots, 70 to 79 tech slots and 85
    /// the stage.
    /// </summary>
    void SplitCode()
    {
        // OnClick has already refused any code whose field 0 is not "15".
        if (code_array[0] == "15") {
            // Field 1 is matched as text against "2" to "20" and is never parsed. Any other text,
            // such as "1", "21" or "05", matches no case and leaves mg_player_array[0] as it was.
            // Example: "5" sets 11000.
            switch (code_array[1]) {
                case "2":
                    Stuff.mg_player_array[0] = 1100;
                    break;
                case "3":
                    Stuff.mg_player_array[0] = 3200;
                    break;
                case "4":
                    Stuff.mg_player_array[0] = 6500;
                    break;
                case "5":
                    Stuff.mg_player_array[0] = 11000;
                    break;
                case "6":
                    Stuff.mg_player_array[0] = 16500;
                    break;
                case "7":
                    Stuff.mg_player_array[0] = 23100;
                    break;
                case "8":
                    Stuff.mg_player_array[0] = 30800;
                    break;
                case "9":
                    Stuff.mg_player_array[0] = 39500;
                    break;
                case "10":
                    Stuff.mg_player_array[0] = 49500;
                    break;
                case "11":
                    Stuff.mg_player_array[0] = 63000;
                    break;
                case "12":
                    Stuff.mg_player_array[0] = 82000;
                    break;
                case "13":
                    Stuff.mg_player_array[0] = 115000;
                    break;
                case "14":
                    Stuff.mg_player_array[0] = 160000;
                    break;
                case "15":
                    Stuff.mg_player_array[0] = 225000;
                    break;
                case "16":
                    Stuff.mg_player_array[0] = 300000;
                    break;
                case "17":
                    Stuff.mg_player_array[0] = 400000;
                    break;
                case "18":
                    Stuff.mg_player_array[0] = 550000;
                    break;
                case "19":
                    Stuff.mg_player_array[0] = 750000;
                    break;
                case "20":
                    Stuff.mg_player_array[0] = 1000000;
                    break;
            }
            // OnClick has already refused non-numeric fields. Fields are not assigned in index
            // order: 2, 4, 6, 3, 5, 7.
            Stuff.mg_player_array[10] = int.Parse(code_array[2]);
            // Fields 4, 5, 6 and 7 go to mg_bin_array slots 4, 7, 5 and 10. Example: fields 4 to 7
            // of "10 20 30 40" give bin[4]=10, bin[7]=20, bin[5]=30 and bin[10]=40.
            Stuff.mg_bin_array[4] = int.Parse(code_array[4]);
            Stuff.mg_bin_array[5] = int.Parse(code_array[6]);
            Stuff.mg_player_array[11] = int.Parse(code_array[3]);
            Stuff.mg_bin_array[7] = int.Parse(code_array[5]);
            Stuff.mg_bin_array[10] = int.Parse(code_array[7]);
            // Field 10 + n describes weapon slot n. The letters "a", "b" and "c" pick one of three
            // stock strings and nothing more; the ammo count and any weapon appended are fixed per
            // slot.
            switch (code_array[10]) {
                case "a":
                    Stuff.weapon_store_stock[0] = "8425461";
                    Stuff.weapon_inventory_ammo[0] = 60;
                    break;
                case "b":
                    Stuff.weapon_store_stock[0] = "2575342";
                    Stuff.weapon_inventory_ammo[0] = 60;
                    break;
                case "c":
                    Stuff.weapon_store_stock[0] = "1975653";
                    Stuff.weapon_inventory_ammo[0] = 60;
                    break;
                // Slot 0 keeps stock even for an unknown letter: it falls back to the "a" string
                // with its full ammo. No weapon is appended for slots 0 and 1, since the inventory
                // already holds the two fixed entries from OnClick.
                default:
                    Stuff.weapon_store_stock[0] = "8425461";
                    Stuff.weapon_inventory_ammo[0] = 60;
                    break;
            }
            // Slot 1 follows the same rule as slot 0, with 80 ammo.
            switch (code_array[11]) {
                case "a":
                    Stuff.weapon_store_stock[1] = "8425461";
                    Stuff.weapon_inventory_ammo[1] = 80;
                    break;
                case "b":
                    Stuff.weapon_store_stock[1] = "2575342";
                    Stuff.weapon_inventory_ammo[1] = 80;
                    break;
                case "c":
                    Stuff.weapon_store_stock[1] = "1975653";
                    Stuff.weapon_inventory_ammo[1] = 80;
                    break;
                default:
                    Stuff.weapon_store_stock[1] = "8425461";
                    Stuff.weapon_inventory_ammo[1] = 80;
                    break;
            }
            // From slot 2 on, a letter also appends the slot's weapon through PutWeaponInventory.
            // The order of these switches is therefore the order in which weapons enter the
            // inventory, and it decides which ones end up equipped.
            switch (code_array[12]) {
                case "a":
                    Stuff.weapon_store_stock[2] = "8425461";
                    Stuff.weapon_inventory_ammo[2] = 32;
                    PutWeaponInventory("2305986");
                    break;
                case "b":
                    Stuff.weapon_store_stock[2] = "2575342";
                    Stuff.weapon_inventory_ammo[2] = 32;
                    PutWeaponInventory("2305986");
                    break;
                case "c":
                    Stuff.weapon_store_stock[2] = "1975653";
                    Stuff.weapon_inventory_ammo[2] = 32;
                    PutWeaponInventory("2305986");
                    break;
                // Any other text, "x" or "-" alike, empties the slot's stock, sets its ammo to 0
                // and appends no weapon.
                default:
                    Stuff.weapon_store_stock[2] = string.Empty;
                    Stuff.weapon_inventory_ammo[2] = 0;
                    break;
            }
            switch (code_array[13]) {
                case "a":
                    Stuff.weapon_store_stock[3] = "8425461";
                    Stuff.weapon_inventory_ammo[3] = 120;
                    PutWeaponInventory("89442");
                    break;
                case "b":
                    Stuff.weapon_store_stock[3] = "2575342";
                    Stuff.weapon_inventory_ammo[3] = 120;
                    PutWeaponInventory("89442");
                    break;
                case "c":
                    Stuff.weapon_store_stock[3] = "1975653";
                    Stuff.weapon_inventory_ammo[3] = 120;
                    PutWeaponInventory("89442");
                    break;
                default:
                    Stuff.weapon_store_stock[3] = string.Empty;
                    Stuff.weapon_inventory_ammo[3] = 0;
                    break;
            }
            // Every remaining slot repeats this pattern; only the ammo count and the weapon
            // appended change from slot to slot.
            switch (code_array[14]) {
                case "a":
                    Stuff.weapon_store_stock[4] = "8425461";
                    Stuff.weapon_inventory_ammo[4] = 80;
                    PutWeaponInventory("973263");
                    break;
                case "b":
                    Stuff.weapon_store_stock[4] = "2575342";
                    Stuff.weapon_inventory_ammo[4] = 80;
                    PutWeaponInventory("973263");
                    break;
                case "c":
                    Stuff.weapon_store_stock[4] = "1975653";
                    Stuff.weapon_inventory_ammo[4] = 80;
                    PutWeaponInventory("973263");
                    break;
                default:
                    Stuff.weapon_store_stock[4] = string.Empty;
                    Stuff.weapon_inventory_ammo[4] = 0;
                    break;
            }
            switch (code_array[15]) {
                case "a":
                    Stuff.weapon_store_stock[5] = "8425461";
                    Stuff.weapon_inventory_ammo[5] = 120;
                    PutWeaponInventory("883156");
                    break;
                case "b":
                    Stuff.weapon_store_stock[5] = "2575342";
                    Stuff.weapon_inventory_ammo[5] = 120;
                    PutWeaponInventory("883156");
                    break;
                case "c":
                    Stuff.weapon_store_stock[5] = "1975653";
                    Stuff.weapon_inventory_ammo[5] = 120;
                    PutWeaponInventory("883156");
                    break;
                default:
                    Stuff.weapon_store_stock[5] = string.Empty;
                    Stuff.weapon_inventory_ammo[5] = 0;
                    break;
            }
            switch (code_array[16]) {
                case "a":
                    Stuff.weapon_store_stock[6] = "8425461";
                    Stuff.weapon_inventory_ammo[6] = 40;
                    PutWeaponInventory("684367754");
                    break;
                case "b":
                    Stuff.weapon_store_stock[6] = "2575342";
                    Stuff.weapon_inventory_ammo[6] = 40;
                    PutWeaponInventory("684367754");
                    break;
                case "c":
                    Stuff.weapon_store_stock[6] = "1975653";
                    Stuff.weapon_inventory_ammo[6] = 40;
                    PutWeaponInventory("684367754");
                    break;
                default:
                    Stuff.weapon_store_stock[6] = string.Empty;
                    Stuff.weapon_inventory_ammo[6] = 0;
                    break;
            }
            switch (code_array[17]) {
                case "a":
                    Stuff.weapon_store_stock[7] = "8425461";
                    Stuff.weapon_inventory_ammo[7] = 80;
                    PutWeaponInventory("789964");
                    break;
                case "b":
                    Stuff.weapon_store_stock[7] = "2575342";
                    Stuff.weapon_inventory_ammo[7] = 80;
                    PutWeaponInventory("789964");
                    break;
                case "c":
                    Stuff.weapon_store_stock[7] = "1975653";
                    Stuff.weapon_inventory_ammo[7] = 80;
                    PutWeaponInventory("789964");
                    break;
                default:
                    Stuff.weapon_store_stock[7] = string.Empty;
                    Stuff.weapon_inventory_ammo[7] = 0;
                    break;
            }
            switch (code_array[18]) {
                case "a":
                    Stuff.weapon_store_stock[8] = "8425461";
                    Stuff.weapon_inventory_ammo[8] = 200;
                    PutWeaponInventory("4768906");
                    break;
                case "b":
                    Stuff.weapon_store_stock[8] = "2575342";
                    Stuff.weapon_inventory_ammo[8] = 200;
                    PutWeaponInventory("4768906");
                    break;
                case "c":
                    Stuff.weapon_store_stock[8] = "1975653";
                    Stuff.weapon_inventory_ammo[8] = 200;
                    PutWeaponInventory("4768906");
                    break;
                default:
                    Stuff.weapon_store_stock[8] = string.Empty;
                    Stuff.weapon_inventory_ammo[8] = 0;
                    break;
            }
            switch (code_array[19]) {
                case "a":
                    Stuff.weapon_store_stock[9] = "8425461";
                    Stuff.weapon_inventory_ammo[9] = 200;
                    PutWeaponInventory("53135436");
                    break;
                case "b":
                    Stuff.weapon_store_stock[9] = "2575342";
                    Stuff.weapon_inventory_ammo[9] = 200;
                    PutWeaponInventory("53135436");
                    break;
                case "c":
                    Stuff.weapon_store_stock[9] = "1975653";
                    Stuff.weapon_inventory_ammo[9] = 200;
                    PutWeaponInventory("53135436");
                    break;
                default:
                    Stuff.weapon_store_stock[9] = string.Empty;
                    Stuff.weapon_inventory_ammo[9] = 0;
                    break;
            }
            switch (code_array[20]) {
                case "a":
                    Stuff.weapon_store_stock[10] = "8425461";
                    Stuff.weapon_inventory_ammo[10] = 250;
                    PutWeaponInventory("54672");
                    break;
                case "b":
                    Stuff.weapon_store_stock[10] = "2575342";
                    Stuff.weapon_inventory_ammo[10] = 250;
                    PutWeaponInventory("54672");
                    break;
                case "c":
                    Stuff.weapon_store_stock[10] = "1975653";
                    Stuff.weapon_inventory_ammo[10] = 250;
                    PutWeaponInventory("54672");
                    break;
                default:
                    Stuff.weapon_store_stock[10] = string.Empty;
                    Stuff.weapon_inventory_ammo[10] = 0;
                    break;
            }
            switch (code_array[21]) {
                case "a":
                    Stuff.weapon_store_stock[11] = "8425461";
                    Stuff.weapon_inventory_ammo[11] = 120;
                    PutWeaponInventory("272308974");
                    break;
                case "b":
                    Stuff.weapon_store_stock[11] = "2575342";
                    Stuff.weapon_inventory_ammo[11] = 120;
                    PutWeaponInventory("272308974");
                    break;
                case "c":
                    Stuff.weapon_store_stock[11] = "1975653";
                    Stuff.weapon_inventory_ammo[11] = 120;
                    PutWeaponInventory("272308974");
                    break;
                default:
                    Stuff.weapon_store_stock[11] = string.Empty;
                    Stuff.weapon_inventory_ammo[11] = 0;
                    break;
            }
            switch (code_array[22]) {
                case "a":
                    Stuff.weapon_store_stock[12] = "8425461";
                    Stuff.weapon_inventory_ammo[12] = 300;
                    PutWeaponInventory("314297655");
                    break;
                case "b":
                    Stuff.weapon_store_stock[12] = "2575342";
                    Stuff.weapon_inventory_ammo[12] = 300;
                    PutWeaponInventory("314297655");
                    break;
                case "c":
                    Stuff.weapon_store_stock[12] = "1975653";
                    Stuff.weapon_inventory_ammo[12] = 300;
                    PutWeaponInventory("314297655");
                    break;
                default:
                    Stuff.weapon_store_stock[12] = string.Empty;
                    Stuff.weapon_inventory_ammo[12] = 0;
                    break;
            }
            switch (code_array[23]) {
                case "a":
                    Stuff.weapon_store_stock[13] = "8425461";
                    Stuff.weapon_inventory_ammo[13] = 160;
                    PutWeaponInventory("54758036");
                    break;
                case "b":
                    Stuff.weapon_store_stock[13] = "2575342";
                    Stuff.weapon_inventory_ammo[13] = 160;
                    PutWeaponInventory("54758036");
                    break;
                case "c":
                    Stuff.weapon_store_stock[13] = "1975653";
                    Stuff.weapon_inventory_ammo[13] = 160;
                    PutWeaponInventory("54758036");
                    break;
                default:
                    Stuff.weapon_store_stock[13] = string.Empty;
                    Stuff.weapon_inventory_ammo[13] = 0;
                    break;
            }
            // Slot 14 carries the largest ammo count, 600, whichever of the three letters is
            // given.
            switch (code_array[24]) {
                case "a":
                    Stuff.weapon_store_stock[14] = "8425461";
                    Stuff.weapon_inventory_ammo[14] = 600;
                    PutWeaponInventory("14865743");
                    break;
                case "b":
                    Stuff.weapon_store_stock[14] = "2575342";
                    Stuff.weapon_inventory_ammo[14] = 600;
                    PutWeaponInventory("14865743");
                    break;
                case "c":
                    Stuff.weapon_store_stock[14] = "1975653";
                    Stuff.weapon_inventory_ammo[14] = 600;
                    PutWeaponInventory("14865743");
                    break;
                default:
                    Stuff.weapon_store_stock[14] = string.Empty;
                    Stuff.weapon_inventory_ammo[14] = 0;
                    break;
            }
            switch (code_array[25]) {
                case "a":
                    Stuff.weapon_store_stock[15] = "8425461";
                    Stuff.weapon_inventory_ammo[15] = 200;
                    PutWeaponInventory("42348690");
                    break;
                case "b":
                    Stuff.weapon_store_stock[15] = "2575342";
                    Stuff.weapon_inventory_ammo[15] = 200;
                    PutWeaponInventory("42348690");
                    break;
                case "c":
                    Stuff.weapon_store_stock[15] = "1975653";
                    Stuff.weapon_inventory_ammo[15] = 200;
                    PutWeaponInventory("42348690");
                    break;
                default:
                    Stuff.weapon_store_stock[15] = string.Empty;
                    Stuff.weapon_inventory_ammo[15] = 0;
                    break;
            }
            switch (code_array[26]) {
                case "a":
                    Stuff.weapon_store_stock[16] = "8425461";
                    Stuff.weapon_inventory_ammo[16] = 240;
                    PutWeaponInventory("62736354");
                    break;
                case "b":
                    Stuff.weapon_store_stock[16] = "2575342";
                    Stuff.weapon_inventory_ammo[16] = 240;
                    PutWeaponInventory("62736354");
                    break;
                case "c":
                    Stuff.weapon_store_stock[16] = "1975653";
                    Stuff.weapon_inventory_ammo[16] = 240;
                    PutWeaponInventory("62736354");
                    break;
                default:
                    Stuff.weapon_store_stock[16] = string.Empty;
                    Stuff.weapon_inventory_ammo[16] = 0;
                    break;
            }
            // Field 30 + n covers armor slot n, for slots 0 to 10. Only the exact text "b" counts
            // as owned: it stores the slot's value, 87 as the bought check, and appends the armor.
            // Anything else, including "a" or "B", stores -1 and 0.
            if (code_array[30] == "b") {
                Stuff.armor_store_stock[0] = 100f;
                Stuff.armor_bought_check[0] = 87;
                PutArmorInventory("7645875");
            } else {
                Stuff.armor_store_stock[0] = -1f;
                Stuff.armor_bought_check[0] = 0;
            }
            if (code_array[31] == "b") {
                Stuff.armor_store_stock[1] = 140f;
                Stuff.armor_bought_check[1] = 87;
                PutArmorInventory("265768");
            } else {
                Stuff.armor_store_stock[1] = -1f;
                Stuff.armor_bought_check[1] = 0;
            }
            if (code_array[32] == "b") {
                Stuff.armor_store_stock[2] = 200f;
                Stuff.armor_bought_check[2] = 87;
                PutArmorInventory("6846437");
            } else {
                Stuff.armor_store_stock[2] = -1f;
                Stuff.armor_bought_check[2] = 0;
            }
            if (code_array[33] == "b") {
                Stuff.armor_store_stock[3] = 250f;
                Stuff.armor_bought_check[3] = 87;
                PutArmorInventory("89458");
            } else {
                Stuff.armor_store_stock[3] = -1f;
                Stuff.armor_bought_check[3] = 0;
            }
            if (code_array[34] == "b") {
                Stuff.armor_store_stock[4] = 300f;
                Stuff.armor_bought_check[4] = 87;
                PutArmorInventory("24362754");
            } else {
                Stuff.armor_store_stock[4] = -1f;
                Stuff.armor_bought_check[4] = 0;
            }
            if (code_array[35] == "b") {
                Stuff.armor_store_stock[5] = 360f;
                Stuff.armor_bought_check[5] = 87;
                PutArmorInventory("43218907");
            } else {
                Stuff.armor_store_stock[5] = -1f;
                Stuff.armor_bought_check[5] = 0;
            }
            if (code_array[36] == "b") {
                Stuff.armor_store_stock[6] = 400f;
                Stuff.armor_bought_check[6] = 87;
                PutArmorInventory("1835781");
            } else {
                Stuff.armor_store_stock[6] = -1f;
                Stuff.armor_bought_check[6] = 0;
            }
            if (code_array[37] == "b") {
                Stuff.armor_store_stock[7] = 550f;
                Stuff.armor_bought_check[7] = 87;
                PutArmorInventory("5464334");
            } else {
                Stuff.armor_store_stock[7] = -1f;
                Stuff.armor_bought_check[7] = 0;
            }
            if (code_array[38] == "b") {
                Stuff.armor_store_stock[8] = 750f;
                Stuff.armor_bought_check[8] = 87;
                PutArmorInventory("16576854");
            } else {
                Stuff.armor_store_stock[8] = -1f;
                Stuff.armor_bought_check[8] = 0;
            }
            // Each appended armor also becomes armor_equipped, so the owned slot with the highest
            // index wins. Example: "b" in fields 30 and 33 only leaves "89458" equipped.
            if (code_array[39] == "b") {
                Stuff.armor_store_stock[9] = 1000f;
                Stuff.armor_bought_check[9] = 87;
                PutArmorInventory("3645784");
            } else {
                Stuff.armor_store_stock[9] = -1f;
                Stuff.armor_bought_check[9] = 0;
            }
            if (code_array[40] == "b") {
                Stuff.armor_store_stock[10] = 1500f;
                Stuff.armor_bought_check[10] = 87;
                PutArmorInventory("51765343");
            } else {
                Stuff.armor_store_stock[10] = -1f;
                Stuff.armor_bought_check[10] = 0;
            }
            // Field 50 + n covers helmet slot n, for slots 0 to 14, in the same way, with 95 as
            // the bought check and -1 and 0 when the field is not "b".
            if (code_array[50] == "b") {
                Stuff.helmet_store_stock[0] = 100f;
                Stuff.helmet_bought_check[0] = 95;
                PutHelmetInventory("8097443");
            } else {
                Stuff.helmet_store_stock[0] = -1f;
                Stuff.helmet_bought_check[0] = 0;
            }
            if (code_array[51] == "b") {
                Stuff.helmet_store_stock[1] = 160f;
                Stuff.helmet_bought_check[1] = 95;
                PutHelmetInventory("907434");
            } else {
                Stuff.helmet_store_stock[1] = -1f;
                Stuff.helmet_bought_check[1] = 0;
            }
            if (code_array[52] == "b") {
                Stuff.helmet_store_stock[2] = 200f;
                Stuff.helmet_bought_check[2] = 95;
                PutHelmetInventory("135475");
            } else {
                Stuff.helmet_store_stock[2] = -1f;
                Stuff.helmet_bought_check[2] = 0;
            }
            if (code_array[53] == "b") {
                Stuff.helmet_store_stock[3] = 250f;
                Stuff.helmet_bought_check[3] = 95;
                PutHelmetInventory("3165423");
            } else {
                Stuff.helmet_store_stock[3] = -1f;
                Stuff.helmet_bought_check[3] = 0;
            }
            if (code_array[54] == "b") {
                Stuff.helmet_store_stock[4] = 275f;
                Stuff.helmet_bought_check[4] = 95;
                PutHelmetInventory("25724754");
            } else {
                Stuff.helmet_store_stock[4] = -1f;
                Stuff.helmet_bought_check[4] = 0;
            }
            if (code_array[55] == "b") {
                Stuff.helmet_store_stock[5] = 300f;
                Stuff.helmet_bought_check[5] = 95;
                PutHelmetInventory("42657");
            } else {
                Stuff.helmet_store_stock[5] = -1f;
                Stuff.helmet_bought_check[5] = 0;
            }
            // Slots 5, 6 and 7 share the stored value 300, so that value alone does not identify
            // the slot.
            if (code_array[56] == "b") {
                Stuff.helmet_store_stock[6] = 300f;
                Stuff.helmet_bought_check[6] = 95;
                PutHelmetInventory("5437365");
            } else {
                Stuff.helmet_store_stock[6] = -1f;
                Stuff.helmet_bought_check[6] = 0;
            }
            if (code_array[57] == "b") {
                Stuff.helmet_store_stock[7] = 300f;
                Stuff.helmet_bought_check[7] = 95;
                PutHelmetInventory("452643");
            } else {
                Stuff.helmet_store_stock[7] = -1f;
                Stuff.helmet_bought_check[7] = 0;
            }
            if (code_array[58] == "b") {
                Stuff.helmet_store_stock[8] = 350f;
                Stuff.helmet_bought_check[8] = 95;
                PutHelmetInventory("5472241");
            } else {
                Stuff.helmet_store_stock[8] = -1f;
                Stuff.helmet_bought_check[8] = 0;
            }
            if (code_array[59] == "b") {
                Stuff.helmet_store_stock[9] = 400f;
                Stuff.helmet_bought_check[9] = 95;
                PutHelmetInventory("6125734");
            } else {
                Stuff.helmet_store_stock[9] = -1f;
                Stuff.helmet_bought_check[9] = 0;
            }
            if (code_array[60] == "b") {
                Stuff.helmet_store_stock[10] = 450f;
                Stuff.helmet_bought_check[10] = 95;
                PutHelmetInventory("367424");
            } else {
                Stuff.helmet_store_stock[10] = -1f;
                Stuff.helmet_bought_check[10] = 0;
            }
            if (code_array[61] == "b") {
                Stuff.helmet_store_stock[11] = 500f;
                Stuff.helmet_bought_check[11] = 95;
                PutHelmetInventory("528275");
            } else {
                Stuff.helmet_store_stock[11] = -1f;
                Stuff.helmet_bought_check[11] = 0;
            }
            if (code_array[62] == "b") {
                Stuff.helmet_store_stock[12] = 550f;
                Stuff.helmet_bought_check[12] = 95;
                PutHelmetInventory("2863624");
            } else {
                Stuff.helmet_store_stock[12] = -1f;
                Stuff.helmet_bought_check[12] = 0;
            }
            // As with armor, the last owned helmet becomes helmet_equipped. Example: "b" only in
            // fields 52 and 60 leaves "367424" equipped.
            if (code_array[63] == "b") {
                Stuff.helmet_store_stock[13] = 650f;
                Stuff.helmet_bought_check[13] = 95;
                PutHelmetInventory("13890257");
            } else {
                Stuff.helmet_store_stock[13] = -1f;
                Stuff.helmet_bought_check[13] = 0;
            }
            if (code_array[64] == "b") {
                Stuff.helmet_store_stock[14] = 800f;
                Stuff.helmet_bought_check[14] = 95;
                PutHelmetInventory("891574");
            } else {
                Stuff.helmet_store_stock[14] = -1f;
                Stuff.helmet_bought_check[14] = 0;
            }
            // Fields 70 to 77 fill tech slots 0 to 7 as numbers, each paired with a check value of
            // 2869 times that number. Example: "3" stores 3 and 8607, and "-2" stores -2 and
            // -5738. In C#'s default unchecked context, a value above 748512 makes the product
            // wrap around.
            Stuff.tech_inv[0] = int.Parse(code_array[70]);
            Stuff.tech_inv_check[0] = int.Parse(code_array[70]) * 2869;
            Stuff.tech_inv[1] = int.Parse(code_array[71]);
            Stuff.tech_inv_check[1] = int.Parse(code_array[71]) * 2869;
            Stuff.tech_inv[2] = int.Parse(code_array[72]);
            Stuff.tech_inv_check[2] = int.Parse(code_array[72]) * 2869;
            Stuff.tech_inv[3] = int.Parse(code_array[73]);
            Stuff.tech_inv_check[3] = int.Parse(code_array[73]) * 2869;
            Stuff.tech_inv[4] = int.Parse(code_array[74]);
            Stuff.tech_inv_check[4] = int.Parse(code_array[74]) * 2869;
            Stuff.tech_inv[5] = int.Parse(code_array[75]);
            Stuff.tech_inv_check[5] = int.Parse(code_array[75]) * 2869;
            Stuff.tech_inv[6] = int.Parse(code_array[76]);
            Stuff.tech_inv_check[6] = int.Parse(code_array[76]) * 2869;
            Stuff.tech_inv[7] = int.Parse(code_array[77]);
            Stuff.tech_inv_check[7] = int.Parse(code_array[77]) * 2869;
            // Slots 8 and 9 each accept one exact text and otherwise store 0 and 0. Their fixed
            // check values follow the same times-2869 rule: 87231 × 2869 = 250265739 and 97263 ×
            // 2869 = 279047547.
            if (code_array[78] == "87231") {
                Stuff.tech_inv[8] = 87231;
                Stuff.tech_inv_check[8] = 250265739;
            } else {
                Stuff.tech_inv[8] = 0;
                Stuff.tech_inv_check[8] = 0;
            }
            if (code_array[79] == "97263") {
                Stuff.tech_inv[9] = 97263;
                Stuff.tech_inv_check[9] = 279047547;
            } else {
                Stuff.tech_inv[9] = 0;
                Stuff.tech_inv_check[9] = 0;
            }
            // Field 85 passed the numeric check in OnClick. It goes unchanged into player slots 12
            // and 16, and divided by 7 into all seven infinite-mission entries. Example: a stage
            // of 6 gives 0 in each entry, and 7 gives 1.
            current_mission_select = int.Parse(code_array[85]);
            Stuff.mg_player_array[12] = current_mission_select;
            Stuff.mg_player_array[16] = current_mission_select;
            // The division is integer division, done before RoundToInt gets the value, so the
            // result truncates rather than rounds. Stage 20 gives 2 here, not 3, and RoundToInt
            // has nothing left to round.
            Stuff.current_missions_infinite[0] = Mathf.RoundToInt(current_mission_select / 7);
            Stuff.current_missions_infinite[1] = Mathf.RoundToInt(current_mission_select / 7);
            Stuff.current_missions_infinite[2] = Mathf.RoundToInt(current_mission_select / 7);
            Stuff.current_missions_infinite[3] = Mathf.RoundToInt(current_mission_select / 7);
            Stuff.current_missions_infinite[4] = Mathf.RoundToInt(current_mission_select / 7);
            Stuff.current_missions_infinite[5] = Mathf.RoundToInt(current_mission_select / 7);
            Stuff.current_missions_infinite[6] = Mathf.RoundToInt(current_mission_select / 7);
        }
        // These flags are set on every code that OnClick accepts.
        Stuff.code_restore_done = true;
        Stuff.recheck_locations = true;
    }

    /// <summary>
    /// Appends weapon at the first "blank" entry, moves the marker one slot on, then updates the
    /// two equip slots, where "000" marks an empty slot.
    /// </summary>
    void PutWeaponInventory(string weapon)
    {
        count = 0;
        // Scanning stops at the "blank" marker that OnClick's reset provides and each call moves
        // forward. Example: on the first call the scan passes the two fixed weapons and stops at
        // index 2.
        while (Stuff.weapon_inventory[count] != "blank") {
            count++;
        }
        Stuff.weapon_inventory[count] = weapon;
        // Writing the marker after the new item sets where the next scan stops; for the at most
        // fifteen weapons SplitCode appends, count + 1 reaches no further than 17.
        Stuff.weapon_inventory[count + 1] = "blank";
        // Starting from "000" and "000", calls with w1 to w4 give [w1,000], [w1,w2], [w3,w2],
        // [w4,w2]: slot 1 keeps the second weapon and slot 0 takes each later one. If slot 0 is
        // "000" but slot 1 is filled, no branch matches and nothing is equipped. OnClick does not
        // reset weapons_equipped, so its state before the restore decides where the first weapon
        // goes.
        if (Stuff.weapons_equipped[0] == "000" && Stuff.weapons_equipped[1] == "000") {
            Stuff.weapons_equipped[0] = weapon;
        } else if (Stuff.weapons_equipped[1] == "000") {
            Stuff.weapons_equipped[1] = weapon;
        } else if (Stuff.weapons_equipped[0] != "000" && Stuff.weapons_equipped[1] != "000") {
            Stuff.weapons_equipped[0] = weapon;
        }
    }

    /// <summary>
    /// Appends armor in the same way as weapons, using the "blank" marker, but the new armor always
    /// becomes armor_equipped and replaces any earlier one.
    /// </summary>
    void PutArmorInventory(string armor)
    {
        count = 0;
        while (Stuff.armor_inventory[count] != "blank") {
            count++;
        }
        Stuff.armor_inventory[count] = armor;
        // With at most eleven armor items after the reset, count + 1 reaches no further than 11.
        Stuff.armor_inventory[count + 1] = "blank";
        Stuff.armor_equipped = armor;
    }

    /// <summary>
    /// Helmet counterpart of PutArmorInventory: the helmet is appended before the "blank" marker
    /// and then equipped, so the last one added stays equipped.
    /// </summary>
    void PutHelmetInventory(string helmet)
    {
        count = 0;
        while (Stuff.helmet_inventory[count] != "blank") {
            count++;
        }
        Stuff.helmet_inventory[count] = helmet;
        // With at most fifteen helmets after the reset, count + 1 reaches no further than 15.
        Stuff.helmet_inventory[count + 1] = "blank";
        Stuff.helmet_equipped = helmet;
    }
}
