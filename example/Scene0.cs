// Builds the game's one scene, as the engine would load it: every object that the scripts find
// by name or take through inspector fields, with their components and inspector values, and the
// prefabs. Art and sound are blank placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene0 {
	public const int GroundLayer = 8;
	static Transform canvas;

	/// <summary>
	/// Registered by Program as the loader for every level, and run again on each reload; objects
	/// go into the scene in the order made, which is the order Look and Show list them in, and
	/// fields are wired to objects built earlier in this method.
	/// </summary>
	public static void Build () {
		var camera = new GameObject ("Main Camera");
		camera.AddComponent<GyroSensor> ();
		// The blur starts off; blurria turns it on and blurripois off again.
		camera.AddComponent<MotionBlur> ().enabled = false;
		// Must be set before any Ui call, since Ui parents every UI object under it.
		canvas = new GameObject ("Canvas").transform;

		foreach (var name in new[] { "wheelie record", "powerwheelie record", "endo record", "total wheelie", "burn record",
			"current wheelie", "current endo", "landingtext", "policetext", "licencetext", "buytext1", "buytext2", "buytext4",
			"coins", "lifetext" })
			Ui<Text> (name);
		// The speed readout is the only label given a starting text here.
		Ui<Text> ("nopeusmittari").text = "0";
		foreach (var name in new[] { "clutchbutton", "breakbutton", "breakbutton2", "leanback", "leanforward" }) Ui<Image> (name);
		var gauge = Ui<Image> ("mittari");
		var needle = Ui<Image> ("needle").gameObject;
		var boost = Ui<Image> ("boostmittari").gameObject;
		Part ("boostneedle", boost);
		var meter = Ui<Image> ("polttometer").gameObject;
		meter.transform.localPosition = new Vector3 (0f, 9990f, 0f);
		Part ("polttoneedle", meter);
		var lighton = new Sprite { name = "lighton" };
		var lightoff = new Sprite { name = "lightoff" };
		// Made in this order so lights[0] to lights[2] are redlight1 to redlight3 when wired to
		// the gas button below, each starting on the lightoff sprite.
		var lights = new[] { "redlight1", "redlight2", "redlight3" }.Select (n => Ui<Image> (n)).ToArray ();
		foreach (var light in lights) light.sprite = lightoff;
		// Not interactable, so Commands drops a typed tap on it before its wiring to gasbutton is
		// looked up.
		Ui<Button> ("gearbutton").interactable = false;
		// Fifteen images, dailyday1 through dailyday15.
		for (int day = 1; day <= 15; day++) Ui<Image> ("dailyday" + day);

		// Index i holds the object named "sound" + (i + 1); sounds[0] and sounds[2] get the effect
		// player, sounds[1] the engine sound, sounds[3] the turbo and sounds[4] sound5, all on
		// their own AudioSource.
		var sounds = new[] { "sound1", "sound2", "sound3", "sound4", "sound5" }.Select (n => new GameObject (n)).ToArray ();
		foreach (var s in sounds) s.AddComponent<AudioSource> ();
		foreach (var s in new[] { sounds[0], sounds[2] }) Clips (s.AddComponent<sound1> ());

		// The object that katumies finds by name and that Commands sends gearbutton taps to.
		var gas = Ui<Image> ("gasbutton").gameObject;
		var talk = gas.AddComponent<TouchButtonTalk> ();
		talk.helptext = Ui<Text> ("helptext").gameObject;
		talk.helptext.GetComponent<Text> ().text = "Hold the gas with drive off for a burnout";
		talk.currentburn = Ui<Text> ("currentburn").gameObject;
		talk.vaihenaytto = Ui<Text> ("gear").gameObject;
		talk.needle = needle;
		talk.polttometer = meter;
		talk.sounds1 = sounds[0];
		talk.sounds2 = sounds[1];
		talk.sounds3 = sounds[2];
		talk.sounds5 = sounds[4];
		talk.cameraa = camera;
		talk.redlight1 = lights[0].gameObject;
		talk.redlight2 = lights[1].gameObject;
		talk.redlight3 = lights[2].gameObject;
		talk.lighton = lighton;
		talk.lightoff = lightoff;
		// Prefabs, so Find never returns them and the frame loop never runs them.
		talk.trails = Engine.Prefab ("trails");
		talk.trails2 = Engine.Prefab ("trails2");

		var engine = sounds[1].AddComponent<sound2> ();
		engine.kaasupolin = gas;
		Clips (engine);
		// The turbo gets no Clips call, so any clip fields it has stay unset.
		sounds[3].AddComponent<turbosound> ().kaasupolin = gas;
		Clips (sounds[4].AddComponent<sound5> ());

		// Starts non-interactable, so typed taps on it do nothing until something enables it.
		var stunt = Ui<Button> ("stuntbutton");
		stunt.interactable = false;
		stunt.gameObject.AddComponent<stuntbutton> ();
		Ui<Toggle> ("Toggle").gameObject.AddComponent<expertmodee> ();
		Ui<Button> ("closeoptions").gameObject.AddComponent<showoptions> ();
		// Kinds are 0 for motor, 2 for suspension and 1 for rpm.
		Upgrade ("motorupgrade", 0);
		Upgrade ("suspensionupgrade", 2);
		Upgrade ("rpmupgrade", 1);
		Ui<Image> ("coinoffers").gameObject.AddComponent<coinoffer> ().transform.localPosition = new Vector3 (9990f, 9990f, 0f);
		Ui<Image> ("shopmenu").transform.localPosition = new Vector3 (9990f, 9990f, 0f);
		var daily = Ui<Image> ("dailybonus").gameObject;
		daily.transform.localPosition = new Vector3 (9990f, 9990f, 0f);
		// The panel is made inactive before dailybonus is added to its parent.
		Part ("dailybonuspanel", daily).SetActive (false);
		daily.AddComponent<dailybonus> ();
		Ui<Image> ("hint").gameObject.AddComponent<move> ();

		new GameObject ("flare").AddComponent<MeshRenderer> ().gameObject.AddComponent<flarekoodi> ();
		new GameObject ("restart").AddComponent<restart> ();
		new GameObject ("eventtracker").AddComponent<eventtracker> ();
		new GameObject ("LeaderboardManager").AddComponent<LeaderboardManager> ();
		new GameObject ("rankingbutton").AddComponent<ranking> ();
		new GameObject ("store").AddComponent<Soomla.Store.Example.Store> ();
		// The box collider lets a typed contact name the police car as the other object, since
		// Contact refuses one without a collider.
		new GameObject ("policecar").AddComponent<BoxCollider2D> ().gameObject.AddComponent<policecar> ().transform.position = new Vector3 (-1000f, 0f, 0f);
		new GameObject ("backgroundimage").AddComponent<SpriteRenderer> ();
		new GameObject ("spawnplace").transform.position = new Vector3 (0f, 0.5f, 0f);

		// Of the five backdrop parts only Bottom is left active; Bottomflat gets ground but is
		// switched off.
		var holder = new GameObject ("backterrainholder");
		Part ("mountains", holder).SetActive (false);
		Part ("city", holder).SetActive (false);
		Ground (Part ("Bottom", holder), 0f);
		Part ("flatback", holder).SetActive (false);
		var flat = Part ("Bottomflat", holder);
		Ground (flat, 0f);
		flat.SetActive (false);

		var spawn = new GameObject ("bikespawn").AddComponent<bikespawn> ();
		var bike = Bike ();
		// Every public GameObject field of bikespawn whose name starts with mopo gets this one
		// bike prefab, so any bike number yields the same bike.
		foreach (var field in typeof (bikespawn).GetFields ().Where (f => f.Name.StartsWith ("mopo") && f.FieldType == typeof (GameObject)))
			field.SetValue (spawn, bike);
		spawn.bikee = Traffic ("bikee");
		spawn.bikee2 = Traffic ("bikee2");
		spawn.bikee3 = Traffic ("bikee3");
		spawn.car = Car ();
		spawn.ofroad1 = OffRoad ("ofroad1");
		spawn.ofroad2 = OffRoad ("ofroad2");
		spawn.ofroad3 = OffRoad ("ofroad3");
		spawn.licencerikki = Engine.Prefab ("licencerikki");
		spawn.coinprefab = Engine.Prefab ("coinpopup");
		// The coin popup prefab carries both a Text and the coinprefab script.
		spawn.coinprefab.AddComponent<Text> ();
		spawn.coinprefab.AddComponent<coinprefab> ();
		spawn.SkyBackground1 = new Sprite { name = "SkyBackground1" };
		spawn.SkyBackground2 = new Sprite { name = "SkyBackground2" };
		spawn.SkyBackground3 = new Sprite { name = "SkyBackground3" };
		spawn.mittarihidas = new Sprite { name = "mittarihidas" };
		spawn.hidasmittariobjekti = gauge.gameObject;
	}

	/// <summary>Gives every sound field a blank clip named after the field.</summary>
	static void Clips (Component player) {
		// Only public fields typed AudioClip are filled; a field kumenpoltto gets a clip named
		// "kumenpoltto".
		foreach (var field in player.GetType ().GetFields ().Where (f => f.FieldType == typeof (AudioClip)))
			field.SetValue (player, new AudioClip { name = field.Name });
	}

	/// <summary>
	/// Setting the parent with false keeps the object's local placement, so it sits at the canvas
	/// origin until moved.
	/// </summary>
	static T Ui<T> (string name) where T : Component, new () {
		var g = new GameObject (name);
		g.transform.SetParent (canvas, false);
		return g.AddComponent<T> ();
	}

	/// <summary>
	/// The parent is set before the local position, so x and y are offsets from the parent.
	/// </summary>
	static GameObject Part (string name, GameObject parent, float x = 0f, float y = 0f) {
		var g = new GameObject (name);
		g.transform.SetParent (parent.transform, false);
		g.transform.localPosition = new Vector3 (x, y, 0f);
		return g;
	}

	/// <summary>A wide ground piece whose top is at y 0.</summary>
	static void Ground (GameObject g, float y) {
		// Tag, layer and collider together make this count as ground for the wheels, whose masks
		// are built from the same layer.
		g.tag = "maa";
		g.layer = GroundLayer;
		var box = g.AddComponent<BoxCollider2D> ();
		box.size = new Vector2 (4000f, 1f);
		// The box is 1 high and centred 0.5 below y, so its top edge is at y; with y -0.6 the box
		// spans local -1.6 to -0.6.
		box.offset = new Vector2 (0f, y - 0.5f);
		g.AddComponent<InfiniteTerrain> ();
	}

	/// <summary>
	/// One upgrade button with its three labels and an inactive minus button, each child named
	/// after the button, as motorupgradeprice or motorupgrademinus.
	/// </summary>
	static void Upgrade (string name, int kind) {
		var button = Ui<Button> (name).gameObject;
		var upgrade = button.AddComponent<buyupgrade> ();
		upgrade.UpgradeKind = kind;
		// Read once at build time, so a changed saved bike reaches the button only after a reload.
		upgrade.bikenumber = PlayerPrefs.GetInt ("mopo");
		foreach (var child in new[] { "price", "label", "level" }) Part (name + child, button).AddComponent<Text> ();
		var minus = Part (name + "minus", button);
		minus.AddComponent<Button> ();
		minus.AddComponent<minuslevel> ();
		minus.SetActive (false);
	}

	static Rigidbody2D Body (GameObject g, float mass, bool kinematic) {
		var body = g.AddComponent<Rigidbody2D> ();
		body.mass = mass;
		body.isKinematic = kinematic;
		return body;
	}

	/// <summary>The bike: the frame falls and rests on the ground, its wheels at its height hang
	/// from it on springs; rider and passenger are held still.</summary>
	static GameObject Bike () {
		// The frame weighs 100 against 1 per wheel, and its drag slows it slightly while rolling.
		var mopo = Engine.Prefab ("mopo");
		var frame = Body (mopo, 100f, false);
		frame.drag = 0.05f;
		var rear = Part ("takarengas", mopo, -0.6f, 0f);
		var front = Part ("eturengas", mopo, 0.6f, 0f);
		var rider = Part ("katumies", mopo, 0f, 0.5f);
		var passenger = Part ("katumies2", mopo, -0.3f, 0.5f);
		Body (rear, 1f, false);
		Body (front, 1f, false);
		Body (rider, 1f, true);
		Body (passenger, 1f, true);
		// Four springs on the frame, one to each part, all with frequency 2 and damping 0.3; the
		// rider and passenger bodies are kinematic, so their springs pull only on the frame.
		foreach (var held in new[] { rider, passenger, front, rear }) {
			var spring = mopo.AddComponent<SpringJoint2D> ();
			spring.connectedBody = held.GetComponent<Rigidbody2D> ();
			spring.frequency = 2f;
			spring.dampingRatio = 0.3f;
		}
		// The rear wheel is also hinged to the frame, which the front wheel is not.
		rear.AddComponent<HingeJoint2D> ().connectedBody = frame;
		var contact = rear.AddComponent<WheelContact> ();
		contact.GroundCheck1 = Part ("GroundCheck", rear).transform;
		// Layer 8 as a mask is 1 << 8 = 256, matching what Ground sets.
		contact.groundLayer = 1 << GroundLayer;
		// Commands sends breakbutton taps to the object named takarengas, which is this rear
		// wheel.
		var brake = rear.AddComponent<breakbutton> ();
		brake.mopo = frame;
		brake.takarengas = rear.GetComponent<Rigidbody2D> ();
		brake.takakumi = rear;
		brake.takarengaskoodi = rear;
		var wheel = front.AddComponent<eturengas> ();
		wheel.GroundCheck1 = Part ("GroundCheck", front).transform;
		wheel.groundLayer = 1 << GroundLayer;
		wheel.takarengas = rear;
		rider.AddComponent<katumies> ();
		passenger.AddComponent<kyytilainen> ();
		// Both plates are trigger boxes, so Commands can deliver trigger contacts to them.
		Plate (Part ("taillight", mopo, -0.9f, 0.5f)).AddComponent<taillight> ();
		Plate (Part ("licenceplate", mopo, -0.9f, 0.4f)).AddComponent<licenceplate> ();
		Part ("takavanne", mopo, -0.6f, 0f);
		Part ("etuvanne", mopo, 0.6f, 0f);
		Part ("smoke", Part ("putki", mopo, -0.5f, 0.3f)).AddComponent<ParticleSystem> ();
		// The flame plays once for one second instead of looping.
		var flame = Part ("flame", Part ("tuli", mopo, -0.5f, 0.3f)).AddComponent<ParticleSystem> ();
		flame.loop = false;
		flame.duration = 1f;
		Part ("Bip001 R Calf", Part ("Bip001 R Thigh", rider));
		return mopo;
	}

	/// <summary>
	/// A kinematic body of mass 0.2 with a 0.2 by 0.1 trigger box and a mesh renderer.
	/// </summary>
	static GameObject Plate (GameObject g) {
		Body (g, 0.2f, true);
		g.AddComponent<BoxCollider2D> ().isTrigger = true;
		g.GetComponent<BoxCollider2D> ().size = new Vector2 (0.2f, 0.1f);
		g.AddComponent<MeshRenderer> ();
		return g;
	}

	/// <summary>
	/// A car of mass 20 with two rendered child parts.
	/// </summary>
	static GameObject Car () {
		var car = Engine.Prefab ("car");
		Body (car, 20f, false);
		car.AddComponent<car> ();
		Part ("body", car).AddComponent<MeshRenderer> ();
		Part ("Object01", car).AddComponent<MeshRenderer> ();
		return car;
	}

	static GameObject Traffic (string name) {
		var bike = Engine.Prefab (name);
		// The bikee number keeps its default of 0 on all three traffic prefabs.
		bike.AddComponent<bikee> ();
		return bike;
	}

	/// <summary>An off-road piece, placed by bikespawn at x 403 and y 0.6: the ground, and at x 3 a
	/// kicker, a box from the ground to 15 high that throws the whole bike up, long enough in the
	/// air for a flip.</summary>
	static GameObject OffRoad (string name) {
		var piece = Engine.Prefab (name);
		Ground (piece, -0.6f);
		// Ground is called first and then its size and offset are replaced; with the piece at
		// (403, 0.6) the kicker sits at (3, 0), and an offset of 7.5 on a height of 15 runs its
		// box from 0 to 15.
		var kicker = Part ("kicker", piece, -400f, -0.6f);
		Ground (kicker, 0f);
		kicker.GetComponent<BoxCollider2D> ().size = new Vector2 (1f, 15f);
		kicker.GetComponent<BoxCollider2D> ().offset = new Vector2 (0f, 7.5f);
		return piece;
	}
}
