// Traffic, the tail light, the licence plate, the passenger and the effects.
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests {
	[Fact]
	public void TrafficTrackSpawnsAheadAtPointEightSecondsOfWheelieAndThePoliceCarDropsTheRider () {
		Play.Load (("maa", 5));
		Play.Do ("wait 1.1\ngasbutton painaa\neturengas leanback");
		var front = Play.Get<eturengas> ("eturengas");
		// This is an exact comparison, so it needs mytime to hold 41 at some check.
		Assert.True (Play.Until (() => front.mytime == 41f, 5f));
		// Single fails if no object, or more than one, carries car or bikee.
		var traffic = Engine.scene.Single (g => g.GetComponent<car> () != null || g.GetComponent<bikee> () != null);
		float ahead = traffic.transform.position.x - Play.Find ("mopo").transform.position.x;
		Assert.InRange (ahead, 15.5f, 16.5f);
		Play.Do ("takarengas OnCollisionEnter2D policecar");
		// A rear-wheel hit from the police car sets isWorking to 0.
		Assert.Equal (0, Play.Get<sound2> ("sound2").isWorking);
	}

	[Fact]
	public void CarKeepsPaceSpeedsUpAfterAWheelieBesideItAndLeavesBeyondThirty () {
		Play.Load (("mopo", 9));
		Play.Do ("wait 1.1\ngasbutton painaa");
		Assert.True (Play.Until (() => Play.Get<Rigidbody2D> ("mopo").velocity.x > 10f, 10f));
		// Calls normalcar directly once the bike is above 10, instead of waiting for a spawn.
		Play.Get<bikespawn> ("bikespawn").normalcar ();
		Play.Do ("wait 0.1");
		var car = Play.Get<car> ("car");
		Assert.Equal (16f, car.maxspeed);
		Assert.InRange (car.startspeed, 7f, 9f);
		Assert.True (Play.Until (() => car.IsWheelie == 1, 10f));
		Play.Do ("wait 1");
		// Riding a wheelie beside the car lifts startspeed above 9.
		Assert.True (car.startspeed > 9f);
		// The car's velocity stays within 0.5 of its startspeed.
		Assert.InRange (car.GetComponent<Rigidbody2D> ().velocity.x, car.startspeed - 0.5f, car.startspeed + 0.5f);
		// The car must be gone within 60 s, and no object named car may remain.
		Assert.True (Play.Until (() => !car, 60f));
		Assert.Null (Play.Find ("car"));
	}

	[Fact]
	public void TailLightOnTheGroundPaysAndCounts () {
		Play.Load (("coins", 10));
		Play.Do ("wait 1.1\ntaillight OnTriggerEnter2D Bottom");
		// The tail light pays 200 on top of the preset 10, giving 210.
		Assert.Equal (210, Play.Coins);
		Assert.Equal ("210", Play.Text ("coins"));
		Assert.Equal (1, PlayerPrefs.GetInt ("taillight"));
		Assert.Equal (1L, Social.scores[GPGSIds.leaderboard_tail_lights_destroyed]);
		Assert.True (Play.Popup ("+200 Tail to ground!"));
		// The tail light moves under Bottom and is removed within 2.1 s.
		Assert.Equal ("Bottom", Play.Find ("taillight").transform.parent.gameObject.name);
		Play.Do ("wait 2.1");
		Assert.Null (Play.Find ("taillight"));
	}

	[Fact]
	public void LicencePlateScratchIsTimedAndKnockingItOffPays () {
		Play.Load ();
		Play.Do ("wait 1.1");
		Play.Do ("licenceplate OnTriggerStay2D Bottom\nwait 0.2");
		// "#.#" drops the leading zero, so 0.2 s shows as ".2".
		Assert.Equal ("Plate scratch : .2 S.", Play.Text ("licencetext"));
		Play.Do ("licenceplate OnTriggerExit2D Bottom");
		// The record counts 10 for 0.2 s. Times 0.02, that is the .2 shown.
		Assert.Equal (10f, PlayerPrefs.GetFloat ("myrecordlicenceplate"));
		Assert.Equal (10L, Social.scores[GPGSIds.leaderboard_licenceplate_scratch_time_record]);
		Assert.Equal ("", Play.Text ("licencetext"));
		Play.Do ("gasbutton painaa\neturengas leanback");
		// The plate only breaks once the front wheel is rising faster than 0.5.
		Assert.True (Play.Until (() => Play.Get<Rigidbody2D> ("eturengas").velocity.y > 0.5f, 5f));
		Play.Do ("licenceplate OnTriggerEnter2D Bottom");
		Assert.Equal (100, Play.Coins);
		Assert.Equal (1, PlayerPrefs.GetInt ("licenceplate"));
		Assert.Equal (1L, Social.scores[GPGSIds.leaderboard_licence_plates_destroyed]);
		Assert.True (Play.Popup ("+100 Plate destroyed!"));
		Assert.False (Play.Get<MeshRenderer> ("licenceplate").enabled);
		// The break spawns licencerikki(Clone) under the plate, hides the plate's mesh and moves
		// the plate under Bottom.
		Assert.Equal ("licenceplate", Play.Find ("licencerikki(Clone)").transform.parent.gameObject.name);
		Assert.Equal ("Bottom", Play.Find ("licenceplate").transform.parent.gameObject.name);
	}

	[Fact]
	public void FirstContactDropsThePassengerOff () {
		Play.Load ();
		Play.Do ("wait 1.1\nkatumies2 OnCollisionEnter2D Bottom");
		var springs = Play.Find ("mopo").GetComponents<SpringJoint2D> ();
		// Three springs remain, and none of them joins the passenger.
		Assert.Equal (3, springs.Length);
		Assert.DoesNotContain (springs, j => j.connectedBody.gameObject.name == "katumies2");
		Assert.Equal ("Bottom", Play.Find ("katumies2").transform.parent.gameObject.name);
		// Dropping the passenger leaves the rear wheel at mass 3 and plays the ennatys clip.
		Assert.Equal (3f, Play.Get<Rigidbody2D> ("takarengas").mass);
		Assert.Equal ("ennatys", Play.Get<AudioSource> ("sound1").lastOneShot.name);
		Play.Do ("wait 2.1");
		Assert.Null (Play.Find ("katumies2"));
	}

	[Fact]
	public void FlareBlinksAndCoinPopupsGoAfterFiftySteps () {
		Play.Load ();
		var flare = Play.Get<MeshRenderer> ("flare");
		Play.Do ("wait 0.44");
		// The flare toggles about every 0.42 s: on at 0.44, off at 0.86, on again at 1.28.
		Assert.True (flare.enabled);
		Play.Do ("wait 0.42");
		Assert.False (flare.enabled);
		Play.Do ("wait 0.42");
		Assert.True (flare.enabled);
		Play.Do ("wait 1\ntaillight OnTriggerEnter2D Bottom\nwait 1");
		Assert.True (Play.Popup ("+200 Tail to ground!"));
		Play.Do ("wait 0.04");
		// The popup is still shown 1 s after the trigger and gone by 1.04 s.
		Assert.False (Play.Popup ("+200 Tail to ground!"));
	}
}
