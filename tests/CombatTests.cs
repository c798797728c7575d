using UnityEngine;
using Xunit;
using static Play;

public class CombatTests {
	[Fact] // Job 16: slots 0 and 8 always, 1..7 from the save; prev_weapon equips as next_weapon does.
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

	[Fact] // Job 17: the fire button shoots each fire-rate through the camera's centre; the pointer shows a hit.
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
}
