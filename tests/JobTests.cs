/*
 * Tests that drive the scripts through the stub engine the way Program does: set Stuff fields,
 * build a GameObject with one script, then send Start or OnClick. Every test shares the static
 * Stuff fields, and the PlayerPrefs file in the working directory outlives the process. Each test
 * therefore sets, before acting, the fields it later asserts on. The restore tests feed codes
 * built from one 86-field template; the backup tests pair MasterSave_ES.OverwriteBackup with the
 * Start check of localfile_backup.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Stuff and the PlayerPrefs file are shared static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// A copy of the new-game inventory in Stuff, cloned before use so that the tests that change
    /// it never change this array.
    /// </summary>
    static readonly string[] NewGameWeapons = { "3454370", "15143", "blank", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none" };

    // A valid restore code of 86 fields: "15" in field 0, "0" elsewhere.
    static string[] Code()
    {
        // Field 0 is "15" and every other field "0"; Restore joins the fields with single spaces.
        string[] fields = new string[86];
        Array.Fill(fields, "0");
        fields[0] = "15";
        return fields;
    }

    static void Restore(string[] fields)
    {
        // The script takes its input from Stuff.loaded_code, so it is set before the click.
        Stuff.loaded_code = string.Join(" ", fields);
        GameObject button = new GameObject();
        button.AddComponent<restore_code_splitter>();
        button.SendMessage("OnClick");
    }

    static void StartBackupCheck()
    {
        // A fresh object each call, so Start runs again every time.
        GameObject scene = new GameObject();
        scene.AddComponent<localfile_backup>();
        scene.SendMessage("Start");
    }

    static string Output(Action run)
    {
        // Console.Out is put back in finally, so a throwing action cannot leave later tests
        // writing into the capture.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try {
            run();
        } finally {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void RestoreCode_RestoresProgressFromAFullCode()
    {
        // These fields are reset because earlier tests may have changed them and the assertions
        // below depend on their starting values.
        Stuff.mg_player_array[0] = 0;
        Stuff.weapons_equipped = new[] { "000", "000" };
        Stuff.code_restore_done = false;
        Stuff.recheck_locations = false;
        Stuff.current_missions_infinite[7] = 0;
        string[] code = Code();
        // The doubled space after the level shifts no field.
        code[1] = "5 ";
        // Fields 2 to 7 become 20, 30, 40, 50, 60 and 70, so each appears at a distinct place in
        // the asserts below.
        for (int i = 2; i <= 7; i++) {
            code[i] = (i * 10).ToString();
        }
        code[10] = "b";
        code[12] = "a";
        code[14] = "c";
        code[26] = "b";
        code[30] = "b";
        code[33] = "b";
        code[51] = "b";
        code[70] = "3";
        code[77] = "1";
        code[78] = "87231";
        code[79] = "97263";
        code[85] = "20";

        Restore(code);

        // Level 5 is expected to give 11000 experience; the next asserts check fields 2 to 7
        // against mg_player_array[10], [11] and mg_bin_array[4], [7], [5], [10], in that order.
        Assert.Equal(11000, Stuff.mg_player_array[0]);
        Assert.Equal(new[] { 20, 30 }, new[] { Stuff.mg_player_array[10], Stuff.mg_player_array[11] });
        Assert.Equal(new[] { 40, 50, 60, 70 }, new[] { Stuff.mg_bin_array[4], Stuff.mg_bin_array[7], Stuff.mg_bin_array[5], Stuff.mg_bin_array[10] });
        // The new-game pair stays in front, the restored weapons follow, and "blank" moves up
        // behind them.
        Assert.Equal(new[] { "3454370", "15143", "2305986", "973263", "62736354", "blank" }, Stuff.weapon_inventory[..6]);
        Assert.Equal(new[] { 60, 80, 32, 0, 80 }, Stuff.weapon_inventory_ammo[..5]);
        Assert.Equal(240, Stuff.weapon_inventory_ammo[16]);
        Assert.Equal("2575342", Stuff.weapon_store_stock[0]);
        Assert.Equal("", Stuff.weapon_store_stock[3]);
        Assert.Equal(new[] { "62736354", "973263" }, Stuff.weapons_equipped);
        Assert.Equal(new[] { "7645875", "89458", "blank" }, Stuff.armor_inventory[..3]);
        Assert.Equal("89458", Stuff.armor_equipped);
        Assert.Equal(new[] { 100f, -1f, -1f, 250f }, Stuff.armor_store_stock[..4]);
        Assert.Equal(new[] { 87, 0, 0, 87 }, Stuff.armor_bought_check[..4]);
        Assert.Equal(new[] { "907434", "blank" }, Stuff.helmet_inventory[..2]);
        Assert.Equal("907434", Stuff.helmet_equipped);
        Assert.Equal(95, Stuff.helmet_bought_check[1]);
        // Each expected check value is its tech value times 2869: 3 gives 8607, 1 gives 2869,
        // 87231 gives 250265739.
        Assert.Equal(new[] { 3, 0, 0, 0, 0, 0, 0, 1, 87231, 97263 }, Stuff.tech_inv[..10]);
        Assert.Equal(new[] { 8607, 0, 0, 0, 0, 0, 0, 2869, 250265739, 279047547 }, Stuff.tech_inv_check[..10]);
        Assert.Equal(new[] { 20, 20 }, new[] { Stuff.mg_player_array[12], Stuff.mg_player_array[16] });
        // Index 7 was set to 0 above, so the final 0 shows the restore leaves it.
        Assert.Equal(new[] { 2, 2, 2, 2, 2, 2, 2, 0 }, Stuff.current_missions_infinite[..8]);
        Assert.True(Stuff.code_restore_done);
        Assert.True(Stuff.recheck_locations);
    }

    // An empty code, a code of 85 fields, one of another version and one with a letter in a
    // number field are refused before anything is reset.
    [Theory]
    [InlineData(0, 0, "15")]
    [InlineData(85, 0, "15")]
    [InlineData(86, 0, "14")]
    [InlineData(86, 85, "2O")]
    public void RestoreCode_RefusedCodeChangesNothing(int length, int field, string value)
    {
        // A fresh array, so Assert.Same can show that the inventory was never replaced, not merely
        // refilled.
        string[] weapons = { "1", "blank" };
        Stuff.weapon_inventory = weapons;
        Stuff.mg_player_array[0] = 7;
        Stuff.code_restore_done = false;
        Stuff.recheck_locations = false;
        // Length 0 gives an empty code, and the edits below are skipped for it; 85 is one field
        // short.
        string[] code = Code()[..length];
        if (length > 0) {
            code[1] = "5";
            // "14" changes the version field, and "2O" puts a letter O into field 85.
            code[field] = value;
        }

        Restore(code);

        Assert.Same(weapons, Stuff.weapon_inventory);
        Assert.Equal(7, Stuff.mg_player_array[0]);
        Assert.False(Stuff.code_restore_done);
        Assert.False(Stuff.recheck_locations);
    }

    [Fact]
    public void RestoreCode_LevelOutsideTheTableKeepsTheExperience()
    {
        Stuff.mg_player_array[0] = 777;
        string[] code = Code();
        // Level 1 is expected to have no experience value, so the 777 set above has to survive.
        code[1] = "1";

        Restore(code);

        Assert.Equal(777, Stuff.mg_player_array[0]);
    }

    [Fact]
    public void RestoreCode_ArmorAndHelmetsOnlyForExactlyB()
    {
        Stuff.armor_equipped = "none";
        Stuff.helmet_equipped = "none";
        string[] code = Code();
        // Only an exact lowercase "b" counts: "a", the capital "B" and "bb" are all expected to
        // add nothing.
        code[30] = "a";
        code[31] = "B";
        code[50] = "bb";

        Restore(code);

        Assert.Equal("blank", Stuff.armor_inventory[0]);
        Assert.Equal("blank", Stuff.helmet_inventory[0]);
        // Untouched stock reads -1 and its bought check 0.
        Assert.Equal(new[] { -1f, -1f }, Stuff.armor_store_stock[..2]);
        Assert.Equal(new[] { 0, 0 }, Stuff.armor_bought_check[..2]);
        Assert.Equal(-1f, Stuff.helmet_store_stock[0]);
        Assert.Equal(0, Stuff.helmet_bought_check[0]);
        Assert.Equal("none", Stuff.armor_equipped);
        Assert.Equal("none", Stuff.helmet_equipped);
    }

    /// <summary>
    /// With "000" marking an empty slot, the weapon from field 12 is expected to go to slot 0 when
    /// both are empty, to slot 1 when only slot 1 is empty, to replace slot 0 when both are full,
    /// and nowhere when only slot 0 is empty.
    /// </summary>
    [Theory]
    [InlineData("000", "000", "2305986", "000")]
    [InlineData("1", "000", "1", "2305986")]
    [InlineData("1", "2", "2305986", "2")]
    [InlineData("000", "2", "000", "2")]
    public void RestoreCode_EquipsAnOwnedWeaponByTheSlotRule(string slot0, string slot1, string expected0, string expected1)
    {
        Stuff.weapons_equipped = new[] { slot0, slot1 };
        string[] code = Code();
        code[12] = "a";

        Restore(code);

        Assert.Equal(new[] { expected0, expected1 }, Stuff.weapons_equipped);
    }

    [Fact]
    public void RestoreCode_TechSlots8And9OnlyForTheirExactStrings()
    {
        string[] code = Code();
        // "097263" would parse to the accepted 97263, so its refusal shows the slots match the
        // exact string, not the number.
        code[78] = "87230";
        code[79] = "097263";

        Restore(code);

        Assert.Equal(new[] { 0, 0 }, Stuff.tech_inv[8..10]);
        Assert.Equal(new[] { 0, 0 }, Stuff.tech_inv_check[8..10]);
    }

    [Fact]
    public void BackupCheck_WithoutBackupWritesOne()
    {
        // Removing the key makes the check find no backup, whatever earlier runs left in the file.
        PlayerPrefs.DeleteKey("backupData");
        Stuff.mg_player_array[0] = 1234;

        StartBackupCheck();

        Assert.Equal("Backup file created", Stuff.debug);
        Assert.True(Stuff.backup_files_checked);
        string[] fields = PlayerPrefs.GetString("backupData").Split(',');
        // 400 fields, with the experience in field 1, as OverwriteBackup writes them.
        Assert.Equal(400, fields.Length);
        Assert.Equal("1234", fields[1]);
    }

    [Fact]
    public void BackupCheck_NewerBackupRestoresWhatOverwriteBackupWrote()
    {
        // The last element of every block gets a distinct value, so any block read back shifted or
        // short would fail an assert.
        Stuff.mg_player_array[0] = 5000;
        Stuff.mg_player_array[19] = 19;
        Stuff.daily_missions[9] = "m9";
        Stuff.daily_locations_SAVED[7] = 27;
        Stuff.mission_type_SAVED[7] = 37;
        Stuff.armor_equipped = "a1";
        Stuff.helmet_equipped = "h1";
        Stuff.weapons_equipped = new[] { "w0", "w1" };
        Stuff.weapon_inventory = (string[])NewGameWeapons.Clone();
        Stuff.weapon_inventory[19] = "w19";
        Stuff.weapon_inventory_ammo[19] = 79;
        Stuff.weapon_store_stock[19] = "s19";
        Stuff.armor_store_stock[19] = -1f;
        Stuff.armor_bought_check[19] = 87;
        Stuff.armor_inventory[19] = "a19";
        Stuff.helmet_store_stock[19] = 800f;
        Stuff.helmet_bought_check[19] = 95;
        Stuff.helmet_inventory[19] = "h19";
        Stuff.tech_inv[14] = 234;
        Stuff.tech_inv_check[14] = 249;
        Stuff.tech_inventory[14] = "t14";
        Stuff.mg_bin_array[14] = 279;
        Stuff.current_missions_infinite[9] = 309;
        Stuff.tech_slot_equipped[9] = "e9";
        Stuff.achievements[69] = 389;
        Stuff.saved_date = "2026-12-13";
        MasterSave_ES.OverwriteBackup();
        string saved = PlayerPrefs.GetString("backupData");

        // The arrays are replaced, not cleared, and the experience drops to 4999 against the saved
        // 5000, making the backup the newer one.
        Stuff.mg_player_array = new int[20];
        Stuff.mg_player_array[0] = 4999;
        Stuff.daily_missions = new string[10];
        Stuff.weapon_inventory = new string[20];
        Stuff.helmet_store_stock = new float[20];
        Stuff.tech_inv_check = new int[15];
        Stuff.achievements = new int[70];
        Stuff.weapons_equipped = new[] { "000", "000" };
        Stuff.saved_date = "";
        StartBackupCheck();

        // Field 0 is never written, so it stays "0"; field 1 holds the 5000.
        Assert.StartsWith("RestoreBackup();\nBACKUP FILE: 0,5000,", Stuff.debug);
        Assert.True(Stuff.code_restore_done);
        Assert.True(Stuff.backup_files_checked);
        Assert.Equal(new[] { 5000, 19 }, new[] { Stuff.mg_player_array[0], Stuff.mg_player_array[19] });
        Assert.Equal("m9", Stuff.daily_missions[9]);
        Assert.Equal(new[] { 27, 37 }, new[] { Stuff.daily_locations_SAVED[7], Stuff.mission_type_SAVED[7] });
        Assert.Equal(new[] { "a1", "h1", "w0", "w1" }, new[] { Stuff.armor_equipped, Stuff.helmet_equipped, Stuff.weapons_equipped[0], Stuff.weapons_equipped[1] });
        Assert.Equal("3454370", Stuff.weapon_inventory[0]);
        Assert.Equal(new[] { "w19", "s19", "a19", "h19" }, new[] { Stuff.weapon_inventory[19], Stuff.weapon_store_stock[19], Stuff.armor_inventory[19], Stuff.helmet_inventory[19] });
        Assert.Equal(new[] { 79, 87, 95 }, new[] { Stuff.weapon_inventory_ammo[19], Stuff.armor_bought_check[19], Stuff.helmet_bought_check[19] });
        // -1 and 800 survive being written through RoundToInt and read back.
        Assert.Equal(new[] { -1f, 800f }, new[] { Stuff.armor_store_stock[19], Stuff.helmet_store_stock[19] });
        Assert.Equal(new[] { 234, 249, 279, 309, 389 }, new[] { Stuff.tech_inv[14], Stuff.tech_inv_check[14], Stuff.mg_bin_array[14], Stuff.current_missions_infinite[9], Stuff.achievements[69] });
        Assert.Equal(new[] { "t14", "e9", "2026-12-13" }, new[] { Stuff.tech_inventory[14], Stuff.tech_slot_equipped[9], Stuff.saved_date });
        // A restore leaves the backup exactly as it was.
        Assert.Equal(saved, PlayerPrefs.GetString("backupData"));
    }

    [Fact]
    public void BackupCheck_BackupNotNewerIsOverwrittenWithTheCurrentState()
    {
        // Equal experience, 300 in both, is expected to count as not newer.
        Stuff.mg_player_array[0] = 300;
        Stuff.weapon_inventory = (string[])NewGameWeapons.Clone();
        MasterSave_ES.OverwriteBackup();
        Stuff.weapon_inventory[2] = "2305986";

        StartBackupCheck();

        Assert.StartsWith("MasterSave_ES.OverwriteBackup() ;\nBACKUP FILE: ", Stuff.debug);
        Assert.Equal("2305986", Stuff.weapon_inventory[2]);
        // The slot is the weapon block's start 40 plus index 2, showing the backup now holds the
        // current state.
        Assert.Equal("2305986", PlayerPrefs.GetString("backupData").Split(',')[42]);
    }

    [Fact]
    public void WatchVideo_ResetsTheAdStateAsksForAVideoAndMovesThePanel()
    {
        Stuff.vungle_step = 4;
        Stuff.video_ad_started = false;
        Stuff.video_revive = true;
        Stuff.video_mission_helper = true;
        GameObject button = new GameObject();
        GameObject panel = new GameObject();
        button.AddComponent<button_watchvideo>().tapjoy_panel = panel;

        string output = Output(() => button.SendMessage("OnClick"));

        Assert.Equal(0, Stuff.vungle_step);
        Assert.True(Stuff.video_ad_started);
        Assert.False(Stuff.video_revive);
        Assert.False(Stuff.video_mission_helper);
        Assert.Contains("rewarded video requested", output);
        Vector3 position = panel.transform.localPosition;
        // The click is expected to move the linked panel to (500, 2000, -20).
        Assert.Equal(new[] { 500f, 2000f, -20f }, new[] { position.x, position.y, position.z });
    }

    [Fact]
    public void AdStartUp_InitializesChartboostWithTheAppId()
    {
        GameObject scene = new GameObject();
        scene.AddComponent<chartboost_init>();

        string output = Output(() => scene.SendMessage("Start"));

        // The Chartboost stub prints the app id it was given.
        Assert.Contains("YOUR_CHARTBOOST_APP_ID", output);
    }
}
