using UnityEngine;
using Xunit;
using static Play;

public class StartTests {
	[Fact] // Job 1
	public void Boot_fills_the_bar_then_loads_the_menu_and_the_game_keeping_the_lasting_objects() {
		Host.Start();
		Host.Command("wait 1");
		Assert.Equal(220 - 0.5f * 61, Get<Loading_screen>("Loading").loading_bar.localPosition.x);
		Assert.Contains(Get<tip_script>("Loading").tipTXT.text, Get<tip_script>("Loading").list_of_tips);
		Assert.True(Said("ad: banner banner-unit loaded") && Said("ad: banner banner-unit hidden") && Said("ad: interstitial inter-unit loaded"));
		Assert.False(Said("interstitial inter-unit shown"));
		Host.Wait(6.5f);
		Assert.Equal("Menu", Scene);
		Assert.False(Said("interstitial inter-unit shown"));
		PlayerPrefs.SetInt("Ad shown", 1);
		Run("MainMenu new_game", "wait 0.1");
		Assert.Equal("loadlvls", Scene);
		Host.Wait(7.4f);
		Assert.Equal(Scenes.Gameplay, Scene);
		Assert.True(Said("interstitial inter-unit shown"));
		foreach (string name in new[] { "DataSave", "SF", "Branding", "pre_close" }) Assert.NotNull(GameObject.Find(name));
	}

	[Fact] // Job 2
	public void Main_menu_shows_the_saved_money_and_toggles_its_panels() {
		Host.Start();
		PlayerPrefs.SetInt("money", 700);
		Host.Wait(7.5f);
		MainMenu_script mm = Get<MainMenu_script>("MainMenu");
		Assert.Equal("700", mm.money_txt.text);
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
		Assert.True(mm.cont_btn.activeSelf && !mm.cont_btn2.activeSelf);
	}

	[Fact] // Job 4
	public void Continue_needs_a_started_game_and_keeps_the_save() {
		Host.Start();
		PlayerPrefs.SetInt("money", 900);
		PlayerPrefs.SetInt("w5", 1);
		Host.Wait(7.5f);
		Run("MainMenu continue_game", "wait 1");
		Assert.Equal("Menu", Scene);
		PlayerPrefs.SetInt("FST", 1);
		Run("MainMenu continue_game", "wait 8");
		Assert.Equal(Scenes.Gameplay, Scene);
		Assert.Equal(900, DS.money);
		Assert.Equal(1, DS.w5);
	}
}
