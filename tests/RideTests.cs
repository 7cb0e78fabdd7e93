// Ride setup, throttle, clutch and drive, burns, the brake and expert mode.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RideTests {
	/// <summary>
	/// The component is looked up afresh on each use, so after every Play.Load it belongs to the
	/// newly built scene rather than the old one.
	/// </summary>
	static TouchButtonTalk Talk { get { return Play.Get<TouchButtonTalk> ("gasbutton"); } }

	[Fact]
	public void LoadingSpawnsTheSavedBikeOnTheSavedTrack () {
		// Saved values pick bike 3 on track 7 with motor and suspension at level 2. The test
		// expects a speed limit of 13.6, a rev limit of 170 and four springs at 2, 4, 4, 4 on the
		// bike.
		Play.Load (("mopo", 3), ("maa", 7), ("mopo3motor", 2), ("mopo3suspension", 2));
		Play.Do ("wait 1.1");
		Assert.Equal (0f, Play.Find ("mopo").transform.position.x);
		Assert.Equal (0f, Play.Find ("mopo").transform.position.y);
		var holder = Play.Find ("backterrainholder").transform;
		Assert.False (holder.GetChild (2).gameObject.activeSelf);
		Assert.True (holder.GetChild (0).gameObject.activeSelf);
		Assert.NotNull (Play.Get<SpriteRenderer> ("backgroundimage").sprite);
		Assert.Null (Play.Find ("boostmittari"));
		Assert.Equal (13.6f, Talk.speedlimit, 3);
		Assert.Equal (170f, Talk.mytimelimit);
		Assert.Equal (1, Talk.ready);
		Assert.Equal ("Bottom2", Talk.bottom.name);
		Assert.Equal (1, Talk.ofroad);
		Assert.Equal (new[] { 2f, 4f, 4f, 4f }, Play.Find ("mopo").GetComponents<SpringJoint2D> ().Select (j => j.frequency));
	}

	[Fact]
	public void TrackZeroSwapsTheGroundAndGaugesFollowTheBike () {
		// No track key is saved, so the default track applies. Child 4 of the terrain holder
		// becomes the object named Bottom, and Bottom333 at child 2 stays off.
		Play.Load (("mopo", 7));
		Play.Do ("wait 0.1");
		var holder = Play.Find ("backterrainholder").transform;
		Assert.Equal ("Bottom333", holder.GetChild (2).gameObject.name);
		Assert.False (holder.GetChild (2).gameObject.activeSelf);
		Assert.Same (holder.GetChild (4).gameObject, Play.Find ("Bottom"));
		Assert.NotNull (Play.Find ("boostmittari"));
		Assert.Null (Play.Get<Image> ("mittari").sprite);
		// A second Load rebuilds the scene for bike 2, whose gauge is expected to use the slow
		// dial sprite; bike 7 above had none.
		Play.Load (("mopo", 2));
		Play.Do ("wait 0.1");
		Assert.Equal ("mittarihidas", Play.Get<Image> ("mittari").sprite.name);
	}

	[Fact]
	public void ThrottleRevsShiftsPushesAndSpitsFlameOnRelease () {
		Play.Load (("mopo", 1));
		// Throttle is held from 1.1 s. After 2.4 s the revs should sit in the second stage between
		// 101 and 139, with the engine sound in gear 6.
		Play.Do ("wait 1.1\ngasbutton painaa\nwait 2.4");
		Assert.InRange (Talk.mytime2, 101f, 139f);
		Assert.Equal (2, Talk.vaihe);
		Assert.Equal (6, Play.Get<sound2> ("sound2").gear);
		// Pitch follows gear * 0.25 + revs * 0.04. For example, gear 6 at 120 revs gives 1.5 + 4.8
		// = 6.3.
		Assert.Equal (6 * 0.25f + Talk.mytime2 * 0.04f, Play.Get<AudioSource> ("sound2").pitch, 3);
		Assert.NotEqual (0f, Play.Find ("needle").transform.localEulerAngles.z);
		Play.Do ("wait 1.5");
		// After 1.5 s more, the revs are held one above the limit and the bike is moving, while
		// the exhaust particles are not yet playing.
		Assert.Equal (Talk.mytimelimit + 1f, Talk.mytime2);
		Assert.True (Play.Get<Rigidbody2D> ("mopo").velocity.x > 1.4f);
		Assert.False (Play.Find ("putki").transform.GetChild (0).GetComponent<ParticleSystem> ().isPlaying);
		// Releasing the gas starts the flame particles and the fire one-shot. One second later the
		// revs are expected to be 50 below the limit.
		Play.Do ("gasbutton ReleaseGas");
		Assert.True (Play.Find ("tuli").transform.GetChild (0).GetComponent<ParticleSystem> ().isPlaying);
		Assert.Equal ("fire", Play.Get<AudioSource> ("sound5").lastOneShot.name);
		Play.Do ("wait 1");
		Assert.Equal (Talk.mytimelimit - 50f, Talk.mytime2);
	}

	[Fact]
	public void ClutchInRevsStopTenBelowTheLimitAndFallAtTheBikesRate () {
		Play.Load (("mopo", 1));
		// With the clutch in, the revs are expected to stop at 165, ten below the limit, with no
		// forward speed. After release they lose 30 in 0.2 s, down to 135.
		Play.Do ("wait 1.1\ngasbutton PressClutch\ngasbutton painaa\nwait 1");
		Assert.Equal (165f, Talk.mytime2);
		Assert.Equal (0f, Play.Get<Rigidbody2D> ("mopo").velocity.x);
		Play.Do ("gasbutton ReleaseGas\nwait 0.2");
		Assert.Equal (135f, Talk.mytime2);
		Assert.Equal (10, Play.Get<sound2> ("sound2").gear);
	}

	[Fact]
	public void GasOffOnTheThreeGearBikesShowsSecondGearBetweenFiftyAndAHundred () {
		Play.Load (("mopo", 2));
		Play.Do ("wait 1.1\ngasbutton painaa");
		// Until runs frames only until revs pass 75, so the release happens partway up the range.
		Assert.True (Play.Until (() => Talk.mytime2 > 75f, 10f));
		Play.Do ("gasbutton ReleaseGas\nwait 0.1");
		Assert.InRange (Talk.mytime2, 51f, 99f);
		Assert.Equal (2, Talk.vaihe);
		Assert.Equal (6, Play.Get<sound2> ("sound2").gear);
	}

	[Fact]
	public void EngineSoundTakesTheRpmUpgradeAndTurboBikesWhistle () {
		// On turbo bike 7 with rpm level 2, a second source whistles. Its pitch is expected to be
		// 0.5 + revs * 0.01, e.g. 1.7 at 120 revs.
		Play.Load (("mopo", 7), ("mopo7rpm", 2));
		Play.Do ("wait 1.1");
		Assert.Equal (2f, Play.Get<sound2> ("sound2").kierrosuppi);
		Assert.True (Play.Get<AudioSource> ("sound4").isPlaying);
		Play.Do ("gasbutton painaa\nwait 0.5");
		Assert.Equal (0.5f + Talk.mytime2 * 0.01f, Play.Get<AudioSource> ("sound4").pitch, 3);
	}

	[Fact]
	public void StandingBurnoutTimesTheBurnAndBanksItOnRelease () {
		Play.Load (("coins", 100));
		// A 2 s burn is expected to count 100 steps, 50 per second. The burn meter rises to 20 and
		// the trails appear.
		Play.Do ("wait 1.1\ngasbutton eitoimi\ngasbutton painaa\nwait 2");
		float steps = Talk.mytimepoltto;
		Assert.Equal (100f, steps);
		Assert.Equal ("Burn : 2 S.", Play.Text ("currentburn"));
		Assert.Equal (20f, Play.Find ("polttometer").transform.localPosition.y);
		Assert.NotNull (Play.Find ("trails"));
		Assert.True (Play.Get<AudioSource> ("sound3").isPlaying);
		Play.Do ("gasbutton ReleaseGas");
		// Banking the 100-step burn adds 25 coins to the saved 100. It also sets the burn record
		// and the leaderboard score.
		Assert.Equal (125, Play.Coins);
		Assert.Equal (100f, PlayerPrefs.GetFloat ("myrecordburn"));
		Assert.Equal ("Burn record: 2 S.", Play.Text ("burn record"));
		Assert.Equal (100L, Social.scores[GPGSIds.leaderboard_rubber_burning_with_brake]);
		Assert.Null (Play.Find ("trails"));
		Assert.False (Play.Get<AudioSource> ("sound3").isPlaying);
	}

	[Fact]
	public void TiltingPastSeventyDropsTheRiderAndBanksTheBurn () {
		Play.Load ();
		// Full tilt during the burn is expected to crash the rider before the 2 s pass. That banks
		// a partial burn between 31 and 99 steps, which still pays some coins.
		Play.Do ("wait 1.1\ngasbutton eitoimi\ntilt 1\ngasbutton painaa\nwait 2");
		Assert.Equal (0, Play.Get<sound2> ("sound2").isWorking);
		Assert.Equal ("CrashClip", Play.Get<AudioSource> ("sound2").lastOneShot.name);
		Assert.InRange (PlayerPrefs.GetFloat ("myrecordburn"), 31f, 99f);
		Assert.True (Play.Coins > 0);
	}

	[Fact]
	public void BurnsBankOnClutchAndAfterTwentyStepsOfDriveButNotWhenShort () {
		Play.Load ();
		// A 0.6 s burn is expected to be too short to pay or record. A following 1 s burn of 50
		// steps, ended by the clutch, pays 13 coins.
		Play.Do ("wait 1.1\ngasbutton eitoimi\ngasbutton painaa\nwait 0.6\ngasbutton ReleaseGas");
		Assert.Equal (0, Play.Coins);
		Assert.False (PlayerPrefs.HasKey ("myrecordburn"));
		Play.Do ("gasbutton painaa\nwait 1\ngasbutton PressClutch");
		Assert.Equal (50f, PlayerPrefs.GetFloat ("myrecordburn"));
		Assert.Equal (13, Play.Coins);
		// The last burn runs 1.2 s and then drives for 0.5 s. It is expected to be recorded as 60
		// steps and then cleared along with its text.
		Play.Do ("gasbutton ReleaseClutch\ngasbutton ReleaseGas\ngasbutton painaa\nwait 1.2\ngasbutton Engage\nwait 0.5");
		Assert.Equal (60f, PlayerPrefs.GetFloat ("myrecordburn"));
		Assert.Equal (0f, Talk.mytimepoltto);
		Assert.Equal ("", Play.Text ("currentburn"));
	}

	[Fact]
	public void LaunchBurnPaysFiftyOntoTheSavedTotal () {
		Play.Load (("coins", 1000));
		// The trigger with Bottom is expected to add 200 to the saved 1000. The clutch launch then
		// adds 50 more, shown both in the total and in a popup.
		Play.Do ("wait 1.1\ntaillight OnTriggerEnter2D Bottom");
		Assert.Equal (1200, Play.Coins);
		Play.Do ("gasbutton PressClutch\ngasbutton painaa\ngasbutton ReleaseClutch");
		Assert.Equal (1250, Play.Coins);
		Assert.Equal ("1250", Play.Text ("coins"));
		Assert.Equal (1, Talk.polttaa);
		Assert.NotNull (Play.Find ("trails"));
		Assert.True (Play.Popup ("+50 Clutch bomb!"));
	}

	[Fact]
	public void BrakeHoldsTheRearWheelWhileDown () {
		Play.Load ();
		// Holding the brake puts a 2000-torque motor on the rear hinge with limits off. Releasing
		// it clears the press flag.
		Play.Do ("wait 1.1\nbreakbutton painaa\nwait 0.04");
		var hinge = Play.Get<HingeJoint2D> ("takarengas");
		Assert.True (hinge.useMotor);
		Assert.False (hinge.useLimits);
		Assert.Equal (2000f, hinge.motor.maxMotorTorque);
		Play.Do ("breakbutton ylhaalla");
		Assert.Equal (0, Play.Get<breakbutton> ("takarengas").pressnow);
	}

	[Fact]
	public void ExpertToggleSavesReloadsAndGivesManualGears () {
		Play.Load (("mopo", 1));
		Play.Do ("wait 0.1");
		Assert.Null (Play.Find ("gearbutton"));
		// The toggle saves expert mode, and the gear button is expected to appear 0.04 s later.
		Play.Do ("Toggle click\nwait 0.04");
		Assert.Equal (1, PlayerPrefs.GetInt ("expertmode"));
		Assert.True (Play.Get<Toggle> ("Toggle").isOn);
		var gear = Play.Get<Button> ("gearbutton");
		Play.Do ("wait 1.1\ngasbutton painaa");
		Assert.True (Play.Until (() => gear.interactable, 10f));
		Assert.Equal ("lighton", Play.Get<Image> ("redlight1").sprite.name);
		float revs = Talk.mytime2;
		// A manual upshift is expected to move to gear 2, drop the revs by 30 and disable the
		// button. A frame later the speed limit is 3 below the original.
		Play.Do ("gearbutton expertgearup");
		Assert.Equal (2, Talk.realvaihe);
		Assert.Equal (revs - 30f, Talk.mytime2);
		Assert.False (gear.interactable);
		Play.Do ("wait 0.02");
		Assert.Equal (Talk.originalspeedlimit - 3f, Talk.speedlimit);
		Assert.Equal ("2", Play.Text ("gear"));
	}

	[Fact]
	public void ExpertGearsStopAtFourOnBike19AndBike0HasNoGearButton () {
		Play.Load (("mopo", 19), ("expertmode", 1));
		var gear = Play.Get<Button> ("gearbutton");
		Play.Do ("wait 1.1\ngasbutton painaa");
		// Three upshifts take bike 19 to its top gear of 4. After that, the button stays off even
		// close to the rev limit.
		for (int shift = 1; shift < 4; shift++) {
			Assert.True (Play.Until (() => gear.interactable, 20f));
			Play.Do ("gearbutton expertgearup");
		}
		Assert.Equal (4, Talk.realvaihe);
		Assert.True (Play.Until (() => Talk.mytime2 > Talk.mytimelimit - 40f, 20f));
		Assert.False (gear.interactable);
		Play.Load (("mopo", 0), ("expertmode", 1));
		Play.Do ("wait 0.1");
		Assert.Null (Play.Find ("gearbutton"));
		Play.Load (("mopo", 2), ("expertmode", 1));
		// With the gear button destroyed on expert bike 2, the revs are still expected to fall
		// below 30 after the gas is released.
		Object.Destroy (Play.Find ("gearbutton"));
		Play.Do ("wait 1.1\ngasbutton painaa\nwait 1\ngasbutton ReleaseGas\nwait 2");
		Assert.True (Talk.mytime2 < 30f);
	}
}
