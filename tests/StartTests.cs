/*
 * Boots from scene 0 and checks the loading bar and tips, the scene order to the gameplay scene,
 * the main menu panels, and the PlayerPrefs that new_game and continue_game use. Calls to ads,
 * billing, sound and links are checked through the lines they leave in Engine.output. Host.Wait
 * and the typed "wait" command both move game time forward. The exit-prompt test also checks
 * Time.timeScale, since the prompt pauses the game.
 */
using UnityEngine;
using Xunit;
using static Play;

public class StartTests {
	[Fact]
	public void Boot_fills_the_bar_then_loads_the_menu_and_the_game_keeping_the_lasting_objects() {
		Host.Start();
		Host.Command("wait 1");
		// After 1 s the bar's x is 220 - 0.5 × 61 = 189.5.
		Assert.Equal(220 - 0.5f * 61, Get<Loading_screen>("Loading").loading_bar.localPosition.x);
		Assert.Contains(Get<tip_script>("Loading").tipTXT.text, Get<tip_script>("Loading").list_of_tips);
		Assert.True(Said("ad: banner banner-unit loaded") && Said("ad: banner banner-unit hidden") && Said("ad: interstitial inter-unit loaded"));
		Assert.False(Said("interstitial inter-unit shown"));
		Host.Wait(6.5f);
		Assert.Equal("Menu", Scene);
		Assert.False(Said("interstitial inter-unit shown"));
		PlayerPrefs.SetInt("Ad shown", 1);
		Run("MainMenu new_game", "wait 0.1");
		// new_game goes through the "loadlvls" scene before the gameplay scene.
		Assert.Equal("loadlvls", Scene);
		Host.Wait(7.4f);
		Assert.Equal(Scenes.Gameplay, Scene);
		Assert.True(Said("interstitial inter-unit shown"));
		// These objects are still there after two scene loads.
		foreach (string name in new[] { "DataSave", "SF", "Branding", "pre_close" }) Assert.NotNull(GameObject.Find(name));
	}

	[Fact]
	public void Main_menu_shows_the_saved_money_and_toggles_its_panels() {
		Host.Start();
		PlayerPrefs.SetInt("money", 700);
		Host.Wait(7.5f);
		MainMenu_script mm = Get<MainMenu_script>("MainMenu");
		Assert.Equal("700", mm.money_txt.text);
		// There is money but no FST, so cont_btn2 is shown in place of cont_btn.
		Assert.True(mm.play_menu.activeSelf && !mm.cont_btn.activeSelf && mm.cont_btn2.activeSelf);
		Run("MainMenu setting_btn");
		Assert.True(mm.setting_menu.activeSelf && !mm.play_menu.activeSelf);
		Run("MainMenu setting_btn");
		Assert.True(mm.menu_off.activeSelf && !mm.setting_menu.activeSelf);
		Run("MainMenu shop_btn");
		Assert.True(mm.shop_menu.activeSelf);
		Run("MainMenu back_btn", "MainMenu start_btn");
		Assert.True(mm.play_menu.activeSelf && !mm.menu_off.activeSelf);
		Run("MainMenu start_btn");
		Assert.True(mm.menu_off.activeSelf);
		Assert.True(Said("sound: btn"));
		PlayerPrefs.SetInt("FST", 1);
		Host.Command("wait 0.1");
		// FST set while the menu is open swaps the two buttons within 0.1 s.
		Assert.True(mm.cont_btn.activeSelf && !mm.cont_btn2.activeSelf);
	}

