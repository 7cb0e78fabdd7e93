// Upgrades, the coin offer, the daily bonus, sign-in, analytics, the hint and the premium grant.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

public class ShopTests {
	/// <summary>
	/// Each tap runs through Play.Do, so an error in any single tap fails the test at once.
	/// </summary>
	static void Tap (string line, int times) {
		for (int n = 0; n < times; n++) Play.Do (line);
	}

	[Fact]
	public void UpgradesCostCoinsAndStepDownAndBackUpForFree () {
		Play.Load (("coins", 10000));
		// Motor level 2 costs 3200, taking coins from 10000 to 6800. Level 3 costs 3800, leaving
		// 3000, and the next price shown is 4400, so the ladder climbs by 600 a level.
		Play.Do ("wait 0.1\nmotorupgrade click");
		Assert.Equal (2, PlayerPrefs.GetInt ("mopo0motor"));
		Assert.Equal (2, PlayerPrefs.GetInt ("mopo0motorpaid"));
		Assert.Equal (6800, Play.Coins);
		Assert.Equal ("3800", Play.Text ("motorupgradeprice"));
		Play.Do ("motorupgrade click");
		Assert.Equal (3000, Play.Coins);
		Assert.Equal ("4400", Play.Text ("motorupgradeprice"));
		// Stepping down to a level already paid shows a price of 0. Going back up to the paid
		// level 3 costs nothing.
		Play.Do ("motorupgrademinus click");
		Assert.Equal (2, PlayerPrefs.GetInt ("mopo0motor"));
		Assert.Equal ("0", Play.Text ("motorupgradeprice"));
		Play.Do ("motorupgrade click");
		Assert.Equal (3, PlayerPrefs.GetInt ("mopo0motor"));
		Assert.Equal (3000, Play.Coins);
		Assert.Equal ("4400", Play.Text ("motorupgradeprice"));
		// Closing options is expected to apply motor level 3 to bike 0, giving a speed limit of
		// 7.9.
		Play.Do ("closeoptions click\nwait 0.04");
		Assert.Equal (7.9f, Play.Get<TouchButtonTalk> ("gasbutton").speedlimit, 3);
	}

	[Fact]
	public void PriceLadderEndsAtFiveAndNeedsTheCoins () {
		// Level 2 with level 3 already paid makes the first tap free. Taps two and three cost 4400
		// and 5000. The fourth tap, at level 5, shows MAX and charges nothing.
		Play.Load (("coins", 20000), ("mopo4rpm", 2), ("mopo4rpmpaid", 3), ("mopo", 4));
		Play.Do ("wait 0.1");
		Assert.Equal ("0", Play.Text ("rpmupgradeprice"));
		Assert.True (Play.Find ("rpmupgrademinus").activeSelf);
		Tap ("rpmupgrade click", 4);
		Assert.Equal (20000 - 4400 - 5000, Play.Coins);
		Assert.Equal ("MAX", Play.Text ("rpmupgradeprice"));
		Assert.Equal ("5 / 5", Play.Text ("rpmupgradelevel"));
		Assert.Equal (5, PlayerPrefs.GetInt ("mopo4rpm"));
		PlayerPrefs.SetInt ("coins", 3000);
		// Suspension level 2 costs 3200, more than the 3000 coins, so nothing is bought or saved.
		Play.Do ("suspensionupgrade click");
		Assert.False (PlayerPrefs.HasKey ("mopo4suspension"));
		Assert.Equal (3000, Play.Coins);
		Play.Load ();
		// After a fresh Load with nothing to change, closing options is expected to keep the same
		// bikespawn object rather than rebuild it.
		var bike = Play.Find ("bikespawn");
		Play.Do ("wait 0.1\ncloseoptions click\nwait 0.04");
		Assert.Same (bike, Play.Find ("bikespawn"));
	}

