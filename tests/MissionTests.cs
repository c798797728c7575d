using UnityEngine;
using Xunit;
using static Play;

public class MissionTests {
	[Fact] // Job 18: each kill pays 10 into the save and counts down; the last pays the reward and marks the marker.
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

	[Fact] // Job 18: an aborted driving mission leaves no timer running.
	public void Aborted_driving_mission_does_not_fail_later() {
		Game();
		Mission_selector ms = Get<Mission_selector>("Missions_selector");
		Run("enter Beacon_driving Player", "MissionControl accept_mission", "wait 2");
		Assert.True(ms.timed);
		Run("Missions_selector abort_mission", "wait 35");
		Assert.False(ms.timed || ms.mission_failed.activeSelf || Said("FAILED"));
	}
}
