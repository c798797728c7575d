using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests {
	// Job 30: money, cars, weapons and properties go to PlayerPrefs and come back; reset_saves writes a fresh save.
	[Fact]
	public void Save_load_and_reset() {
		Engine.Reset();
		DataSave ds = new GameObject("DataSave").AddComponent<DataSave>();
		ds.money = 1234; ds.car3 = 1; ds.we1 = 1; ds.w7 = 1; ds.p6 = 1;
		ds.save_game();
		Assert.Equal(1234, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("w1"));
		ds.money = 0; ds.car3 = 0; ds.we1 = 0; ds.w7 = 0; ds.p6 = 0;
		ds.load_game();
		Assert.Equal(new[] { 1234, 1, 1, 1, 1 }, new[] { ds.money, ds.car3, ds.we1, ds.w7, ds.p6 });
		ds.reset_saves();
		Assert.Equal(new[] { 200, 0, 1, 1, 0, 0 }, new[] { PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("car3"), PlayerPrefs.GetInt("w1"), PlayerPrefs.GetInt("w2"), PlayerPrefs.GetInt("w7"), PlayerPrefs.GetInt("p6") });
	}
}