	[Fact]
	public void CoinOfferRefillsLivesForCoinsAndOpensTheShop () {
		Play.Load (("coins", 12000), ("howmany", 1));
		Play.Do ("wait 0.1\ncoinoffers openshop");
		Assert.Equal (-20f, Play.Find ("shopmenu").transform.localPosition.y);
		Assert.Equal (9990f, Play.Find ("coinoffers").transform.localPosition.y);
		// Refilling lives is expected to cost 10000, leaving 2000 coins and 5 lives. A second
		// attempt with only 2000 coins changes nothing.
		Play.Do ("coinoffers buygas\nwait 0.04");
		Assert.Equal (2000, Play.Coins);
		Assert.Equal (5, PlayerPrefs.GetInt ("howmany"));
		Assert.Equal (9990f, Play.Find ("shopmenu").transform.localPosition.y);
		PlayerPrefs.SetInt ("howmany", 1);
		Play.Do ("coinoffers buygas\ncoinoffers close");
		Assert.Equal (2000, Play.Coins);
		Assert.Equal (1, PlayerPrefs.GetInt ("howmany"));
	}

	/// <summary>Answers one web request on loopback with the given Date header.</summary>
	static Task Serve (string date) {
		// Port 0 lets the system pick a free port. Setting WWW_HOST sends the WWW stub's request
		// to this listener.
		var listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		Environment.SetEnvironmentVariable ("WWW_HOST", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		// The reply runs on another thread because the stub's WWW request blocks the frame until
		// it is answered.
		return Task.Run (() => {
			using (var client = listener.AcceptTcpClient ()) {
				var stream = client.GetStream ();
				var request = new StreamReader (stream);
				// Request headers are read until the blank line that ends them, or until null if
				// the stream closes.
				while (!string.IsNullOrEmpty (request.ReadLine ())) { }
				var reply = Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nDate: " + date + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
				stream.Write (reply, 0, reply.Length);
			}
			listener.Stop ();
		});
	}

	[Fact]
	public async Task DailyBonusTakesTheDayFromTheDateHeaderAndRewardsTheStreak () {
		// The saved day "05" and the served day 06 differ, so a streak starts at day 1. It pays
		// 5000 on top of the 100, sets 5 lives and saves the day as "6", without a leading zero.
		Play.Load (("lastday", "05"), ("coins", 100));
		var served = Serve ("Sun, 06 Nov 1994 08:49:37 GMT");
		Play.Do ("wait 0.1");
		await served.WaitAsync (TimeSpan.FromSeconds (5));
		Assert.Equal ("6", PlayerPrefs.GetString ("lastday"));
		Assert.Equal (1, PlayerPrefs.GetInt ("howmanyday"));
		Assert.Equal (5100, Play.Coins);
		Assert.Equal (5, PlayerPrefs.GetInt ("howmany"));
		Assert.Equal ("5", Play.Text ("lifetext"));
		Assert.Equal (Color.green, Play.Get<Image> ("dailyday1").color);
		Assert.Equal (-20f, Play.Find ("dailybonus").transform.localPosition.y);
		Assert.True (Play.Find ("dailybonus").transform.GetChild (0).gameObject.activeSelf);
		Assert.Null (Play.Find ("coinoffers"));
		Assert.Equal ("playday", Analytics.events.Last ().Key);
		Assert.Equal (1, Analytics.events.Last ().Value["dayis"]);
		// The saved day matches the served day, so no streak count is expected to be stored.
		Play.Load (("lastday", "6"));
		served = Serve ("Sun, 06 Nov 1994 08:49:37 GMT");
		Play.Do ("wait 0.1");
		await served.WaitAsync (TimeSpan.FromSeconds (5));
		Assert.False (PlayerPrefs.HasKey ("howmanyday"));
	}

	[Fact]
	public void DailyBonusFallsBackToTheClockAndWaitsForANewDay () {
		// Load points WWW_HOST at port 1, where the request is expected to fail, so the day is
		// expected to come from the local clock.
		Play.Load ();
		Play.Do ("wait 0.1");
		Assert.Equal (DateTime.Now.Day.ToString (), PlayerPrefs.GetString ("lastday"));
		Assert.False (PlayerPrefs.HasKey ("howmanyday"));
		Play.Do ("load\nwait 0.1");
		Assert.Equal (0, Play.Coins);
		// "x" matches no day number, so the next load counts as a new day and pays 5000.
		PlayerPrefs.SetString ("lastday", "x");
		Play.Do ("load\nwait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("howmanyday"));
		Assert.Equal (5000, Play.Coins);
	}

	[Fact]
	public void StreakDaysGiveOffersBonusBikesAndThirtyThousandAfterFourteen () {
		// A saved streak of 2 is expected to pay 20000. It also opens the coin offer and switches
		// the store to double coins.
		Play.Load (("lastday", "x"), ("howmanyday", 2));
		Play.Do ("wait 0.1");
		Assert.Equal (20000, Play.Coins);
		Assert.Equal (-20f, Play.Find ("coinoffers").transform.localPosition.y);
		Assert.Equal (1, Play.Get<Soomla.Store.Example.Store> ("store").doublecoinsis);
		Assert.Equal ("400 000 coins\n 1.99€", Play.Text ("buytext1"));
		Play.Load (("lastday", "x"), ("howmanyday", 4));
		Play.Do ("wait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("bonusbike1"));
		Assert.Equal (0, Play.Coins);
		// A streak of 20, past fourteen, is expected to pay 30000, mark day 15 green and grant
		// bonus bike 3.
		Play.Load (("lastday", "x"), ("howmanyday", 20));
		Play.Do ("wait 0.1");
		Assert.Equal (30000, Play.Coins);
		Assert.Equal (Color.green, Play.Get<Image> ("dailyday15").color);
		Assert.Equal (1, PlayerPrefs.GetInt ("bonusbike3"));
	}

	[Fact]
	public void SignInAtStartAndBeforeTheShopOpens () {
		Play.Load ();
		Play.Do ("wait 0.1");
		// The expected email joins the stub user's name "Rider" and id "1".
		Assert.Equal ("Rider1", Play.Get<LeaderboardManager> ("LeaderboardManager").email);
		Play.Do ("LeaderboardManager kirjaaennenostoo");
		Assert.Equal (-20f, Play.Find ("shopmenu").transform.localPosition.y);
	}

	[Fact]
	public void RefusedSignInKeepsTheEmailAndTheShopClosed () {
		Play.Load ();
		// Refusal is set before the first frame runs, so the sign-in at start fails and "ggg"
		// stays as the email.
		Social.localUser.refuse = true;
		Play.Do ("wait 0.1\nLeaderboardManager kirjaaennenostoo");
		Assert.Equal ("ggg", Play.Get<LeaderboardManager> ("LeaderboardManager").email);
		Assert.Equal (9990f, Play.Find ("shopmenu").transform.localPosition.y);
	}

	[Fact]
	public void EachTrackerHandlerSendsItsEvent () {
		var handlers = new[] { "rankinglistaan", "rahaosto1", "rahaosto2", "rahaosto3ads", "bikesiin", "tracks", "invitee",
			"faceleaderiin", "experttiin", "sharee", "doublecoins", "restart", "playday" };
		Play.Load (("coins", 77), ("mopo", 5), ("maa", 2));
		Play.Do ("wait 0.1");
		Analytics.events.Clear ();
		foreach (var handler in handlers) Play.Do ("eventtracker " + handler);
		// Events must arrive in the order the handlers ran. Index 4 is bikesiin, carrying coins
		// and bike, and index 5 is tracks, carrying the track.
		Assert.Equal (handlers, Analytics.events.Select (e => e.Key));
		var bike = Analytics.events[4].Value;
		Assert.Equal (77, bike["coinssei"]);
		Assert.Equal (5, bike["bike"]);
		Assert.Equal (2, Analytics.events[5].Value["track"]);
	}

	[Fact]
	public void HintHidesForGood () {
		Play.Load ();
		Play.Do ("wait 0.1\nhint clickme");
		Assert.Equal (1, PlayerPrefs.GetInt ("showed"));
		// The hint moves to x 9999 and stays there after a reload, because the saved flag is set.
		Assert.Equal (9999f, Play.Find ("hint").transform.position.x);
		Play.Do ("load\nwait 0.1");
		Assert.Equal (9999f, Play.Find ("hint").transform.position.x);
	}

	[Fact]
	public void PremiumGrantComesOnlyFromThePurchase () {
		Play.Load (("coins", 5));
		// The typed command leaves coins and the premium flag unchanged. Calling the method
		// directly sets 4000000 coins and the flag.
		Play.Do ("wait 0.1\nbikespawn givemoney");
		Assert.Equal (5, Play.Coins);
		Assert.False (PlayerPrefs.HasKey ("ispremium"));
		Play.Get<bikespawn> ("bikespawn").givemoney ();
		Assert.Equal (4000000, Play.Coins);
		Assert.Equal (1, PlayerPrefs.GetInt ("ispremium"));
	}
}
