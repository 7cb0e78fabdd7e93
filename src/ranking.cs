/*
 * Sends scores to the leaderboards through Social.ReportScore, each public method pairing one
 * board with one score. Wheelie, powerwheelie, endo and total scores come from the enkka fields,
 * which callers must set before the call; the others are read from saved values. The per-bike
 * wheelie board is picked by the saved bike number.
 */
using UnityEngine;

/// <summary>
/// Reports scores to the leaderboards. The enkka fields are set by eturengas just before each call;
/// the other scores are read from the values their callers have just saved.
/// </summary>
public class ranking : MonoBehaviour {
	/// <summary>
	/// Each stays 0 until a caller sets it, so a call before that reports 0.
	/// </summary>
	public float enkka5;
	public float enkka6;
	public float enkka7;
	public float enkka8;
	public float enkka5moped;

	/// <summary>
	/// The per-bike wheelie boards in their GPGSIds order, indexed by the saved bike number. A bike
	/// past the end has no board.
	/// </summary>
	string[] mopoboards = {
		GPGSIds.leaderboard_motocross_300cc_wheelie_record,
		GPGSIds.leaderboard_street_bike_250cc_wheelie_record,
		GPGSIds.leaderboard_big_wheel_moped_50cc_wheelie_record,
		GPGSIds.leaderboard_monkey_wheelie_record,
		GPGSIds.leaderboard_1000cc_with_passenger_wheelie_record,
		GPGSIds.leaderboard_turbo_busa_wheelie_record,
		GPGSIds.leaderboard_supermoto_500cc_wheelie_record,
		GPGSIds.leaderboard_scooter_wheelie_record,
		GPGSIds.leaderboard_minimoped_wheelie_record,
		GPGSIds.leaderboard_naked_turbo_wheelie_record,
		GPGSIds.leaderboard_moped_with_motorbike_engine_wheelie_record,
		GPGSIds.leaderboard_turbonos_superbike_wheelie_record,
		GPGSIds.leaderboard_street_bike_wheelie_record,
		GPGSIds.leaderboard_harley__wheelie_record,
		GPGSIds.leaderboard_daily_bonus_bike_2_wheelie_record,
		GPGSIds.leaderboard_scooter_94cc_wheelie_record,
		GPGSIds.leaderboard_busa_wheelie_record,
		GPGSIds.leaderboard_street_fighter_wheelie_record,
		GPGSIds.leaderboard_daily_bonus_bike_3_wheelie_record,
		GPGSIds.leaderboard_busa_fighter_turbo_wheelie,
		GPGSIds.leaderboard_motocross_80cc_wheelie_record,
		GPGSIds.leaderboard_daily_bonus_bike__1_wheelie_record,
		GPGSIds.leaderboard_motocross_125cc_wheelie_record,
		GPGSIds.leaderboard_motocross_250cc_wheelie_record,
		GPGSIds.leaderboard_streched_wheelie_record,
		GPGSIds.leaderboard_superbike_1000cc_wheelie_record
	};

	/// <summary>
	/// The cast to long drops the fraction, so 12.9 is reported as 12; the callback ignores the
	/// success flag, so a failed report goes unnoticed.
	/// </summary>
	void report (float score, string board) {
		Social.ReportScore ((long)score, board, (bool success) => {
		});
	}

	public void addscoretolongestwheelie () {
		report (enkka5, GPGSIds.leaderboard_longest_wheelie);
	}
	public void addscoretolongestwheelie2 () {
		report (enkka8, GPGSIds.leaderboard_longest_powerwheelie);
	}
	public void addscoretolongestendo () {
		report (enkka7, GPGSIds.leaderboard_longest_endo_record);
	}
	public void totalwheelies () {
		report (enkka6, GPGSIds.leaderboard_total_wheelies);
	}
	public void addscoretolongestburn () {
		// A float key; if the saved value is of another type, GetFloat gives 0.
		report (PlayerPrefs.GetFloat ("myrecordburn"), GPGSIds.leaderboard_rubber_burning_with_brake);
	}
	public void addscoretotaillight () {
		// Read as int, so a value saved as a float reports 0.
		report (PlayerPrefs.GetInt ("taillight"), GPGSIds.leaderboard_tail_lights_destroyed);
	}
	public void addscoretolicence () {
		report (PlayerPrefs.GetInt ("licenceplate"), GPGSIds.leaderboard_licence_plates_destroyed);
	}
	public void licencetime () {
		report (PlayerPrefs.GetFloat ("myrecordlicenceplate"), GPGSIds.leaderboard_licenceplate_scratch_time_record);
	}
	public void experttime () {
		report (PlayerPrefs.GetFloat ("myrecordexpert"), GPGSIds.leaderboard_expert_mode_wheelie_record);
	}
	public void addscoretolongestwheeliemoped () {
		// With 26 boards, bike 25 reports to the last board and bike 26 or higher reports nothing.
		int moponumero = PlayerPrefs.GetInt ("mopo");
		if (moponumero < mopoboards.Length) {
			report (enkka5moped, mopoboards[moponumero]);
		}
	}
}
