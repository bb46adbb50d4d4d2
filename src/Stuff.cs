/// <summary>
/// The game's shared state, read and written by every script. Each array is as long as its block
/// in the backup layout of localfile_backup and MasterSave_ES.
/// </summary>
public class Stuff
{
    /// <summary>
    /// The watch-video click is expected to reset vungle_step to 0, set video_ad_started and clear
    /// video_revive and video_mission_helper.
    /// </summary>
    public static int vungle_step;
    public static bool video_ad_started;
    public static bool video_revive;
    public static bool video_mission_helper;
    /// <summary>
    /// Set by the backup check on Start; code_restore_done also by an accepted code or a restored
    /// backup, recheck_locations by an accepted code.
    /// </summary>
    public static bool backup_files_checked;
    public static bool code_restore_done;
    public static bool recheck_locations;

    public static string debug = "";
    public static string loaded_code = "";
    public static string saved_date = "";
    /// <summary>
    /// These two start null; MasterSave_ES writes them into fields 28 and 29, where string.Join
    /// turns null into an empty field.
    /// </summary>
    public static string armor_equipped;
    public static string helmet_equipped;

    // "000" marks an empty equip slot.
    public static string[] weapons_equipped = new string[] { "000", "000" };

    /// <summary>
    /// Their backup blocks are 10 to 19, 20 to 27 and 30 to 37; Put writes from a block's start
    /// onward, so a longer array would spill into the next block.
    /// </summary>
    public static string[] daily_missions = new string[10];
    public static int[] daily_locations_SAVED = new int[8];
    public static int[] mission_type_SAVED = new int[8];

    // The new-game inventory, the same that restore_code_splitter resets to.
    public static string[] weapon_inventory = new string[] { "3454370", "15143", "blank", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none" };
    public static int[] weapon_inventory_ammo = new int[20];
    public static string[] weapon_store_stock = new string[20];

    /// <summary>
    /// Kept as float but saved through Mathf.RoundToInt, which rounds halves to even: 2.5 is
    /// written as 2, 3.5 as 4, and -1 stays -1.
    /// </summary>
    public static float[] armor_store_stock = new float[20];
    public static int[] armor_bought_check = new int[20];
    public static string[] armor_inventory = new string[] { "blank", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none" };

    public static float[] helmet_store_stock = new float[20];
    public static int[] helmet_bought_check = new int[20];
    public static string[] helmet_inventory = new string[] { "blank", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none", "none" };

    public static int[] tech_inv = new int[15];
    public static int[] tech_inv_check = new int[15];
    public static string[] tech_inventory = new string[15];

    public static int[] mg_bin_array = new int[15];
    // [0] is the player's experience.
    public static int[] mg_player_array = new int[20];
    public static int[] current_missions_infinite = new int[10];
    public static string[] tech_slot_equipped = new string[10];
    public static int[] achievements = new int[70];
}
