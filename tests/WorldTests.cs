using UnityEngine;
using Xunit;
using static Play;

public class WorldTests {
	[Fact] // Job 29: a target at 0 puts what its type names at its place and is hidden.
	public void Target_killed_leaves_its_remains() {
		Game();
		Run("Target deal_damage 30");
		Assert.True(Obj("Target").activeSelf);
		Run("Target deal_damage 30");
		Assert.False(Obj("Target").activeSelf);
		Assert.Equal(new Vector3(0, 0, 30), GameObject.Find("explosion(Clone)").transform.position);
		Get<Target_script>("Target").object_type = "thug";
		Get<Target_script>("Target").Kill();
		Assert.Equal("money", GameObject.Find("Money_drop(Clone)").GetComponent<loot_script>().type);
	}

	[Fact] // Job 29: despawnonhidden hides its object once it leaves the main camera's view.
	public void Despawn_on_hidden() {
		Game();
		Run("wait 0.1");
		Assert.True(Obj("Street_sign").activeSelf);
		Run("move Street_sign 30 0 0");
		Assert.False(Obj("Street_sign").activeSelf);
	}
}