	[Fact]
	public void New_game_resets_the_save_to_the_starter_kit() {
		Host.Start();
		foreach (string key in new[] { "w3", "w5", "car2", "p1" }) PlayerPrefs.SetInt(key, 1);
		PlayerPrefs.SetInt("money", 5000);
		Host.Wait(7.5f);
		Obj("MainMenu").SendMessage("new_game");
		// new_game sets these three keys to 1 and shows the interstitial at once, before any wait.
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Int("FST"), Int("Ad shown"), Int("limit_preclose") });
		Assert.True(Said("interstitial inter-unit shown"));
		// Whatever was saved before, money goes back to 200 and only weapons 1 and 2 stay owned,
		// in DS and in PlayerPrefs alike.
		Assert.Equal(new[] { 200, 1, 1, 0, 0, 0, 0 }, new[] { DS.money, DS.we1, DS.w2, DS.w3, DS.w5, DS.car2, DS.p1 });
		Assert.Equal(new[] { 200, 1, 1, 0, 0, 0 }, new[] { Int("money"), Int("w1"), Int("w2"), Int("w5"), Int("car2"), Int("p1") });
		Host.Wait(7.5f);
		Assert.Equal(Scenes.Gameplay, Scene);
	}

	[Fact] // the billing stand-in answers unpaid; only a test answers paid.
	public void Shop_packs_grant_their_coins_only_when_paid() {
		Menu();
		Run("MainMenu offer2", "MainMenu special_offer1");
		Assert.Equal(0, DS.money);
		Assert.True(Said("billing: pack2 unpaid"));
		// From here on, Billing reports every product as paid.
		Billing.answer = product => true;
		Run("MainMenu offer2");
		Assert.Equal(2500, DS.money);
		Assert.Equal(2500, Int("money"));
		Run("MainMenu new_game", "wait 8", "Shop buy_special2");
		// After the new game's 200, buy_special2 brings money to 20200, so it adds 20000.
		Assert.Equal(20200, Int("money"));
	}

	[Fact]
	public void Continue_needs_a_started_game_and_keeps_the_save() {
		Host.Start();
		PlayerPrefs.SetInt("money", 900);
		PlayerPrefs.SetInt("w5", 1);
		Host.Wait(7.5f);
		// Without FST, continue_game stays in the menu.
		Run("MainMenu continue_game", "wait 1");
		Assert.Equal("Menu", Scene);
		PlayerPrefs.SetInt("FST", 1);
		Run("MainMenu continue_game", "wait 8");
		Assert.Equal(Scenes.Gameplay, Scene);
		Assert.Equal(900, DS.money);
		Assert.Equal(1, DS.w5);
	}

	[Fact]
	public void A_typed_mistake_is_reported_in_one_line_and_the_session_goes_on() {
		Menu();
		Run("show Nobody", "wait", "key Nokey", "MainMenu new_game");
		// Each failing command is reported on one line, and the commands after it still run.
		Assert.True(Said("cannot do \"show Nobody\": no object Nobody") && Said("cannot do \"wait\"") && Said("cannot do \"key Nokey\""));
		Host.Wait(7.5f);
		Assert.Equal("City", Scene);
	}

	[Fact]
	public void Links_open_the_more_games_and_store_pages() {
		Menu();
		Run("MainMenu more_btn", "pre_close rate_btn", "MainMenu self_adv2");
		Assert.True(Said("open url: https://example.com/more-games") && Said("open url: https://play.google.com/store/apps/details") && Said("Self Adv2"));
		Run("MainMenu new_game", "wait 8", "GUI more_games");
		// Both the menu and the gameplay GUI log the more-games link, so it appears twice.
		Assert.Equal(2, Engine.output.FindAll(l => l.Contains("more-games")).Count);
	}

	[Fact] // the key opens the prompt and pauses; closing resumes only when Screen is 1.
	public void Exit_prompt_pauses_and_resumes_by_the_Screen_rule() {
		Game();
		GameObject screen = Get<pre_close>("pre_close").pre_screen;
		GameObject cam = Get<Gameplay_menu_control>("GUI").camera_ob;
		Run("key Escape");
		Assert.True(screen.activeSelf && !cam.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Run("key Menu");
		Assert.True(!screen.activeSelf && cam.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// When the pause menu is open, no_btn closes the prompt but time stays at 0.
		Run("GUI change_menu pause", "key Home", "pre_close no_btn");
		Assert.False(screen.activeSelf);
		Assert.Equal(0, Time.timeScale);
		// With limit_preclose set, Escape no longer opens the prompt, and yes_btn still quits.
		PlayerPrefs.SetInt("limit_preclose", 1);
		Run("key Escape");
		Assert.False(screen.activeSelf);
		Run("pre_close yes_btn");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Ads_show_and_reload() {
		Host.Start();
		Engine.output.Clear();
		Run("Branding call_admob_inter", "Branding call_admob_banner", "Branding destroy_banner");
		// Showing the interstitial is followed by loading a new one.
		Assert.Equal(new[] { "ad: interstitial inter-unit shown", "ad: interstitial inter-unit loaded", "ad: banner banner-unit shown", "ad: banner banner-unit hidden" },
			Engine.output.FindAll(l => l.StartsWith("ad:")));
	}
}
