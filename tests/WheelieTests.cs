// Wheelies, endos, stunts, flips, landings, the speed readout and the run payout.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WheelieTests {
	/// <summary>
	/// Each read calls Play.Get again instead of keeping a reference, so the value is not tied to
	/// an object found in an earlier test.
	/// </summary>
	static eturengas Front { get { return Play.Get<eturengas> ("eturengas"); } }
	/// <summary>
	/// The landing test accepts any of these texts, because it does not fix which rating a given
	/// touchdown earns.
	/// </summary>
	static readonly string[] landings = { "Perfect landing!", "Like a glove!", "Like a PRO!", "Soft landing!", "Nice landing!", "Good landing!", "OUCH!", "CAREFUL!" };

	/// <summary>Full gas leaning back, then both released: the README's sample ride.</summary>
	static void RideAWheelie (float gas = 4f) {
		// The script runs its steps in order: it presses gas, leans back, holds both for gas
		// seconds, then releases the lean and the gas. With the default of 4 the hold step reads
		// "wait 4".
		Play.Do ("wait 1.1\ngasbutton painaa\neturengas leanback\nwait " + gas + "\neturengas noleanback\ngasbutton ReleaseGas");
		// Fails unless the front wheel touches down within 30 s of the release.
		Assert.True (Play.Until (() => Front.isGrounded, 30f));
		// One more short wait after touchdown, before callers read the saved records.
		Play.Do ("wait 0.04");
	}

	[Fact]
	public void WheelieIsTimedPaidSavedAndReported () {
		Play.Load ();
		RideAWheelie ();
		float record = PlayerPrefs.GetFloat ("myrecord");
		Assert.True (record > 100f);
		// Coins are the truncated record. For example, a record of 153.7 pays 153.
		Assert.Equal ((int)record, Play.Coins);
		// The text shows record times 0.02 in "#.#" form. A record of 153 gives 3.06, shown as
		// "3.1".
		Assert.Equal ("Wheelie record: " + (record * 0.02f).ToString ("#.#") + " S.", Play.Text ("wheelie record"));
		// After a single ride, the running total equals that one record.
		Assert.Equal (record, PlayerPrefs.GetFloat ("totalwheelies"));
		Assert.Equal ((long)record, Social.scores[GPGSIds.leaderboard_longest_wheelie]);
		Assert.Equal ("", Play.Text ("current wheelie"));
		// The popup prints the untruncated float, unlike the coin count.
		Assert.True (Play.Popup ("+" + record + " Coins"));
	}

	[Fact]
	public void PoliceMultiplierScalesThePay () {
		Play.Load ();
		Play.Get<policecar> ("policecar").policemultiplier = 2;
		RideAWheelie ();
		// Truncation happens before doubling, so a record of 120.4 pays 240.
		Assert.Equal (2 * (int)PlayerPrefs.GetFloat ("myrecord"), Play.Coins);
	}

	[Fact]
	public void EndoIsTimedPaidAndRatedWhenTheRearLands () {
		// Bike 3 pays three times the truncated record for an endo. A record of 60.9 gives 180.
		Play.Load (("mopo", 3));
		// After the gas is released, leaning forward for 1.5 s raises the rear wheel. The final
		// wait lets it land, which is when the endo is rated.
		Play.Do ("wait 1.1\ngasbutton painaa\nwait 1.5\ngasbutton ReleaseGas\nwait 0.3\neturengas leanforward\nwait 1.5\neturengas noleanforward\nwait 1");
		Assert.True (Play.Get<WheelContact> ("takarengas").isGrounded);
		float record = PlayerPrefs.GetFloat ("myrecord2");
		Assert.True (record > 50f);
		Assert.Equal ((int)record * 3, Play.Coins);
		Assert.Equal ((long)record, Social.scores[GPGSIds.leaderboard_longest_endo_record]);
		// Only the two harsher ratings are expected for this landing.
		Assert.Contains (Play.Text ("landingtext"), new[] { "OUCH!", "CAREFUL!" });
	}

	/// <summary>A wheelie on the bike, made over 1000 steps long before it lands.</summary>
	static void LongWheelie (int bike) {
		Play.Load (("mopo", bike));
		Play.Do ("wait 1.1\ngasbutton painaa");
		// Waits until the wheelie is counting, then sets the count past 1000 directly.
		Assert.True (Play.Until (() => Front.mytime > 40f, 10f));
		Front.mytime = 1001f;
		Play.Do ("gasbutton ReleaseGas");
		Assert.True (Play.Until (() => Front.isGrounded, 30f));
	}

	[Fact]
	public void LongWheeliesReportToTheBikesOwnBoardUnlessThereIsNone () {
		LongWheelie (3);
		// The value must be strictly above 1001, so the count kept growing after it was set.
		Assert.True (Social.scores[GPGSIds.leaderboard_monkey_wheelie_record] > 1001L);
		LongWheelie (28);
		// Every key left must be one of these three. The bike-3 board from the first ride is not
		// among them, so the second Play.Load has to start the scores afresh.
		Assert.Empty (Social.scores.Keys.Except (new[] { GPGSIds.leaderboard_longest_wheelie, GPGSIds.leaderboard_total_wheelies, GPGSIds.leaderboard_longest_powerwheelie }));
	}

	[Fact]
	public void ExpertWheelieSetsTheExpertRecord () {
		Play.Load (("mopo", 1), ("expertmode", 1));
		RideAWheelie (2f);
		float record = PlayerPrefs.GetFloat ("myrecordexpert");
		// Both records come from the same ride, so the expert value matches the plain one.
		Assert.Equal (PlayerPrefs.GetFloat ("myrecord"), record);
		Assert.Equal ((long)record, Social.scores[GPGSIds.leaderboard_expert_mode_wheelie_record]);
	}

	[Fact]
	public void StuntsInTheAirPayAHundredThenThreeHundred () {
		Play.Load ();
		var button = Play.Get<Button> ("stuntbutton");
		Play.Do ("wait 1.1\ngasbutton painaa\neturengas leanback");
		// The stunt button becomes usable once the wheelie is under way.
		Assert.True (Play.Until (() => button.interactable, 5f));
		Play.Do ("stuntbutton click\nwait 0.1");
		// A click disables the button until the stunt ends.
		Assert.False (button.interactable);
		Play.Do ("wait 1");
		Assert.Equal (100, Play.Coins);
		Assert.True (Play.Popup ("+100 Stunt bonus!"));
		// The second stunt adds 300 to the first 100, giving 400 in all.
		Play.Do ("stuntbutton click\nwait 2.1");
		Assert.Equal (400, Play.Coins);
		Assert.True (Play.Popup ("+300 Combo Stunt bonus!"));
		Assert.True (button.interactable);
	}

	[Fact]
	public void LeaningThroughAJumpPaysAFlip () {
		Play.Load (("maa", 7));
		Play.Do ("wait 1.1\ngasbutton painaa\nwait 3\ngasbutton ReleaseGas\nwait 0.4\neturengas leanforward\nwait 1.5\neturengas noleanforward");
		// The flip pays through its popup, checked for up to 10 s.
		Assert.True (Play.Until (() => Play.Popup ("+200 Flip Coins"), 10f));
		Play.Do ("gasbutton painaa\neturengas leanback");
		Assert.True (Play.Until (() => Front.mytime > 31f, 3f));
		// After the flip, the next wheelie is labelled as a 2X combo.
		Assert.StartsWith ("Combo 2X! : ", Play.Text ("current wheelie"));
	}

	[Fact]
	public void LandingsAreRatedByTheFrontWheelAndCrashMidStunt () {
		Play.Load ();
		Play.Do ("wait 1.1\ngasbutton painaa\neturengas leanback");
		// Waits for eturengasoliylhaal to read 1, then sends the collision straight to the front
		// wheel.
		Assert.True (Play.Until (() => Front.eturengasoliylhaal == 1, 5f));
		Play.Do ("eturengas OnCollisionEnter2D Bottom");
		Assert.Contains (Play.Text ("landingtext"), landings);
		// The landing resets eturengasoliylhaal to 0.
		Assert.Equal (0, Front.eturengasoliylhaal);
		// Landing right after a stunt click shows Crash!! instead of a rating.
		Play.Do ("wait 0.1\nstuntbutton click\nwait 0.1\neturengas OnCollisionEnter2D Bottom");
		Assert.Equal ("Crash!!", Play.Text ("landingtext"));
	}

	[Fact]
	public void SpeedReadoutFollowsTheBikeAndBlursOver290 () {
		Play.Load (("mopo", 9));
		var blur = Play.Get<MotionBlur> ("Main Camera");
		Play.Do ("wait 1.1\ngasbutton painaa\neturengas leanback");
		Assert.True (Play.Until (() => blur.enabled, 20f));
		Assert.True (int.Parse (Play.Text ("nopeusmittari")) > 290);
		// The readout is velocity.x times 15, rounded to a whole number. At 20 units per second it
		// shows 300, which is above 290, so the blur is on.
		Assert.Equal ((Play.Get<Rigidbody2D> ("mopo").velocity.x * 15).ToString ("0"), Play.Text ("nopeusmittari"));
		Play.Do ("gasbutton ReleaseGas\ngasbutton eitoimi");
		// Dropping below the threshold turns the blur off again.
		Assert.True (Play.Until (() => !blur.enabled, 20f));
	}

	[Fact]
	public void RunningWheelieIsPaidOnCheckAndOldPlayersAreMarked () {
		Play.Load (("totalwheelies", 40001f));
		Play.Do ("wait 0.1");
		// A preset total of 40001 marks the player as old within 0.1 s.
		Assert.Equal (1, Play.Get<restart> ("restart").isoldnow);
		Play.Do ("wait 1\ngasbutton painaa\neturengas leanback");
		Assert.True (Play.Until (() => Front.mytime > 40f, 5f));
		Play.Do ("eturengas checkstatus");
		// checkstatus pays the truncated running count, while the popup shows the full float.
		Assert.Equal ((int)Front.mytime, Play.Coins);
		Assert.True (Play.Popup ("+" + Front.mytime + " Coins"));
	}

	[Fact]
	public void FastLongWheelieRoughensTheGroundByTheTopStep () {
		Play.Load ();
		Play.Do ("wait 1.1\ngasbutton painaa\neturengas leanback");
		Assert.True (Play.Until (() => Front.mytime > 40f, 5f));
		Play.Get<Rigidbody2D> ("mopo").velocity = new Vector2 (20f, 0f);
		Front.mytime = 18001f;
		Play.Do ("wait 0.1");
		var ground = Play.Get<InfiniteTerrain> ("Bottom");
		// At speed 20 with a count of 18001, the ground settles at variance 4 and maximum height 7
		// within 0.1 s.
		Assert.Equal (4f, ground.heightVariance);
		Assert.Equal (7f, ground.maxHeight);
	}
}
