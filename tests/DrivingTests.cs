/*
 * Drives the game through scripted commands and checks walking, driving, health, death, the siren
 * and the camera. Each method calls Game() first, issues commands with Run, then reads component
 * fields, saved ints and the printed output lines. GM looks up the Game_Manager anew on each read.
 * Drive repeats the entering sequence that the entering method checks step by step.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Utility;
using UnityStandardAssets.Vehicles.Car;
using Xunit;
using static Play;

public class DrivingTests {
	static Game_Manager GM { get { return Get<Game_Manager>("Game_Manager"); } }
	/// <summary>
	/// The player stands at (3,0,0), near enough to Player_car; the car's controls are active only
	/// after close_door has run.
	/// </summary>
	static void Drive() { Run("move Player 3 0 0", "Game_Manager switch_to_driving", "Game_Manager open_door", "Game_Manager close_door"); }

	[Fact]
	public void Gameplay_menus_pause_hide_the_camera_and_toggle() {
		Game();
		Gameplay_menu_control g = Get<Gameplay_menu_control>("GUI");
		// Money starts at 200, which Hits_and_refills relies on: a refill of 50 leaves 150.
		Assert.Equal("200", g.money_txt.text);
		Run("GUI change_menu home");
		Assert.True(g.garage_s.activeSelf && !g.camera_ob.activeSelf);
		// The home menu pauses time (timeScale 0) and stores 2 under Screen; closing it with none
		// restores 1 for both.
		Assert.Equal(new[] { 0, 2 }, new[] { (int)Time.timeScale, Int("Screen") });
		Run("GUI change_menu none");
		Assert.True(!g.garage_s.activeSelf && g.camera_ob.activeSelf);
		Assert.Equal(new[] { 1, 1 }, new[] { (int)Time.timeScale, Int("Screen") });
		Run("GUI inv_switch");
		Assert.True(g.inv_screen.activeSelf);
		Run("GUI inv_switch", "GUI pro_switch");
		Assert.True(!g.inv_screen.activeSelf && g.pro_screen.activeSelf);
		// The shop menu changes the scene to Menu, which is read after a short wait.
		Run("GUI change_menu shop", "wait 0.1");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void Joystick_walks_the_player_unless_frozen() {
		Game();
		// Full forward and full left for one second move the player about 5 along z and about -5
		// along x, so the diagonal is not scaled down and covers about 7 units.
		Run("axis moveV 1", "axis moveH -1", "wait 1");
		Vector3 at = Obj("Player").transform.position;
		Assert.InRange(at.z, 4.9f, 5.2f);
		Assert.InRange(at.x, -5.2f, -4.9f);
		Get<Player_Movement>("Player").freeze = true;
		Run("wait 1");
		// The stub's Vector3 equality allows a difference below 1e-5, so this checks that a frozen
		// player did not move.
		Assert.Equal(at, Obj("Player").transform.position);
	}

	[Fact]
	public void Entering_a_car_takes_the_wheel_after_the_door_events() {
		Game();
		// At (20,0,20) no car is close enough and the state stays walking.
		Run("move Player 20 0 20", "Game_Manager switch_to_driving");
		Assert.Equal("walking", GM.state);
		Run("move Player 3 0 0", "Game_Manager switch_to_driving");
		Car_switcher car = Get<Car_switcher>("Player_car");
		Assert.Equal("driving", GM.state);
		Assert.True(GM.driving_scontrols.activeSelf && !GM.walking_controls.activeSelf && !GM.enter_car_btn.activeSelf);
		Assert.Equal(car.entery_point.transform.position, Obj("Player").transform.position);
		Assert.True(Get<Player_Movement>("Player").freeze && Get<Animator>("Player").parameters.ContainsKey("GetInCar"));
		Assert.Equal(car.campoint.transform, Get<SmoothFollow>("Camera").target);
		Run("Game_Manager open_door");
		Assert.True(car.Door.GetComponent<Animator>().parameters.ContainsKey("open_door"));
		Run("Game_Manager close_door");
		Assert.True(car.CUC.Active && !Obj("player_body").activeSelf && !GM.enter_car_btn.activeSelf);
		// The enter and exit buttons come back only after two seconds.
		Run("wait 2");
		Assert.True(GM.enter_car_btn.activeSelf && GM.exit_car_bt.activeSelf);
	}

	[Fact] // a crashed car or a blocked entry aborts; a traffic car becomes the player's, not a farther car of his.
	public void Entering_refuses_crashed_or_blocked_cars_and_takes_over_traffic() {
		Game();
		// A crashed car and an entry point blocked by city each abort with one abort_mission
		// sound, so two are counted.
		Get<TSSimpleCar>("Player_car").crashed = true;
		Run("move Player 3 0 0", "Game_Manager switch_to_driving");
		Get<TSSimpleCar>("Player_car").crashed = false;
		Run("enter Player_car_entry city", "Game_Manager switch_to_driving");
		Assert.Equal("walking", GM.state);
		Assert.Equal(2, Engine.output.FindAll(l => l == "sound: abort_mission").Count);
		// Tagging the garage car CAR and owning car1 gives the player a second car, but from
		// (-10,0,0) the traffic car must still be chosen as the closest.
		Obj("Garage_car_1").tag = "CAR";
		DS.car1 = 1;
		Run("HQ_menu select_car 1", "move Player -10 0 0", "Game_Manager switch_to_driving");
		Car_switcher traffic = Get<Car_switcher>("Traffic_car");
		Assert.Equal("driving", GM.state);
		Assert.Equal(traffic.gameObject, GM.closest_car);
		Assert.True(traffic.tag == "CAR" && !traffic.fromAI && !traffic.GetComponent<TSTrafficAI>().enabled && !GM.siren_btn.activeSelf);
	}

	[Fact]
	public void Leaving_a_car_needs_it_slow_and_uses_the_first_free_exit() {
		Game();
		Drive();
		// At speed 5 the player cannot leave; the moveH axis set here must read 0 after a
		// successful exit.
		Get<Rigidbody>("Player_car").velocity = new Vector3(0, 0, 5);
		Run("axis moveH 1", "Game_Manager switch_to_walking false");
		Assert.Equal("driving", GM.state);
		// Exit 1 is blocked by city, so the player is placed at exit 2.
		Run("enter Player_car_exit_1 city", "Game_Manager switch_to_walking true");
		Assert.Equal("walking", GM.state);
		Assert.Equal(Obj("Player_car_exit_2").transform.position, Obj("Player").transform.position);
		Assert.True(!Get<Player_Movement>("Player").freeze && Obj("player_body").activeSelf && GM.walking_controls.activeSelf);
		Assert.True(!Get<CarUserControl>("Player_car").Active && !Obj("Player_car_campoint").activeSelf);
		Assert.Equal(Obj("Player").transform, Get<SmoothFollow>("Camera").target);
		Assert.Equal(0, CrossPlatformInputManager.GetAxis("moveH"));
	}

	[Fact] // hits take 10, the button shows under 60, refill costs 50 for 160.
	public void Hits_and_refills() {
		Game();
		// Five hits at 10 each take health from 100 to 50, and the miss costs nothing; the bar
		// then sits at x = -110.
		for (int i = 0; i < 5; i++) Run("Game_Manager hit_player");
		Run("Game_Manager miss_player");
		Assert.Equal(50, GM.health);
		Assert.Equal(-110, GM.health_bar.localPosition.x);
		Assert.True(GM.health_btn.activeSelf && Said("sound: hit_p") && Said("sound: miss_p"));
		// The refill raises 50 to 160 and takes 50 of the 200 money, leaving 150.
		Run("Game_Manager refill_health");
		Assert.Equal(160, GM.health);
		Assert.Equal(150, Int("money"));
		Assert.False(GM.health_btn.activeSelf);
		// With 40 money, below the cost of 50, the refill does nothing and health stays 100.
		GM.health = 100; DS.money = 40;
		Run("Game_Manager refill_health");
		Assert.Equal(100, GM.health);
	}

	[Fact] // at 0 the player dies, the death camera pulls back, then the dead screen; every third respawn shows an ad.
	public void Death_drowning_and_respawn() {
		Game();
		// Health is already 0, so one hit kills.
		GM.health = 0;
		Run("Game_Manager hit_player");
		Assert.True(Get<Animator>("Player").parameters.ContainsKey("dying") && Get<Death_cam>("Death_camera").death_cam.enabled);
		Vector3 from = Obj("Death_camera").transform.position;
		Run("wait 1");
		Assert.True(Obj("Death_camera").transform.position.z < from.z);
		Gameplay_menu_control g = Get<Gameplay_menu_control>("GUI");
		Assert.True(g.dead_sc.activeSelf && Get<deas_screen>("dead_sc").dead_normal.activeSelf);
		// A respawn count of 1 goes to 2 with no ad; from 2 the next respawn shows the
		// interstitial and resets the count to 0, so every third respawn shows an ad.
		PlayerPrefs.SetInt("respawn", 1);
		Run("GUI change_menu respawn");
		Assert.False(Said("interstitial inter-unit shown"));
		Assert.Equal(2, Int("respawn"));
		// Eight seconds are enough for the respawn to load Gameplay again.
		Run("wait 8");
		Assert.Equal(Scenes.Gameplay, Scene);
		Engine.output.Clear();
		// Water touching the player's car drowns the player, shown by the drowning trigger and the
		// drown variant of the dead screen.
		Run("enter water Player_car");
		Assert.True(Get<Animator>("Player").parameters.ContainsKey("drowning") && Get<deas_screen>("dead_sc").dead_drown.activeSelf);
		Run("GUI change_menu respawn");
		Assert.True(Said("interstitial inter-unit shown"));
		Assert.Equal(0, Int("respawn"));
	}

	[Fact]
	public void Siren_alternates_its_lights_while_the_car_is_driven() {
		Game();
		Drive();
		siren_control siren = Get<siren_control>("Player_car");
		// The lights swap every half second: light2 is on after the first 0.5, light1 after the
		// next.
		Run("Player_car switch_lights", "wait 0.5");
		Assert.True(siren.activated && siren.light2.activeSelf && !siren.light1.activeSelf && Said("sound: siren plays"));
		Run("wait 0.5");
		Assert.True(siren.light1.activeSelf && !siren.light2.activeSelf);
		Run("Player_car switch_lights");
		Assert.True(!siren.activated && !siren.light1.activeSelf);
		// Leaving the car switches an active siren off.
		Run("Player_car switch_lights", "Game_Manager switch_to_walking true");
		Assert.False(siren.activated);
	}

	[Fact]
	public void Camera_follows_the_active_point_and_looks_within_bounds() {
		Game();
		Transform cam = Obj("Camera").transform;
		Assert.Equal(new Vector3(0, 0.5f, -0.5f), cam.position);
		// Looking down and then up moves the follow height to its limits, kept between about 0.1
		// and 3.1.
		Run("axis lookV -0.3", "wait 1");
		Assert.InRange(Get<SmoothFollow>("Camera").height, 3, 3.11f);
		Run("axis lookV 0.3", "wait 2");
		Assert.InRange(Get<SmoothFollow>("Camera").height, 0.1f, 0.2f);
		Run("axis lookV 0");
		Drive();
		Assert.Equal(new Vector3(5, 2.5f, -7), cam.position);
		// A new CameraAttachTo given the car's view config moves the camera onto driver_view when
		// updated.
		EVP.CameraAttachTo attach = new EVP.CameraAttachTo();
		attach.SetViewConfig(Get<EVP.VehicleViewConfig>("Player_car"));
		attach.Update(cam, null, Vector3.zero);
		Assert.Equal(Obj("driver_view").transform.position, cam.position);
	}
}
