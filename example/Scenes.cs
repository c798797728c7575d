// The game's scenes, built in code as the editor's scenes hold them: the objects the scripts find by name, their
// components with the inspector values and the links between scripts. Art, sound and UI are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Utility;
using UnityStandardAssets.Vehicles.Car;

public static class Scenes {
	/// <summary>
	/// Serves both as the gameplay scene's key in the scene list and as the target given to the
	/// loadlvls scene's loader.
	/// </summary>
	public const string Gameplay = "City";

	public static void Register() {
		// Clearing first keeps repeated calls from adding duplicates; the order of the adds fixes
		// the indexes, splash 0, Menu 1, loadlvls 2 and City 3, and Host starts at 0.
		Engine.scenes.Clear();
		Engine.scenes.Add(new KeyValuePair<string, Action>("splash", Splash));
		Engine.scenes.Add(new KeyValuePair<string, Action>("Menu", Menu));
		Engine.scenes.Add(new KeyValuePair<string, Action>("loadlvls", Loadlvls));
		Engine.scenes.Add(new KeyValuePair<string, Action>(Gameplay, City));
	}

	// A new object, optionally under a parent, at a place, with a tag.
	public static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = null) {
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, z);
		if (tag != null) g.tag = tag;
		return g;
	}

	// Gives each unset UI, art and sound field of a component a blank of its own, named after the field.
	public static T Blanks<T>(T c, params string[] skip) where T : Component {
		// Only public instance fields are filled; a field already set, named in skip or declared
		// on Component is left alone, so links set by hand before the call survive and skipped
		// fields stay null unless set afterwards.
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue(c) != null || skip.Contains(f.Name) || f.DeclaringType == typeof(Component)) continue;
			Type t = f.FieldType;
			// A GameObject or Transform field gets a new child of the component's object, named
			// after the field.
			if (t == typeof(GameObject)) f.SetValue(c, Make(f.Name, c.gameObject));
			else if (t == typeof(Transform)) f.SetValue(c, Make(f.Name, c.gameObject).transform);
			else if (t == typeof(Sprite) || t == typeof(AudioClip) || t == typeof(Material)) {
				// These assets are made with a parameterless constructor and named after the
				// field.
				UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(t);
				art.name = f.Name;
				f.SetValue(c, art);
			}
			else if (t == typeof(Text) || t == typeof(Image) || t == typeof(AudioSource) || t == typeof(Animator) || t == typeof(AudioListener))
				f.SetValue(c, Make(f.Name, c.gameObject).AddComponent(t));
		}
		// Fields of other types, such as numbers, strings and script references, are left as they
		// are, so the caller wires script links itself; returning c lets calls chain.
		return c;
	}

	/// <summary>
	/// make receives each index from 0 to n-1, so Many(9, ...) builds items 0 to 8.
	/// </summary>
	static T[] Many<T>(int n, Func<int, T> make) { return Enumerable.Range(0, n).Select(make).ToArray(); }
	static Sprite Art(string name) { return new Sprite { name = name }; }

	static void Splash() {
		Make("DataSave").AddComponent<DataSave>();
		GameObject sf = Make("SF");
		// AS is skipped so the sound source sits on SF itself rather than on a blank child.
		Blanks(sf.AddComponent<sound_effect>(), "AS").AS = sf.AddComponent<AudioSource>();
		branding_script bs = Make("Branding").AddComponent<branding_script>();
		bs.More_Games_Link = "https://example.com/more-games";
		bs.Admob_inter_Code = "inter-unit";
		bs.Admob_banner_Code = "banner-unit";
		bs.pack1_coins = 1000; bs.pack2_coins = 2500; bs.pack3_coins = 6000; bs.pack4_coins = 15000; bs.pack5_coins = 40000;
		bs.special_pack1_coins = 5000; bs.special_pack2_coins = 20000;
		Blanks(Make("pre_close").AddComponent<pre_close>());
		// The loader's target, "menu", differs in case from the Menu key; Engine.Frame matches a
		// pending scene name ignoring case.
		Loading("menu", false);
	}

	static void Loading(string go_to, bool use_ads) {
		GameObject g = Make("Loading");
		Loading_screen ls = Blanks(g.AddComponent<Loading_screen>(), "BS");
		ls.go_to = go_to;
		ls.use_ads = use_ads;
		ls.start_loading = true;
		Blanks(g.AddComponent<tip_script>()).list_of_tips = new[] { "Enter a car near you with the car button", "Properties pay you while you play", "Buy health at the hospital" };
	}

	static void Menu() {
		Blanks(Make("MainMenu").AddComponent<MainMenu_script>(), "BS", "DS");
	}

	static void Loadlvls() {
		Loading(Gameplay, true);
	}

	static void City() {
		// The player, the camera and the death camera
		GameObject player = Make("Player", tag: "Player");
		// The player is tagged Player and has a radius-1 capsule, a Rigidbody and an Animator that
		// Animation_control holds.
		player.AddComponent<CapsuleCollider>().radius = 1;
		player.AddComponent<Rigidbody>();
		Animator player_ani = player.AddComponent<Animator>();
		Animation_control anc = player.AddComponent<Animation_control>();
		anc.ANI = player_ani;
		Player_Movement pm = player.AddComponent<Player_Movement>();
		// Player_Movement reaches the animator through Animation_control, as ANI.ANI.
		pm.ANI = anc;
		// player_body is a child of the player, and the death camera later lists it among the
		// things it disables.
		pm.player_disable = Make("player_body", player);
		cam_setup player_view = player.AddComponent<cam_setup>();
		player_view.distance = 0.5f; player_view.height = 0.5f; player_view.height_damp = 2; player_view.rot_damp = 3; player_view.CAR = false;

		GameObject cam = Make("Camera", null, 0, 0.5f, -0.5f, "MainCamera");
		Camera main = cam.AddComponent<Camera>();
		AudioListener main_ears = cam.AddComponent<AudioListener>();
		SmoothFollow follow = cam.AddComponent<SmoothFollow>();
		Cam_pivot_script cps = cam.AddComponent<Cam_pivot_script>();
		cps.Player = player; cps.SF = follow;
		look_control look = cam.AddComponent<look_control>();
		look.SF = follow; look.min_height = 0.2f; look.max_height = 3;

		// Weapon slots 1..8 are weapons[0..7]; sprites run one ahead, with 0 for unarmed.
		Weapons ww = player.AddComponent<Weapons>();
		gun_control gc = player.AddComponent<gun_control>();
		// Index i of each parallel array below is weapon slot i+1: weapon_1 is melee, with damage
		// 20 and fire rate 0.
		string[] types = { "melee", "pistol", "pistol", "rifle", "rifle", "rifle", "rifle", "pistol" };
		ww.weapons = Many(8, i => {
			GameObject w = Make("weapon_" + (i + 1), player);
			// Each weapon's muzzle child gets a MuzzleFlash whose flash object comes from Blanks;
			// all weapons start hidden.
			Blanks(Make("PlayerMuzzle_ob", w).AddComponent<MuzzleFlash>());
			w.SetActive(false);
			return w;
		});
		ww.weapon_type = types;
		ww.weapon_dmg = new[] { 20, 25, 35, 30, 50, 25, 40, 30 };
		ww.fire_rate = new[] { 0, 0.5f, 0.4f, 0.15f, 0.8f, 0.2f, 0.1f, 0.5f };
		// The nine sprites and nine owned counts, all zero, run one index past the weapons: slot 3
		// uses weapon_sprite_3 and weapons[2].
		ww.weapons_sprites = Many(9, i => Art("weapon_sprite_" + i));
		ww.weapons_owned = new int[9];
		ww.ANI = anc; ww.GC = gc; ww.CPS = cps;
		// Blanks runs after the links, so ANI, GC and CPS are kept; current_weapon and
		// current_muzzle stay null.
		Blanks(ww, "current_weapon", "current_muzzle");
		gc.camera = main; gc.WW = ww;
		gc.bullets_count = new[] { -220, -220, -220, -220, -220 };
		Blanks(gc, "muzzle_light", "bullet_hole1", "bullet_hole2", "bullet_hole3");

		GameObject gui = Make("GUI");
		// DS stays null; dead_sc is a blank object made by this call, and the next line gives it
		// its deas_screen.
		Gameplay_menu_control gmc = Blanks(gui.AddComponent<Gameplay_menu_control>(), "DS");
		Blanks(gmc.dead_sc.AddComponent<deas_screen>());

		GameObject death = Make("Death_camera", null, 0, 2, -4);
		Death_cam dc = death.AddComponent<Death_cam>();
		dc.main_cam = main; dc.death_cam = death.AddComponent<Camera>();
		dc.AS = death.AddComponent<AudioListener>(); dc.AS2 = main_ears;
		dc.speed = 5; dc.slow_down_ratio = 0.1f; dc.GMC = gmc;
		dc.things_to_disable = new[] { pm.player_disable };

		// The game manager and its controls
		Game_Manager gm = Make("Game_Manager").AddComponent<Game_Manager>();
		// The links are set before Blanks so it leaves them; closest_car, current_door and DS stay
		// null, while walking_controls and driving_scontrols become blank children.
		gm.CPS = cps; gm.Player = player; gm.GMC = gmc; gm.DC = dc;
		Blanks(gm, "closest_car", "current_door", "DS");
		// Only the walking controls show at the start.
		gm.driving_scontrols.SetActive(false);
		gm.j1 = Make("move_stick", gm.walking_controls).AddComponent<Joystick>();
		gm.j2 = Make("look_stick", gm.walking_controls).AddComponent<Joystick>();
		// The move stick keeps the default moveH and moveV axes that Player_Movement reads, while
		// the look stick is switched to lookH and lookV.
		gm.j2.horizontalAxisName = "lookH"; gm.j2.verticalAxisName = "lookV";

		// Cars: the player's car, a traffic car, and the headquarters' cars
		Car_switcher own = Car("Player_car", 5, 0, "CAR", false);
		own.gameObject.AddComponent<TSSimpleCar>();
		Health_script car_health = own.gameObject.AddComponent<Health_script>();
		car_health.car = true;
		// The wreck waits hidden, far below the ground at y -100.
		car_health.car_to_replace = Make("Car_wreck", null, 0, -100, 0);
		car_health.car_to_replace.SetActive(false);
		own.gameObject.AddComponent<EVP.VehicleViewConfig>().driverView = Make("driver_view", own.gameObject, 5.4f, 1.2f, 0.3f).transform;
		// Only this car carries the TSTrafficAI and TSNavigation that Car_switcher.change_cars
		// switches off.
		Car_switcher traffic = Car("Traffic_car", -12, 0, "TrafficCar", true);
		traffic.gameObject.AddComponent<TSTrafficAI>();
		traffic.gameObject.AddComponent<TSNavigation>();

		Cars_container cc = Make("Cars_container").AddComponent<Cars_container>();
		cc.Player = player.transform;
		// There are two spawners, one 20 ahead of the origin on z and one 40 behind it.
		cc.spawners = new List<GameObject> { Make("car_spawner_1", cc.gameObject, 0, 0, 20), Make("car_spawner_2", cc.gameObject, 0, 0, -40) };
		cc.cars = Many(9, i => Make("Garage_car_" + (i + 1), cc.gameObject)).ToList();

		// The GUI's menus, each on its own object so that a button reaches one script
		garage_script shop = Blanks(Make("Weapon_shop", gui).AddComponent<garage_script>(), "DS");
		shop.GMC = gmc; shop.CC = cc;
		int[] prices = { 100, 150, 300, 600, 900, 1200, 2000, 0, 0 };
		// Prices go by reflection into car1_price to car9_price: i = 0 puts 100 in car1_price, and
		// cars 8 and 9 cost 0; GetField gives null for a missing name, and SetValue then throws.
		for (int i = 0; i < 9; i++) typeof(garage_script).GetField("car" + (i + 1) + "_price").SetValue(shop, prices[i]);
		shop.confirm_msg.SetActive(false); shop.no_money.SetActive(false);
		Headquarters_menu hq = Blanks(Make("HQ_menu", gui).AddComponent<Headquarters_menu>(), "DS");
		hq.CC = cc; hq.GMC = gmc;
		Inventory_script inv = Blanks(Make("Inventory", gui).AddComponent<Inventory_script>());
		inv.GM = gm;
		// There are six item slots, each an Image on its own child, and six sprites named after
		// the item kinds.
		inv.items_images = Many(6, i => Make("item_" + i, inv.gameObject).AddComponent<Image>());
		inv.inv_sprites = new[] { "health", "weapon", "bomb", "documents", "stolens", "empty" }.Select(Art).ToArray();
		inv.no_money_notice = "Not enough money"; inv.no_space_notice = "No space left";
		inv.no_money.SetActive(false);
		becon_event_handler beh = Blanks(Make("Beacon_window", gui).AddComponent<becon_event_handler>(), "DS");
		beh.inv_s = inv; beh.GMC = gmc;
		MissionControl mc = Blanks(Make("MissionControl", gui).AddComponent<MissionControl>());
		mc.des_s.AddComponent<Text>();
		Make("Shop", gui).AddComponent<in_game_shop>();

		// Missions
		Mission_selector ms = Blanks(Make("Missions_selector").AddComponent<Mission_selector>(), "DS", "current_mission", "becons", "AS");
		ms.MC = mc; mc.MS = ms;
		// AS was skipped, so the source goes on the selector itself; its clip is whatever Blanks
		// put in mission_song.
		ms.AS = ms.gameObject.AddComponent<AudioSource>();
		ms.AS.clip = ms.mission_song;
		// becons was skipped and is made here as a root object, with mission_becons under it.
		ms.becons = Make("Becons");
		ms.mission_becons = Make("Mission_becons", ms.becons);
		string[] kinds = { "Shooting", "Driving", "Bombing", "Recovery" };
		// The order of kinds puts shooting in missions[0] through recovery in missions[3], five
		// missions each, named like Shooting_mission_1 and hidden.
		GameObject[][] missions = kinds.Select(k => Many(5, i => {
			GameObject m = Make(k + "_mission_" + (i + 1), ms.gameObject);
			m.SetActive(false);
			return m;
		})).ToArray();
		ms.shooting_missions = missions[0]; ms.driving_missions = missions[1]; ms.bombing_missions = missions[2]; ms.recovery_missions = missions[3];
		NJGMapItem[][] markers = kinds.Select((k, n) => Many(5, i => {
			// Marker i of kind n sits at x 40n and z 40+10i and has type n+1, so the third driving
			// marker is at (40, 0, 60) with type 2.
			NJGMapItem item = Make(k + "_marker_" + (i + 1), ms.gameObject, 40 * n, 0, 40 + 10 * i).AddComponent<NJGMapItem>();
			item.type = n + 1;
			return item;
		})).ToArray();
		ms.shooting_markers = markers[0]; ms.driving_markers = markers[1]; ms.bombing_markers = markers[2]; ms.recovery_markers = markers[3];
		// Every shooting mission gets an empty spawner list, and only the first is then given two
		// thugs.
		foreach (GameObject m in ms.shooting_missions) m.AddComponent<shooting_mission>().Sp = new Thug_spawner[0];
		ms.shooting_missions[0].GetComponent<shooting_mission>().Sp = new[] { Thug(1, ms, 2, 0, 12), Thug(2, ms, -2, 0, 14) };

		Arrow_script arrow = Make("Arrow", ms.driving_missions[0]).AddComponent<Arrow_script>();
		// Point B is made first so that A can name it as its next point; B is final and names
		// itself as next.
		target_driving_target second = Point("Drive_point_B", ms.driving_missions[0], 0, 60, arrow, true);
		second.final_des = true;
		second.next_point = second.gameObject;
		Point("Drive_point_A", ms.driving_missions[0], 0, 30, arrow, true).next_point = second.gameObject;
		Point("Drive_point", ms.driving_missions[1], 30, 0, Make("Arrow_2", ms.driving_missions[1]).AddComponent<Arrow_script>(), false);

		// Beacons
		Beacon("Beacon_shooting", ms.mission_becons, 20, -10, "Mission", beh, mc).mode = "shooting";
		// These beacons keep Beacon's defaults, reward 500 and two thugs, except what is set here,
		// so drive pays 300 and drive2 keeps 500.
		Becon_setup drive = Beacon("Beacon_driving", ms.mission_becons, 28, -10, "Mission", beh, mc);
		drive.mode = "driving"; drive.seconds_left = 30; drive.reward = 300;
		Becon_setup drive2 = Beacon("Beacon_driving_2", ms.mission_becons, 36, -10, "Mission", beh, mc);
		drive2.mode = "driving"; drive2.seconds_left = 20; drive2.mission_index = 1;
		Beacon("Beacon_Headquarters", ms.becons, -20, 0, "Headquarters", beh, mc);
		Beacon("Beacon_Garage", ms.becons, -20, 10, "Garage", beh, mc);
		Beacon("Beacon_Shop", ms.becons, -20, 20, "Shop", beh, mc);
		Beacon("Beacon_Hospital", ms.becons, -20, 30, "Hospital", beh, mc);
		Becon_setup invest = Beacon("Beacon_Investment", ms.becons, -20, 40, "Investment", beh, mc);
		invest.investment_num = 1; invest.investment_price = 1000; invest.investment_earning = 150;
		invest.desc2 = "Your property: collect its earnings";
		// DS stays null, and the property script gets its beacon as BS.
		property_script pro = Blanks(invest.gameObject.AddComponent<property_script>(), "DS");
		pro.BS = invest; pro.pro_num = 1; pro.time_to_wait = 30;

		// The mid-game ad
		GameObject inter = Make("Intermission");
		inter.AddComponent<Image>();
		// MS and LW are skipped and set by hand, with the wait screen linked back to the ad.
		Mid_game_Ad mga = Blanks(inter.AddComponent<Mid_game_Ad>(), "MS", "LW");
		mga.MS = ms; mga.J1 = gm.j1; mga.J2 = gm.j2;
		mga.LW = Blanks(Make("Loading_wait", inter).AddComponent<Loading_wait>());
		mga.LW.MGA = mga;

		// Pedestrians: six bodies each, the sixth (index 5) a policeman
		for (int p = 1; p <= 2; p++) Pedestrian(p, 10 * p, 10);

		// Pickups and world pieces
		Make("Money_pickup", null, 3, 0, -3).AddComponent<loot_script>().type = "money";
		Make("Health_pickup", null, -3, 0, -3).AddComponent<loot_script>().type = "health";
		// Trigger colliders are added by finding the pickups by name, which works because both are
		// active.
		foreach (string name in new[] { "Money_pickup", "Health_pickup" }) GameObject.Find(name).AddComponent<CapsuleCollider>().isTrigger = true;
		Blanks(Make("LeavingMsg").AddComponent<endoftheworld>());
		Make("water", null, 0, -2, 200).AddComponent<CapsuleCollider>().isTrigger = true;
		Make("Maplimit", null, 300, 0, 0, "Maplimit").AddComponent<CapsuleCollider>().radius = 5;
		Make("city", null, -40, 0, -40, "city").AddComponent<CapsuleCollider>().radius = 8;
		GameObject crate = Make("Crate", null, 4, 0, 4);
		crate.AddComponent<Rigidbody>(); crate.AddComponent<CapsuleCollider>();
		crate.AddComponent<interactive_obj>();
		Make("Street_sign", null, 0, 0, 20).AddComponent<despawnonhidden>();
		Button_animation pulse = Make("Pulse_button", gui).AddComponent<Button_animation>();
		pulse.min_size = 0.9f; pulse.max_size = 1.1f;
		Make("Mission_star", null, 20, 2, -10).AddComponent<rotate_stuff>();
		Make("Input_reset").AddComponent<input_reset>();
		TSAntiRollBar bar = Make("Anti_roll_bar", own.gameObject).AddComponent<TSAntiRollBar>();
		bar.wheel1 = Make("wheel_left", own.gameObject).AddComponent<TSSimpleCar_Wheel>();
		bar.wheel2 = Make("wheel_right", own.gameObject).AddComponent<TSSimpleCar_Wheel>();
		GameObject target = Make("Target", null, 0, 0, 30);
		target.AddComponent<CapsuleCollider>();
		// money is skipped so that Money_drop is used; explosion and effect are blanks.
		Target_script ts = Blanks(target.AddComponent<Target_script>(), "money");
		ts.health = 50; ts.object_type = "car";
		ts.money = Make("Money_drop", null, 0, -100, 0);
		ts.money.AddComponent<CapsuleCollider>().isTrigger = true;
		ts.money.AddComponent<loot_script>().type = "money";
		// The three prefab objects are hidden, though the Instantiate stub makes each copy active.
		foreach (GameObject prefab in new[] { ts.explosion, ts.money, ts.effect }) prefab.SetActive(false);
	}

	static Car_switcher Car(string name, float x, float z, string tag, bool fromAI) {
		// Every car gets a Rigidbody and a radius-2 capsule, plus the tag it is given.
		GameObject car = Make(name, null, x, 0, z, tag);
		car.AddComponent<Rigidbody>();
		car.AddComponent<CapsuleCollider>().radius = 2;
		Car_switcher cs = car.AddComponent<Car_switcher>();
		cs.fromAI = fromAI;
		cs.CUC = car.AddComponent<CarUserControl>();
		// The entry, door, camera point and exits are children placed from the car's x and z: with
		// x 5, the entry is at 3.5 and the exits at 3 and 7.
		cs.entery_point = Make(name + "_entry", car, x - 1.5f, 0, z);
		cs.entery_point.AddComponent<collider_check>();
		cs.Door = Make(name + "_door", car, x - 1, 0, z);
		cs.Door.AddComponent<door_script>().door_ani = cs.Door.AddComponent<Animator>();
		cs.campoint = Make(name + "_campoint", car, x, 0, z);
		cam_setup view = cs.campoint.AddComponent<cam_setup>();
		view.distance = 7; view.height = 2.5f; view.height_damp = 2; view.rot_damp = 3;
		// The camera point stays hidden until activate_car_drive shows it.
		cs.campoint.SetActive(false);
		cs.exit_tr = Many(2, i => {
			GameObject exit = Make(name + "_exit_" + (i + 1), car, x - 2 + 4 * i, 0, z);
			exit.AddComponent<collider_check>();
			return exit.transform;
		});
		siren_control siren = Blanks(car.AddComponent<siren_control>());
		siren.CUC = cs.CUC; siren.speed = 0.5f;
		// AS is the AudioSource child that Blanks made, so it can take a clip here.
		siren.AS.clip = new AudioClip { name = "siren" };
		car.AddComponent<car_killer>();
		return cs;
	}

	static Thug_spawner Thug(int n, Mission_selector ms, float x, float y, float z) {
		// Each thug is tagged thug and hidden, with a spawner at the same spot that holds its
		// script and health.
		GameObject thug = Make("Thug_" + n, ms.shooting_missions[0], x, y, z, "thug");
		thug.AddComponent<Rigidbody>();
		thug.AddComponent<CapsuleCollider>().radius = 1;
		Thug_script th = Blanks(thug.AddComponent<Thug_script>(), "current_player", "raycaster");
		// raycaster is skipped in Blanks and set to the thug itself, while current_player stays
		// null.
		th.raycaster = thug;
		th.muzzle.AddComponent<MuzzleFlash>();
		thug.AddComponent<Health_script>().thug = true;
		thug.SetActive(false);
		Thug_spawner sp = Make("Thug_spawner_" + n, ms.shooting_missions[0], x, y, z).AddComponent<Thug_spawner>();
		sp.thug = thug; sp.thug_s = th; sp.thug_health = thug.GetComponent<Health_script>();
		sp.resapwn = true; sp.MS = ms;
		return sp;
	}

	static target_driving_target Point(string name, GameObject mission, float x, float z, Arrow_script arrow, bool two_points) {
		GameObject point = Make(name, mission, x, 0, z);
		point.AddComponent<CapsuleCollider>().isTrigger = true;
		// two_points and the arrow are handed on here; the caller sets next_point and final_des.
		target_driving_target t = point.AddComponent<target_driving_target>();
		t.two_points = two_points; t.AS = arrow;
		return t;
	}

	static Becon_setup Beacon(string name, GameObject parent, float x, float z, string type, becon_event_handler beh, MissionControl mc) {
		GameObject b = Make(name, parent, x, 0, z);
		CapsuleCollider area = b.AddComponent<CapsuleCollider>();
		area.isTrigger = true; area.radius = 3;
		Becon_setup bs = b.AddComponent<Becon_setup>();
		bs.becon_type = type; bs.BEH = beh; bs.MC = mc;
		bs.desc = type + ": step in"; bs.reward = 500; bs.thugs_to_kill = 2;
		return bs;
	}

	static void Pedestrian(int n, float x, float z) {
		// Pedestrians share the TrafficCar tag with the traffic car.
		GameObject ped = Make("Ped_" + n, null, x, 0, z, "TrafficCar");
		ped.AddComponent<Rigidbody>();
		ped.AddComponent<CapsuleCollider>().radius = 1;
		ped.AddComponent<Animator>();
		ped_control pc = Blanks(ped.AddComponent<ped_control>(), "ped_selected", "Player", "raycaster");
		// The six body variants, Ped_n_body_1 to Ped_n_body_6, start hidden.
		pc.peds = Many(6, i => {
			GameObject body = Make("Ped_" + n + "_body_" + (i + 1), ped, x, 0, z);
			body.AddComponent<Animator>();
			body.SetActive(false);
			return body;
		});
		pc.Gun.SetActive(false);
		// Muzzle is a MuzzleFlash field, so Blanks left it and it is built here on its own child.
		pc.Muzzle = Blanks(Make("Ped_" + n + "_muzzle", ped).AddComponent<MuzzleFlash>());
		pc.raycaster = ped.transform;
		pc.PCC = ped.AddComponent<PedestrianController>();
		pc.TSN = ped.AddComponent<TSNavigation>();
		pc.TSAI = ped.AddComponent<TSTrafficAI>();
		ped.AddComponent<Health_script>().ped = true;
		random_texture rt = Blanks(ped.AddComponent<random_texture>());
		rt.MAT = Make("Ped_" + n + "_skin", ped).AddComponent<SkinnedMeshRenderer>();
	}
}
