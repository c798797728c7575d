/*
 * Drives the gameplay scene's shops, beacons, inventory, property and pickups through typed
 * commands, then checks money, ownership flags, panels and PlayerPrefs. Most tests start with
 * Game(), so money begins at the new game's 200 and every price shows up as a difference from it.
 * Entering a beacon opens its window, and confirm acts on that beacon's place. The property test
 * instead sets PlayerPrefs before continue_game, so that it starts with the property already
 * owned.
 */
using UnityEngine;
using Xunit;
using static Play;

public class ShopTests {
	[Fact]
	public void Weapon_shop_confirms_a_price_it_can_pay() {
		Game();
		garage_script shop = Get<garage_script>("Weapon_shop");
		// With 200, the price of weapon 4 cannot be paid, so no_money shows instead of the
		// confirmation.
		Run("Weapon_shop select_car 1", "Weapon_shop select_car 4");
		Assert.True(!shop.confirm_msg.activeSelf && shop.no_money.activeSelf);
		Run("Weapon_shop close_window");
		Assert.False(shop.no_money.activeSelf);
		DS.money = 1000;
		// deny_order closes the confirmation without buying, so the next select_car has to open it
		// again.
		Run("Weapon_shop select_car 3", "Weapon_shop deny_order");
		Assert.False(shop.confirm_msg.activeSelf);
		Run("Weapon_shop select_car 3");
		Assert.True(shop.confirm_msg.activeSelf);
		Assert.Equal(300, shop.current_p);
		Run("Weapon_shop confirm_order");
		// 1000 less the price of 300 leaves 700, both in DS and in PlayerPrefs, and w3 is marked
		// as owned in both.
		Assert.Equal(new[] { 700, 1, 700, 1 }, new[] { DS.money, DS.w3, Int("money"), Int("w3") });
		// After the purchase, weapon 3 switches to its "no" object and weapon 4 shows "yes" with
		// the label 600.
		Assert.True(!shop.confirm_msg.activeSelf && shop.car3_no.activeSelf && !shop.car3_yes.activeSelf && shop.car4_yes.activeSelf);
		Assert.Equal("600", shop.car4_label.text);
	}

	[Fact]
	public void Headquarters_places_an_owned_car_at_the_nearest_spawner() {
		Game();
		// Car 2 is not owned yet, so the car stays hidden and the garage screen stays open.
		Run("GUI change_menu home", "HQ_menu select_car 2");
		Assert.False(Obj("Garage_car_2").activeSelf);
		Assert.True(Get<Gameplay_menu_control>("GUI").garage_s.activeSelf);
		DS.car2 = 1;
		Run("HQ_menu select_car 2");
		Assert.True(Obj("Garage_car_2").activeSelf && !Obj("Garage_car_1").activeSelf && !Get<Gameplay_menu_control>("GUI").garage_s.activeSelf);
		// The car is expected at the position of the spawner nearest the player.
		Assert.Equal(new Vector3(0, 0, 20), Obj("Garage_car_2").transform.position);
		Assert.True(Get<Headquarters_menu>("HQ_menu").car2_yes.activeSelf);
	}

	[Fact] // the garage's direct spawn places car N at the nearest spawner, with no ownership check.
	public void Garage_direct_spawn_places_the_car_at_the_nearest_spawner() {
		Game();
		// car3 is never set in DS, so the spawn goes ahead without ownership.
		Run("enter Beacon_Garage Player", "Beacon_window confirm", "Weapon_shop direct_spawn 3");
		Assert.True(Obj("Garage_car_3").activeSelf && !Get<Gameplay_menu_control>("GUI").garage_s.activeSelf);
		Assert.Equal(new Vector3(0, 0, 20), Obj("Garage_car_3").transform.position);
	}

	[Fact]
	public void Beacons_open_their_places() {
		Game();
		becon_event_handler w = Get<becon_event_handler>("Beacon_window");
		Run("enter Beacon_Headquarters Player");
		Assert.True(w.window_bg.activeSelf);
		Assert.Equal("Headquarters", w.pla_t.text);
		Run("Beacon_window confirm");
		Assert.True(Get<Gameplay_menu_control>("GUI").garage_s.activeSelf);
		Run("exit Beacon_Headquarters Player");
		Assert.False(w.window_bg.activeSelf);
		Run("GUI change_menu none", "enter Beacon_Shop Player", "Beacon_window confirm");
		Assert.True(Get<Gameplay_menu_control>("GUI").garage_s.activeSelf);
		Run("enter Beacon_shooting Player");
		Assert.True(Get<MissionControl>("MissionControl").window_s.activeSelf);
		Run("MissionControl deny_mission");
		Assert.False(Get<MissionControl>("MissionControl").window_s.activeSelf);
	}

