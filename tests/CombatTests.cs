using UnityEngine;
using Xunit;
using static Play;

public class CombatTests {
	[Fact] // slots 0 and 8 always, 1..7 from the save; prev_weapon equips as next_weapon does.
	public void Weapons_step_over_owned_slots_and_equip() {
		Game();
		Weapons ww = Get<Weapons>("Player");
		Run("Player next_weapon");
		Assert.Equal(1, ww.weapon_selected);
		Assert.Equal("melee", ww.current_type);
		Run("Player next_weapon", "Player next_weapon");
		Assert.Equal(8, ww.weapon_selected);
		Assert.True(Obj("weapon_8").activeSelf && !Obj("weapon_2").activeSelf);
		Assert.Equal(ww.weapons_sprites[8], ww.weapon_chosen.sprite);
		Run("Player prev_weapon");
		Assert.Equal(2, ww.weapon_selected);
		Assert.Equal(ww.weapons[1], ww.current_weapon);
		Assert.Equal(25, ww.current_dmg);
		Assert.Equal(0.5f, Get<gun_control>("Player").shooting_rate);
		Run("Player next_weapon", "Player next_weapon");
		Assert.Equal(0, ww.weapon_selected);
		Assert.Equal("unarmed", ww.current_type);
	}

	[Fact] // the fire button shoots each fire-rate through the camera's centre; the pointer shows a hit.
	public void Fire_button_shoots_the_target_in_the_middle_of_the_view() {
		Game();
		gun_control gc = Get<gun_control>("Player");
		Run("Player next_weapon", "Player next_weapon", "move Ped_1 0 0 8", "Player fire_button true", "wait 1.1");
		Assert.Equal(50, Get<Health_script>("Ped_1").health);
		Assert.Equal(gc.shooting_hitting_s, gc.Pointer.sprite);
		Run("Player fire_button false", "move Ped_1 20 0 8", "Player fire_button true", "wait 0.6", "Player fire_button false");
		Assert.Equal(gc.shooting_s, gc.Pointer.sprite);
		Assert.Equal(50, Get<Health_script>("Ped_1").health);
	}

	[Fact] // weapons 4..8 use ammunition; the reload button shows when low, an empty gun clicks, reload refills after 3 s.
	public void Guns_use_ammunition_and_reload() {
		Game();
		gun_control gc = Get<gun_control>("Player");
		DS.w4 = 1;
		Run("Player next_weapon", "Player next_weapon", "Player next_weapon");
		Assert.Equal(4, gc.current_weapon);
		gc.bullets_count[0] = -20;
		Run("Player fire_button true", "wait 1", "Player fire_button false");
		Assert.Equal(0, gc.bullets_count[0]);
		Assert.True(gc.reload_btn.activeSelf && Said("sound: empty_s"));
		Run("Player reload_gun");
		Assert.True(!gc.reload_btn.activeSelf && gc.reloading_bool);
		Run("wait 3");
		Assert.Equal(-220, gc.bullets_count[0]);
		Assert.False(gc.reloading_bool);
	}

	[Fact] // a starter weapon counts no ammunition, so it fires after a counted gun has run dry.
	public void Starter_pistol_fires_after_a_counted_gun_runs_dry() {
		Game();
		DS.w4 = 1;
		Run("Player next_weapon", "Player next_weapon", "Player next_weapon");
		Get<gun_control>("Player").bullets_count[0] = 0;
		Run("wait 0.1", "Player prev_weapon", "move Ped_1 0 0 8", "face Player Ped_1", "Player fire_button true", "wait 1.1");
		Assert.Equal(50, Get<Health_script>("Ped_1").health);
	}

	[Fact] // melee hits pedestrians and thugs within 4; a shot scares the pedestrians near the player.
	public void Melee_hits_near_targets_and_shots_scare_pedestrians() {
		Game();
		Run("move Ped_1 0 0 3", "Player melee_attack");
		Assert.Equal(97, Get<Health_script>("Ped_1").health);
		Assert.Equal(100, Get<Health_script>("Ped_2").health);
		Assert.Equal(Get<gun_control>("Player").shooting_hitting_s, Get<gun_control>("Player").Pointer.sprite);
		Run("move Ped_2 0 0 -15", "Player scare_people");
		Assert.NotEqual(1f, Get<PedestrianController>("Ped_2").speed);
	}

