// Plays the engine's part for the scripts in src/: loads the menu scene, then taps a button.
//   dotnet run --project example                   the scene start only
//   dotnet run --project example -- restore "CODE" the restore-code button with CODE
//   dotnet run --project example -- video          the watch-video button
using System;
using UnityEngine;

/// <summary>
/// Drives the scripts in src/ without an engine: builds the scene objects, sends Start, then at
/// most one OnClick chosen by the arguments, and prints the Stuff fields these change.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        // The scene: one object a script, as Unity creates them, with the inspector's panel link.
        GameObject chartboost = new GameObject();
        chartboost.AddComponent<chartboost_init>();
        GameObject backup = new GameObject();
        // The backup check reads and writes PlayerPrefs, kept in playerprefs.txt in the working
        // directory, so its result depends on earlier runs.
        backup.AddComponent<localfile_backup>();
        GameObject restoreButton = new GameObject();
        restoreButton.AddComponent<restore_code_splitter>();
        GameObject videoButton = new GameObject();
        GameObject panel = new GameObject();
        videoButton.AddComponent<button_watchvideo>().tapjoy_panel = panel;

        // Only these two objects get Start; the buttons get only OnClick. SendMessage skips
        // objects with no such method, and an exception from inside one reaches Main unwrapped.
        chartboost.SendMessage("Start");
        backup.SendMessage("Start");

        // With no arguments no button is tapped; "restore" without a code matches neither branch
        // and ends with the usage message and exit code 2.
        string job = args.Length > 0 ? args[0] : "";
        if (job == "restore" && args.Length > 1) {
            // The restore button reads its code from Stuff.loaded_code, so it is set before the
            // click; the shell's quotes keep its spaces in one argument.
            Stuff.loaded_code = args[1];
            restoreButton.SendMessage("OnClick");
        } else if (job == "video") {
            videoButton.SendMessage("OnClick");
        } else if (job != "") {
            Console.Error.WriteLine("usage: [restore \"<code>\" | video]");
            Environment.Exit(2);
        }

        // Printed whether or not a button was tapped, so a bare run shows what the backup check
        // alone did.
        Console.WriteLine("debug: " + Stuff.debug);
        Console.WriteLine("experience mg_player_array[0]: " + Stuff.mg_player_array[0]);
        Console.WriteLine("mg_player_array[10] [11] [12] [16]: " + Stuff.mg_player_array[10] + " " + Stuff.mg_player_array[11]
            + " " + Stuff.mg_player_array[12] + " " + Stuff.mg_player_array[16]);
        Console.WriteLine("weapon_inventory: " + string.Join(" ", Stuff.weapon_inventory));
        Console.WriteLine("weapons_equipped: " + string.Join(" ", Stuff.weapons_equipped));
        Console.WriteLine("weapon_inventory_ammo: " + string.Join(" ", Stuff.weapon_inventory_ammo));
        Console.WriteLine("armor_inventory: " + string.Join(" ", Stuff.armor_inventory) + "; equipped: " + Stuff.armor_equipped);
        Console.WriteLine("helmet_inventory: " + string.Join(" ", Stuff.helmet_inventory) + "; equipped: " + Stuff.helmet_equipped);
        Console.WriteLine("tech_inv: " + string.Join(" ", Stuff.tech_inv));
        Console.WriteLine("tech_inv_check: " + string.Join(" ", Stuff.tech_inv_check));
        Console.WriteLine("current_missions_infinite: " + string.Join(" ", Stuff.current_missions_infinite));
        Console.WriteLine("code_restore_done: " + Stuff.code_restore_done + ", recheck_locations: " + Stuff.recheck_locations
            + ", backup_files_checked: " + Stuff.backup_files_checked);
        Console.WriteLine("vungle_step: " + Stuff.vungle_step + ", video_ad_started: " + Stuff.video_ad_started
            + ", video_revive: " + Stuff.video_revive + ", video_mission_helper: " + Stuff.video_mission_helper);
        Vector3 position = panel.transform.localPosition;
        Console.WriteLine("panel localPosition: (" + position.x + ", " + position.y + ", " + position.z + ")");
    }
}