	[Fact] // the hospital sells a health item for 100, unless short of money or space; a used slot is filled again.
	public void Hospital_sells_health_items() {
		Game();
		Inventory_script inv = Get<Inventory_script>("Inventory");
		Run("enter Beacon_Hospital Player", "Beacon_window confirm");
		// 200 less the price of 100 leaves 100, and the window closes after the sale.
		Assert.Equal(100, DS.money);
		Assert.Equal(new[] { "health" }, inv.list_of_items);
		Assert.False(Get<becon_event_handler>("Beacon_window").window_bg.activeSelf);
		// The first confirm buys a second item and spends the last 100; the second confirm finds 0
		// and shows the money notice.
		Run("enter Beacon_Hospital Player", "Beacon_window confirm", "Beacon_window confirm");
		Assert.Equal(0, DS.money);
		Assert.True(inv.no_money.activeSelf);
		Assert.Equal("Not enough money", inv.notice_txt.text);
		DS.money = 1000;
		// Two health items and four bombs fill all six slots, so the sale is refused and the money
		// stays at 1000.
		for (int i = 0; i < 4; i++) inv.add_item("bomb");
		Run("Beacon_window confirm");
		Assert.Equal("No space left", inv.notice_txt.text);
		Assert.Equal(1000, DS.money);
		// Using slot 0 frees it, so the next sale puts health there and charges 100.
		Run("Inventory use_item 0", "Beacon_window confirm");
		Assert.Equal(900, DS.money);
		Assert.Equal("health", inv.list_of_items[0]);
		// The list already has six entries, and adding one more leaves the count at six.
		inv.add_item("key");
		Assert.Equal(6, inv.list_of_items.Count);
	}

	[Fact] // an investment is bought once, then opens the property screen.
	public void Investment_buys_the_property_then_opens_it() {
		Game();
		Becon_setup b = Get<Becon_setup>("Beacon_Investment");
		Run("enter Beacon_Investment Player", "Beacon_window confirm");
		Assert.True(Get<Inventory_script>("Inventory").no_money.activeSelf);
		// From 1500 the purchase leaves 500, so the investment costs 1000.
		DS.money = 1500;
		Run("Beacon_window confirm");
		Assert.Equal(new[] { 500, 1, 1 }, new[] { DS.money, DS.p1, Int("p1") });
		Assert.True(b.active_investment && Get<property_script>("Beacon_Investment").started);
		Run("enter Beacon_Investment Player");
		// Once the property is owned, the window shows desc2, and confirm opens the property
		// screen instead of buying again.
		Assert.Equal(b.desc2, Get<becon_event_handler>("Beacon_window").desc_t.text);
		Run("Beacon_window confirm");
		Assert.True(Get<Gameplay_menu_control>("GUI").pro_screen.activeSelf);
	}

	[Fact]
	public void Inventory_shows_items_and_uses_health() {
		Game();
		Inventory_script inv = Get<Inventory_script>("Inventory");
		Run("Inventory add_item bomb", "Inventory add_item health");
		// The slots take their sprites by item: a bomb uses inv_sprites[2], health uses
		// inv_sprites[0], and an empty slot uses inv_sprites[5].
		Assert.Equal(inv.inv_sprites[2], inv.items_images[0].sprite);
		Assert.Equal(inv.inv_sprites[0], inv.items_images[1].sprite);
		Get<Game_Manager>("Game_Manager").health = 30;
		Run("Inventory use_item 1", "Inventory use_item 0");
		// Health goes from 30 to 160. Using slot 0 leaves the bomb where it is, and only the
		// health slot becomes "empty".
		Assert.Equal(160, Get<Game_Manager>("Game_Manager").health);
		Assert.Equal(new[] { "bomb", "empty" }, inv.list_of_items);
		Assert.Equal(inv.inv_sprites[5], inv.items_images[1].sprite);
		Run("Inventory remove_item 0", "Inventory show_no_money", "Inventory hide_no_money");
		Assert.Equal(inv.inv_sprites[5], inv.items_images[0].sprite);
		Assert.False(inv.no_money.activeSelf);
	}

	[Fact] // an owned property counts down in whole seconds, then collect pays and starts again.
	public void Property_pays_when_its_time_is_up() {
		Host.Start();
		PlayerPrefs.SetInt("p1", 1);
		// FST lets continue_game leave the menu, and p1 makes the property start as owned.
		PlayerPrefs.SetInt("FST", 1);
		Run("wait 7.5", "MainMenu continue_game", "wait 7.5");
		property_script pro = Get<property_script>("Beacon_Investment");
		Assert.True(pro.started);
		Run("wait 10.3");
		// The timer shows whole seconds: 10.3 s in it reads 20, and after 20 s more the countdown
		// is over, the timer is hidden and collect shows.
		Assert.Equal("20", pro.timer_text.text);
		Assert.False(pro.collect_btn.activeSelf);
		Run("wait 20");
		Assert.True(pro.collect_btn.activeSelf && !pro.timer_go.activeSelf);
		Run("Beacon_Investment collect", "wait 1");
		// Continue keeps no money, so the single collect pays 150 and saves it.
		Assert.Equal(new[] { 150, 150 }, new[] { DS.money, Int("money") });
		Assert.True(pro.timer_go.activeSelf && !pro.collect_btn.activeSelf);
	}

	[Fact]
	public void Pickups_give_money_or_health_and_go() {
		Game();
		Get<Game_Manager>("Game_Manager").health = 20;
		Run("enter Money_pickup Player", "enter Health_pickup Player");
		// The money pickup adds 50 and saves it, health goes from 20 to 160, and both pickups are
		// destroyed.
		Assert.Equal(new[] { 250, 250, 160 }, new[] { DS.money, Int("money"), Get<Game_Manager>("Game_Manager").health });
		Assert.Null(Obj("Money_pickup"));
		Assert.Null(Obj("Health_pickup"));
	}
}