	[Fact] // within 20 a thug turns on the player and fires every second; a dead one despawns after 3 s; the spawner resets it beyond 50.
	public void Thugs_fire_die_despawn_and_come_back() {
		Game();
		Run("move Ped_1 100 0 100", "move Ped_2 100 0 -100", "enter Beacon_shooting Player", "MissionControl accept_mission", "wait 1.05");
		Thug_script thug = Get<Thug_script>("Thug_1");
		Assert.True(thug.alert_to_player && thug.ANI.GetBool("shooting"));
		Assert.Equal(2, Engine.output.FindAll(l => l == "sound: hit_p" || l == "sound: miss_p").Count);
		Run("Thug_1 take_damage 100", "wait 3.1");
		Assert.False(Obj("Thug_1").activeSelf);
		Run("move Player 0 0 -100", "wait 0.1");
		Assert.False(Obj("Thug_2").activeSelf);
		Run("move Player 0 0 0", "wait 0.1");
		Assert.True(Obj("Thug_1").activeSelf && Obj("Thug_2").activeSelf && !thug.dead);
	}

	[Fact] // a thug's shot hits 20 in 21 below 10 units, 11 in 21 up to 20, and 6 in 21 beyond.
	public void Thug_hit_chance_falls_with_distance() {
		Game();
		Run("move Ped_1 100 0 100", "move Ped_2 100 0 -100", "enter Beacon_shooting Player", "MissionControl accept_mission");
		Get<Game_Manager>("Game_Manager").health = 100000;
		foreach (float z in new[] { 7f, -3f, -15f }) {
			Run("move Player 2 0 " + z);
			Engine.output.Clear();
			Host.Wait(100);
			int hits = Engine.output.FindAll(l => l == "sound: hit_p").Count, misses = Engine.output.FindAll(l => l == "sound: miss_p").Count;
			Assert.InRange(hits + misses, 190, 202);
			Assert.InRange(hits / (float)(hits + misses), z > 0 ? 0.88f : z > -10 ? 0.42f : 0.18f, z > 0 ? 1 : z > -10 ? 0.63f : 0.4f);
		}
	}

	[Fact] // a random body, police from index 5; scared: flee or attack (police always) and shoot every second when clear of "city"; a recycled ped lives again.
	public void Pedestrians_flee_or_attack_and_die() {
		Game();
		ped_control ped = Get<ped_control>("Ped_1");
		Assert.True(ped.ped_selected.activeSelf);
		Assert.Equal(System.Array.IndexOf(ped.peds, ped.ped_selected) >= 5, ped.police);
		Assert.Contains(Get<random_texture>("Ped_1").MAT.material, new[] { "t1", "t2", "t3", "t4", "t5" }, new NameIs());
		Get<TSTrafficAI>("Ped_1").steering = 0.5f;
		Run("wait 0.1");
		Assert.Equal(22.5f, ped.GetComponent<Animator>().GetFloat("Direction"));
		ped.police = true;
		Run("move Ped_1 0 0 19", "Ped_1 get_scared", "wait 1");
		Assert.True(ped.Gun.activeSelf && ped.ped_selected.GetComponent<Animator>().GetBool("Shooting"));
		Assert.Equal(0, ped.PCC.speed);
		Assert.True(Said("sound: hit_p") || Said("sound: miss_p"));
		Engine.output.Clear();
		Run("move city 0 0 9.5", "wait 2");
		Assert.False(Said("sound: hit_p") || Said("sound: miss_p"));
		Run("hit Ped_2 Player_car 2");
		Assert.True(Get<PedestrianController>("Ped_2").enabled);
		ped_control ped2 = Get<ped_control>("Ped_2");
		ped2.police = true;
		Run("move Ped_2 0 0 18", "Ped_2 get_scared", "hit Ped_2 Player_car 5", "hit Ped_1 Player_car 5");
		Assert.True(ped2.Gun.activeSelf);
		Assert.False(ped2.PCC.enabled);
		Run("wait 10");
		Assert.False(Obj("Ped_2").activeSelf);
		Obj("Ped_1").SetActive(true);
		Obj("Ped_2").SetActive(true);
		Assert.Single(ped.peds, body => body.activeSelf);
		Assert.Equal(System.Array.IndexOf(ped2.peds, ped2.ped_selected) >= 5, ped2.police);
		Assert.False(ped2.police || ped2.Gun.activeSelf);
		Assert.True(ped.PCC.enabled && ped.TSAI.enabled && ped.TSN.enabled);
		Run("hit Ped_1 Player_car 5");
		Assert.False(ped.PCC.enabled);
	}

	class NameIs : System.Collections.Generic.IEqualityComparer<object> {
		public new bool Equals(object a, object b) { return a.ToString() == b.ToString(); }
		public int GetHashCode(object o) { return 0; }
	}
}
