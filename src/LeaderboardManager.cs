/*
 * Keeps a set of leaderboard identifier strings and signs the player in to the platform social
 * service through Unity's Social API. Start gives every identifier field a fixed string and then
 * begins authentication. On success the callback stores the user's name joined with their id in
 * email. kirjaaennenostoo runs the same sign-in and, only when it succeeds, also moves the object
 * named shopmenu to a fixed local position.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms.Impl;
public class LeaderboardManager : MonoBehaviour {

				/// <summary>
				/// These fields are public, so they appear in the Inspector, but Start replaces
				/// each of them with a hard-coded identifier, so Inspector values are lost when
				/// Start runs.
				/// </summary>
				public string leaderboardwheelie;
				public string leaderboardendo;
				public string leaderboardexpert;
				public string leaderboardburn;
				public string leaderboardtaillight;
				public string leaderboardtotal;
				public string leaderboardlicencetime;
				/// <summary>
				/// There is one identifier for each numbered variant, and the numbering has gaps:
				/// there is no 13 to 17, 20, 21 or 23. Start gives each field a string ending in
				/// the same number as the field.
				/// </summary>
				public string leaderboardwheeliemopo0;
				public string leaderboardwheeliemopo1;
				public string leaderboardwheeliemopo2;
				public string leaderboardwheeliemopo3;
				public string leaderboardwheeliemopo4;
				public string leaderboardwheeliemopo5;
				public string leaderboardwheeliemopo6;
				public string leaderboardwheeliemopo7;
				public string leaderboardwheeliemopo8;
				public string leaderboardwheeliemopo9;
				public string leaderboardwheeliemopo10;
				public string leaderboardwheeliemopo11;
				public string leaderboardwheeliemopo12;
				public string leaderboardwheeliemopo18;
				public string leaderboardwheeliemopo19;
                public string leaderboardwheeliemopo22;
        public string leaderboardwheeliemopo24;
        public string leaderboardwheeliemopo25;
        public string leaderboardwheeliemopo26;
        public string leaderboardwheeliemopo27;
        public string leaderboardwheeliemopo28;
        public string leaderboardwheeliemopo29;

				public float enkka;

				public int enkka2;
				public float enkka3;

				/// <summary>
				/// Once authentication succeeds, this holds the signed-in user's name followed by
				/// their id. Until then it keeps its initial value.
				/// </summary>
				public string email="ggg";

				// Use this for initialization

				void Start () {
                // These assignments run before authentication starts, so the identifiers are
                // already set by the time the callback fires.
                leaderboardwheelie = "longestwheelie1";
								leaderboardendo = "endo33";
								leaderboardburn = "burn33";
								leaderboardtaillight = "tail33";
								leaderboardtotal = "totalwheelies1";
								leaderboardexpert = "expertmoderecord";
								leaderboardlicencetime = "licencetime";
								leaderboardwheeliemopo0 = "longestwheeliemopo0";
								leaderboardwheeliemopo1 = "longestwheeliemopo1";
								leaderboardwheeliemopo2 = "longestwheeliemopo2";
								leaderboardwheeliemopo3 = "longestwheeliemopo3";
								leaderboardwheeliemopo4 = "longestwheeliemopo4";
								leaderboardwheeliemopo5 = "longestwheeliemopo5";
								leaderboardwheeliemopo6 = "longestwheeliemopo6";
								leaderboardwheeliemopo7 = "longestwheeliemopo7";
								leaderboardwheeliemopo8 = "longestwheeliemopo8";
								leaderboardwheeliemopo9 = "longestwheeliemopo9";
								leaderboardwheeliemopo10 = "longestwheeliemopo10";
								leaderboardwheeliemopo11 = "longestwheeliemopo11";
								leaderboardwheeliemopo12 = "longestwheeliemopo12";
								leaderboardwheeliemopo18 = "longestwheeliemopo18";
								leaderboardwheeliemopo19 = "longestwheeliemopo19";
								leaderboardwheeliemopo22 = "longestwheeliemopo22";
								leaderboardwheeliemopo24 = "longestwheeliemopo24";
								leaderboardwheeliemopo25 = "longestwheeliemopo25";
                leaderboardwheeliemopo26 = "longestwheeliemopo26";
                leaderboardwheeliemopo27 = "longestwheeliemopo27";
                leaderboardwheeliemopo28 = "longestwheeliemopo28";
                leaderboardwheeliemopo29 = "longestwheeliemopo29";

				// Authenticate returns at once and the lambda runs later with the result, so code
				// after this call cannot rely on email being set yet.
				Social.localUser.Authenticate((bool success) => {
		if (success) {
						Debug.Log ("Authentication successful"+Social.localUser.userName+Social.localUser.id);
						// The name and id are joined with no separator: for example, the name
						// "Rider" and the id "42" give "Rider42". If sign-in fails, email is left
						// unchanged.
						email= Social.localUser.userName+Social.localUser.id;
				} else {
						Debug.Log ("Authentication failed");
				}


		});
		}

/// <summary>
/// Signs in again and, only on success, updates email and then repositions the shop menu. If
/// sign-in fails, the menu is not moved.
/// </summary>
public void kirjaaennenostoo(){
Social.localUser.Authenticate((bool success) => {
if (success) {
				Debug.Log ("Authentication successful"+Social.localUser.userName+Social.localUser.id);
				email= Social.localUser.userName+Social.localUser.id;
// The object is looked up by name each time the callback runs. GameObject.Find matches only active
// objects, so an inactive or renamed shopmenu gives null here. Setting localPosition puts the
// object at (0, -20, 0) relative to its parent.
GameObject.Find ("shopmenu").GetComponent<Transform> ().localPosition=new Vector3(0,-20,0);

		} else {
				Debug.Log ("Authentication failed");
		}


});
}
				public void AuthenticateToGameCenter(){
				}
				public void addscoretolongestwheelie(){
				}

				public void addscoretoexpert(){
				}



				public void addscoretolicencetime(){
				}
				public void addscoretolongestwheeliemopo0(){
				}
				public void addscoretolongestwheeliemopo1(){
				}
				public void addscoretolongestwheeliemopo2(){
				}
				public void addscoretolongestwheeliemopo3(){
				}
				public void addscoretolongestwheeliemopo4(){
				}
				public void addscoretolongestwheeliemopo5(){
				}
				public void addscoretolongestwheeliemopo6(){
				}
				public void addscoretolongestwheeliemopo7(){
				}
				public void addscoretolongestwheeliemopo8(){
				}
				public void addscoretolongestwheeliemopo9(){
				}
				public void addscoretolongestwheeliemopo10(){
				}
				public void addscoretolongestwheeliemopo11(){
				}
				public void addscoretolongestwheeliemopo12(){
				}
				public void addscoretolongestwheeliemopo18(){
				}
				public void addscoretolongestwheeliemopo19(){
				}
				public void addscoretolongestwheeliemopo22(){
            }
            public void addscoretolongestwheeliemopo24()
            {
            }
        public void addscoretolongestwheeliemopo25()
        {
        }
        public void addscoretolongestwheeliemopo26()
        {
        }
        public void addscoretolongestwheeliemopo27()
        {
    }
    public void addscoretolongestwheeliemopo28()
    {
}
public void addscoretolongestwheeliemopo29()
{
}
public void addscoretolongestendo(){
				}
				public void addscoretolongestburn(){
				}
				public void addscoretolongesttail(){
				}
				public void totalwheelies(){
				}

				public void ShowLeaderboard(){
				}




		}
