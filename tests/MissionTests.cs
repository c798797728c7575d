using UnityEngine;
using Xunit;
using static Play;

public class MissionTests {
	[Fact] // each kill pays 10 into the save and counts down; the last pays the reward and marks the marker.
	public void Shooting_mission_pays_each_thug_and_the_reward() {
		Game();
		Mission_selector ms = Get<Mission_selector>("Missions_selector");
		Run("enter Beacon_shooting Player", "MissionControl accept_mission", "wait 0.5");
		Assert.True(ms.inMission && Obj("Thug_1").activeInHierarchy);
		Run("Thug_1 take_damage 100");
		Assert.Equal(210, DS.money);
		Assert.Equal(1, ms.thugs_to_kill);
		Run("Thug_2 take_damage 100");
		Assert.Equal(720, DS.money);
		Assert.Equal(720, Int("money"));
		Assert.Equal(8, ms.shooting_markers[0].type);
		Assert.Equal(1, Int("shooting_0"));
	}

	[Fact] // an aborted driving mission leaves no timer running.
	public void Aborted_driving_mission_does_not_fail_later() {
		Game();
		Mission_selector ms = Get<Mission_selector>("Missions_selector");
		Run("enter Beacon_driving Player", "MissionControl accept_mission", "wait 2");
		Assert.True(ms.timed);
		Run("Missions_selector abort_mission", "wait 35");
		Assert.False(ms.timed || ms.mission_failed.activeSelf || Said("FAILED"));
	}

	[Fact] // the timer counts down in whole seconds; time out fails the mission; reaching the target after a restart completes and closes it.
	public void Driving_mission_timer_fails_or_completes() {
		Game();
		Mission_selector ms = Get<Mission_selector>("Missions_selector");
		Run("enter Beacon_driving_2 Player", "MissionControl accept_mission", "wait 5.5");
		Assert.Equal(" --( 14 )--", ms.mission_txt.text);
		Run("wait 15.1");
		Assert.Equal(" --( TIME OUT )--", ms.mission_txt.text);
		Assert.True(ms.mission_failed.activeSelf && !ms.inMission);
		Run("wait 3");
		Assert.False(ms.mission_failed.activeSelf || ms.driving_missions[1].activeSelf);
		Run("enter Beacon_driving_2 Player", "MissionControl accept_mission", "wait 1", "Missions_selector restart_mission", "enter Drive_point Player");
		Assert.Equal(" --( REACHED )--", ms.mission_txt.text);
		Assert.True(ms.mission_comp.activeSelf && !ms.timed);
		Assert.Equal(new[] { 700, 8, 1 }, new[] { Int("money"), ms.driving_markers[1].type, Int("driving_1") });
		Run("wait 5");
		Assert.False(ms.mission_comp.activeSelf || ms.driving_missions[1].activeSelf || ms.AS.isPlaying);
	}

	[Fact] // restart puts the player back at the marker; every fifth restart forces the mid-game ad; marks survive a load.
	public void Restart_returns_to_the_marker_and_every_fifth_shows_the_ad() {
		Game();
		Run("enter Beacon_shooting Player", "MissionControl accept_mission", "move Player 50 0 50", "Missions_selector restart_mission");
		Assert.Equal(Obj("Shooting_marker_1").transform.position, Obj("Player").transform.position);
		Assert.True(Get<Mission_selector>("Missions_selector").inMission);
		for (int i = 0; i < 3; i++) Run("Missions_selector restart_mission");
		Assert.False(Get<Mid_game_Ad>("Intermission").showing_ads);
		Run("Missions_selector restart_mission");
		Assert.True(Get<Mid_game_Ad>("Intermission").showing_ads && Said("interstitial inter-unit shown"));
		Assert.Equal(0, Time.timeScale);
		PlayerPrefs.SetInt("bombing_3", 1);
		Run("GUI change_menu respawn", "wait 8");
		Assert.Equal(8, Get<Mission_selector>("Missions_selector").bombing_markers[3].type);
	}

	[Fact] // the first point shows the next and points the arrow at it; the final one reports "reached".
	public void Two_point_drive_leads_the_arrow_to_the_end() {
		Game();
		Run("enter Beacon_driving Player", "MissionControl accept_mission", "wait 0.3");
		Assert.True(Obj("Drive_point_A").activeSelf && !Obj("Drive_point_B").activeSelf);
		Assert.Equal(Obj("Drive_point_A").transform, Get<Arrow_script>("Arrow").target);
		Run("enter Drive_point_A Player", "wait 0.3");
		Assert.True(!Obj("Drive_point_A").activeSelf && Obj("Drive_point_B").activeSelf);
		Transform arrow = Obj("Arrow").transform;
		Assert.Equal((Obj("Drive_point_B").transform.position - arrow.position).normalized, arrow.forward);
		Assert.False(Get<Mission_selector>("Missions_selector").mission_comp.activeSelf);
		Run("enter Drive_point_B Player");
		Assert.True(Get<Mission_selector>("Missions_selector").mission_comp.activeSelf);
	}

	[Fact] // outside missions the countdown shows 3, 2, 1 and pauses for an ad; in a mission it holds at 15.
	public void Mid_game_ad_counts_down_outside_missions() {
		Game();
		Mid_game_Ad ad = Get<Mid_game_Ad>("Intermission");
		Run("wait 116.5");
		Assert.Equal("3", ad.num_txt.text);
		Run("wait 1");
		Assert.Equal("2", ad.num_txt.text);
		Run("wait 1");
		Assert.Equal("1", ad.num_txt.text);
		Run("wait 1.5");
		Assert.True(ad.showing_ads && Said("interstitial inter-unit shown"));
		Assert.Equal(0, Time.timeScale);
		Run("Loading_wait reset_loader");
		Assert.True(!ad.showing_ads && !ad.loading_txt.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Run("enter Beacon_shooting Player", "MissionControl accept_mission", "wait 120");
		Assert.True(ad.num_txt.text == "" && !ad.back_g.activeSelf && !ad.showing_ads);
		Run("Missions_selector abort_mission", "wait 11.5");
		Assert.Equal("3", ad.num_txt.text);
	}
}
