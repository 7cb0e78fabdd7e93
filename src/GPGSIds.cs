/*
 * Holds one string constant per leaderboard, so game code can name a leaderboard in readable form
 * instead of writing its platform ID. The class is static with no state or methods, only these 36
 * constants. Each member is a const, so its value is copied into any code that uses it when that
 * code is compiled; changing an ID means rebuilding the callers as well.
 */
using UnityEngine;

///<summary>
/// Constants to map developer defined names to the associated
/// platform ID's.
///</summary>
public static class GPGSIds
{
	/// <summary>
	/// Most names follow leaderboard_&lt;bike&gt;_wheelie_record, one best per bike; the others,
	/// such as total_wheelies, longest_wheelie and coins_collected_in_1_session, are not tied to a
	/// single bike.
	/// </summary>
	public const string leaderboard_motocross_300cc_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_01";
	public const string leaderboard_street_bike_250cc_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_02";
	public const string leaderboard_big_wheel_moped_50cc_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_03";
	public const string leaderboard_longest_endo_record = "LEADERBOARD_ID_PLACEHOLDER_04";
	public const string leaderboard_monkey_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_05";
	/// <summary>
	/// This board and licence_plates_destroyed count destroyed objects rather than a wheelie
	/// record.
	/// </summary>
	public const string leaderboard_tail_lights_destroyed = "LEADERBOARD_ID_PLACEHOLDER_06";
	public const string leaderboard_rubber_burning_with_brake = "LEADERBOARD_ID_PLACEHOLDER_07";
	public const string leaderboard_1000cc_with_passenger_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_08";
	public const string leaderboard_turbo_busa_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_09";
	public const string leaderboard_supermoto_500cc_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_10";
	public const string leaderboard_expert_mode_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_11";
	public const string leaderboard_scooter_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_12";
	public const string leaderboard_minimoped_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_13";
	public const string leaderboard_naked_turbo_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_14";
	public const string leaderboard_moped_with_motorbike_engine_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_15";
	public const string leaderboard_turbonos_superbike_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_16";
	public const string leaderboard_street_bike_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_17";
	/// <summary>
	/// The double underscore here and in daily_bonus_bike__1 is part of the identifier, so callers
	/// must spell it exactly the same way.
	/// </summary>
	public const string leaderboard_harley__wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_18";
	public const string leaderboard_daily_bonus_bike_2_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_19";
	public const string leaderboard_scooter_94cc_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_20";
	public const string leaderboard_total_wheelies = "LEADERBOARD_ID_PLACEHOLDER_21";
	public const string leaderboard_busa_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_22";
	public const string leaderboard_street_fighter_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_23";
	public const string leaderboard_daily_bonus_bike_3_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_24";
	public const string leaderboard_longest_wheelie = "LEADERBOARD_ID_PLACEHOLDER_25";
	public const string leaderboard_busa_fighter_turbo_wheelie = "LEADERBOARD_ID_PLACEHOLDER_26";
	public const string leaderboard_motocross_80cc_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_27";
	public const string leaderboard_longest_powerwheelie = "LEADERBOARD_ID_PLACEHOLDER_28";
	public const string leaderboard_daily_bonus_bike__1_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_29";
	public const string leaderboard_motocross_125cc_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_30";
	public const string leaderboard_motocross_250cc_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_31";
	public const string leaderboard_coins_collected_in_1_session = "LEADERBOARD_ID_PLACEHOLDER_32";
	/// <summary>
	/// Names keep their spelling, such as streched and licenceplate; renaming one breaks every
	/// reference to it at compile time.
	/// </summary>
	public const string leaderboard_streched_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_33";
	public const string leaderboard_licenceplate_scratch_time_record = "LEADERBOARD_ID_PLACEHOLDER_34";
	public const string leaderboard_superbike_1000cc_wheelie_record = "LEADERBOARD_ID_PLACEHOLDER_35";
	public const string leaderboard_licence_plates_destroyed = "LEADERBOARD_ID_PLACEHOLDER_36";
}
