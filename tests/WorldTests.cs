/*
 * Checks world objects as they react to damage, hits, the camera's view and time: targets and
 * their remains, the map-limit message, loose crates, the wheels' anti-roll force, the car entry
 * sensor, the car's wreck, and the pulsing and turning menu pieces.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using static Play;

public class WorldTests {
	[Fact] // a target at 0 puts what its type names at its place and is hidden.
	public void Target_killed_leaves_its_remains() {
		Game();
		Run("Target deal_damage 30");
		Assert.True(Obj("Target").activeSelf);
		// Two hits of 30 take the target to 0, which hides it and leaves an explosion at its
		// position.
		Run("Target deal_damage 30");
		Assert.False(Obj("Target").activeSelf);
		Assert.Equal(new Vector3(0, 0, 30), GameObject.Find("explosion(Clone)").transform.position);
		// Setting object_type to "thug" makes Kill drop money loot.
		Get<Target_script>("Target").object_type = "thug";
		Get<Target_script>("Target").Kill();
		Assert.Equal("money", GameObject.Find("Money_drop(Clone)").GetComponent<loot_script>().type);
	}

	[Fact] // despawnonhidden hides its object once it leaves the main camera's view.
	public void Despawn_on_hidden() {
		Game();
		Run("wait 0.1");
		Assert.True(Obj("Street_sign").activeSelf);
		Run("move Street_sign 30 0 0");
		Assert.False(Obj("Street_sign").activeSelf);
	}

	[Fact] // the map limit's message, loose crates, the car's wreck, the anti-roll bar, the entry sensor.
	public void World_pieces_react_to_hits() {
		Game();
		Run("hit Player_car Maplimit 0");
		Assert.NotEqual("", Get<endoftheworld>("LeavingMsg").notice1.text);
		Run("wait 3");
		Assert.Equal("", Get<endoftheworld>("LeavingMsg").notice2.text);
		Assert.Equal(RigidbodyConstraints.FreezeAll, Get<Rigidbody>("Crate").constraints);
		// The crate is frozen until it is hit, and it is destroyed within 10 s after that.
		Run("hit Crate Ped_1 1");
		Assert.Equal(RigidbodyConstraints.None, Get<Rigidbody>("Crate").constraints);
		Run("wait 10");
		Assert.Null(Obj("Crate"));
		Get<TSSimpleCar_Wheel>("wheel_left").compression = 0.3f;
		Get<TSSimpleCar_Wheel>("wheel_right").compression = 0.2f;
		Run("wait 0.1");
		// A compression difference of 0.1 gives 600 on one wheel and -600 on the other.
		Assert.Equal(600, Get<TSSimpleCar_Wheel>("wheel_left").AntiRollBarForce, 1);
		Assert.Equal(-600, Get<TSSimpleCar_Wheel>("wheel_right").AntiRollBarForce, 1);
		Run("enter Player_car_entry city");
		Assert.True(Get<collider_check>("Player_car_entry").blocked);
		Run("exit Player_car_entry city");
		Assert.False(Get<collider_check>("Player_car_entry").blocked);
		Run("Player_car take_damage 100");
		Assert.False(Obj("Player_car").activeSelf);
		Assert.Equal(new Vector3(5, 0, 0), GameObject.Find("Car_wreck(Clone)").transform.position);
	}

	[Fact] // the button pulses within its sizes, the star turns 20 degrees a second, old joystick axes are dropped.
	public void Animated_pieces_and_input_reset() {
		Menu();
		CrossPlatformInputManager.SetAxis("moveV", 1);
		CrossPlatformInputManager.SetAxis("lookV", 1);
		Run("MainMenu new_game", "wait 7.5");
		// Axes registered before the gameplay scene no longer exist once it has loaded.
		Assert.False(CrossPlatformInputManager.AxisExists("moveV") || CrossPlatformInputManager.AxisExists("lookV"));
		Transform pulse = Obj("Pulse_button").transform, star = Obj("Mission_star").transform;
		Vector3 facing = star.forward;
		// Starting low at 9 and high at 0 means the first sample replaces both.
		float low = 9, high = 0;
		for (int i = 0; i < 60; i++) {
			Run("wait 0.05");
			low = Mathf(low, pulse.localScale.x, true); high = Mathf(high, pulse.localScale.x, false);
		}
		Assert.InRange(low, 0.85f, 0.91f);
		Assert.InRange(high, 1.09f, 1.15f);
		// The expected turn is 20 degrees a second over 3.05 s, about 61 degrees around y.
		Quaternion turned = Quaternion.Euler(0, 20 * 3.05f, 0);
		Assert.Equal((turned * facing).x, star.forward.x, 2);
	}

	/// <summary>
	/// Returns the smaller of a and b when min is true, and the larger otherwise; inside this class
	/// the name hides UnityEngine.Mathf.
	/// </summary>
	static float Mathf(float a, float b, bool min) { return min ? System.Math.Min(a, b) : System.Math.Max(a, b); }
}
