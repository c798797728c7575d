/*
 * Checks that save_game writes DataSave's fields to PlayerPrefs, that load_game reads them back,
 * and that reset_saves writes the starter values; the field we1 is stored under the key "w1".
 */
using UnityEngine;
using Xunit;
using static Play;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests {
	[Fact] // money, cars, weapons and properties go to PlayerPrefs and come back; reset_saves writes a fresh save.
	public void Save_load_and_reset() {
		Host.Start();
		DataSave ds = DS;
		ds.money = 1234; ds.car3 = 1; ds.we1 = 1; ds.w7 = 1; ds.p6 = 1;
		Run("DataSave save_game");
		Assert.Equal(new[] { 1234, 1, 1, 1, 1 }, new[] { Int("money"), Int("car3"), Int("w1"), Int("w7"), Int("p6") });
		// Zeroing the fields first shows that the values after load_game come from PlayerPrefs.
		ds.money = 0; ds.car3 = 0; ds.we1 = 0; ds.w7 = 0; ds.p6 = 0;
		Run("DataSave load_game");
		Assert.Equal(new[] { 1234, 1, 1, 1, 1 }, new[] { ds.money, ds.car3, ds.we1, ds.w7, ds.p6 });
		Run("DataSave reset_saves");
		Assert.Equal(new[] { 200, 0, 1, 1, 0, 0 }, new[] { Int("money"), Int("car3"), Int("w1"), Int("w2"), Int("w7"), Int("p6") });
	}
}
