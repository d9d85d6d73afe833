/*
 * Holds the game's state in public static fields and keeps it in PlayerPrefs. The static
 * constructor records each non-const field's starting value in new_game. Load sets every recorded
 * field from PlayerPrefs or from that record, and Save writes the saved ones back as strings in
 * the invariant culture. GameManager calls Load in its Awake and Save when the game quits. A new
 * saved field needs a type that Convert.ChangeType can make from a string, as the bool, int, long
 * and string fields here are.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's state. Save writes every field to PlayerPrefs under the field's own name, but the
/// [NonSerialized] ones, which belong to the running game only; Load reads them back, and a missing
/// key gives the new game's value.
/// </summary>
public static class GameVar
{
	/// <summary>
	/// Not saved, so every Load sets it back to false.
	/// </summary>
	[NonSerialized] public static bool TEST = false;

	/// <summary>
	/// A long, so Save stores the full number as decimal digits and Load parses it back as Int64.
	/// </summary>
	public static long COIN = 0;
	public static string WHICH = "hangang";		// hangang, seoul, office
	/// <summary>
	/// Not saved, so each Load puts the player back at 01, whatever place was shown at quit.
	/// </summary>
	[NonSerialized] public static string WHERE = "01";	// 01 지상, 02 하늘나라
	public static int WHICH_CLEAR_INDEX = 1;

	// 재화: 하나만 켜진다
	public static bool TONGRO_01 = true;
	public static bool TONGRO_02 = false;
	public static bool TONGRO_03 = false;
	public static bool TONGRO_04 = false;

	public static int AUTO_LEVEL = 1;
	public static int PVC01_LEVEL = 1;
	public static int PVC02_LEVEL = 1;
	public static int PVC03_LEVEL = 1;
	public static int PVC04_LEVEL = 1;

	// 레벨당 터치 수입
	public const long get_swing_money_pvc01 = 5;
	public const long get_swing_money_pvc02 = 50;
	public const long get_swing_money_pvc03 = 500;
	public const long get_swing_money_pvc04 = 5000;

	public static int MANA = 3;
	public static int BBONG_MANA = 1;
	/// <summary>
	/// The boost flags are not saved, so a boost running at quit is off after Load; GiftTimer also
	/// clears both when its count reaches 0.
	/// </summary>
	[NonSerialized] public static bool MANA_TIME = false;
	[NonSerialized] public static bool BBONG_MANA_TIME = false;

	public static bool NO_ADS = false;
	public static bool SOUND_COIN_OFF = false;
	public static bool SOUL_MASTER = false;
	[NonSerialized] public static bool SOUL_UP = false;

	// 사채
	public static long SACHE_WONGUM = 10000000000;
	public static bool SACHE_END = false;

	// 한강
	public static int GAMJA_SEED = -1;	// -1 안심음, 0~4 자라는중, 5 먹음
	public static bool RAIN_DROP = true;
	public static bool KIM_WANT_GAMJA = false;
	public static bool GAMJA_MISSION_COMPLETE = false;
	public static bool HANGANG_ASK_NOSUKJA01 = false;
	public static bool NOSUKJA_UMBRELLA = false;
	public static bool HANGANG_ASK_NOSUKJA02 = false;
	public static bool HANGANG_ASK_NASIKKUN = false;
	public static bool YUNMOT = false;
	public static bool DDUCKBAB = false;
	public static bool FISHER_ASK_TOGETHER = false;
	public static bool FISHER_VIVE_START = false;
	public static bool FISH = false;
	public static bool FISHER_ANSWER_HOWTO_SEOUL = false;
	public static bool CHECK_TRAIN_NOT_STOP = false;
	public static bool FISHER_ANSWER_HOWTO_SEOUL01 = false;
	public static bool SENATOR_WANT_MONEY = false;
	public static bool GIVE_MONEY_SENATOR = false;
	public static bool TRAINER_WANT_STATION = false;
	public static bool HANGANG_STATION = false;
	public static bool COMPLETE_HANGANG = false;

	// 서울역
	public static bool TELL_SELF01 = false;
	public static bool TELL_GIRL01 = false;
	public static bool KIM_CURT = false;
	public static bool TELL_GIRL02 = false;
	public static bool BOSS_WANT_TENT = false;
	public static bool HANGANG_TENT = false;
	public static bool BOSS_TENT_OK = false;
	public static bool BOSS_WANT_COLA = false;
	public static bool JAPANGI = false;
	public static int KOLA_GET = 0;
	public static bool KOLA_ALL_GET = false;
	public static bool BOSS_KNOW_MANAGER = false;
	public static bool MANAGER_WANT_ACJA = false;
	public static bool ACJA = false;
	public static bool BOARD_BLOCK = false;
	public static bool MANAGER_KNOW_WALKER = false;
	public static bool HONGSU = false;
	public static bool FOREIN_WANT_JUNJANG = false;
	public static bool RED_HAIR = false;
	public static bool JUNGJANG = false;

	// 사무실
	public static bool OFFICE_FIRST_ENTER = false;
	public static bool PC_DESK = false;
	public static bool PC_PC = false;
	public static bool PC_CHIAR = false;
	public static bool PC_OPEN = false;
	public static bool SEOUL_BOSS_CALL = false;
	public static bool SEOUL_BOSS_GIVE_GIFT = false;
	public static bool COUNTER = false;
	public static bool COUNTER_GIRL = false;
	public static bool WING = false;
	public static bool CUSTOM_WANT_COUNTER = false;
	public static bool CUSTOM_WANT_WING = false;
	public static int PC_CUSTOM_NUM = 0;
	[NonSerialized] public static bool PC01_FULL = false;
	[NonSerialized] public static bool PC02_FULL = false;
	[NonSerialized] public static bool PC03_FULL = false;
	[NonSerialized] public static bool PC04_FULL = false;
	[NonSerialized] public static bool PC05_FULL = false;

	/// <summary>
	/// Maps each settable field to its starting value; its keys are also the exact set of fields
	/// that Save and Load touch.
	/// </summary>
	static readonly Dictionary<FieldInfo, object> new_game = new Dictionary<FieldInfo, object>();

	static GameVar()
	{
		// The field initializers have run before this static constructor, so the values recorded
		// are the new game's, not ones changed later.
		foreach (FieldInfo f in typeof(GameVar).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			// Literal (const) fields are skipped because FieldInfo.SetValue cannot set them and
			// would throw in Load.
			if (!f.IsLiteral) new_game[f] = f.GetValue(null);
		}
	}

	static bool Saved(FieldInfo f)
	{
		return !f.IsDefined(typeof(NonSerializedAttribute), false);
	}

	public static void Save()
	{
		foreach (FieldInfo f in new_game.Keys)
		{
			// The value becomes an invariant string: true gives True, and 10000000000 stays
			// 10000000000.
			if (Saved(f)) PlayerPrefs.SetString(f.Name, Convert.ToString(f.GetValue(null), CultureInfo.InvariantCulture));
		}
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Starts the game from the save: every field takes its saved value, or the new game's value
	/// when it has none or is not saved.
	/// </summary>
	public static void Load()
	{
		foreach (KeyValuePair<FieldInfo, object> f in new_game)
		{
			// Starts from the new game's value, so a field that is not saved, or has no key yet,
			// returns to its starting value on each Load.
			object value = f.Value;
			if (Saved(f.Key) && PlayerPrefs.HasKey(f.Key.Name))
			{
				// A stored string that cannot become the field's type throws out of Load, and the
				// fields not yet reached keep their current values.
				value = Convert.ChangeType(PlayerPrefs.GetString(f.Key.Name), f.Key.FieldType, CultureInfo.InvariantCulture);
			}
			// Every field is set, the unsaved ones included, so Load also resets a game already in
			// progress.
			f.Key.SetValue(null, value);
		}
	}
}
