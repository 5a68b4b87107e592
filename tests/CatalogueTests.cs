/*
 * Checks the item catalogues: on empty PlayerPrefs, GameManager's Awake fills ten catalogues with
 * fixed counts, all unlocked; a lock state saved once wins over the one passed later; and each
 * DataProvider call gives its own dictionary. Tests run one at a time because PlayerLoop and
 * PlayerPrefs are static and shared.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CatalogueTests
{
	[Fact]
	public void AwakeFillsEveryCatalogueUnlocked()
	{
		// Clears the objects of earlier tests and the PlayerPrefs file, so no lock saved before
		// can carry over.
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		GameManager game = new GameObject("GameManager") { tag = "GameManager" }.AddComponent<GameManager>();
		var catalogues = new[] { game.hairsDictionary, game.hairsDictionary2, game.lipStickDictionary, game.eyeShadesDictionary, game.blushOnDictionary,
			game.lensesDictionary, game.addOnDictionary, game.glassesDictionary, game.characterDictionary, game.makeUpCharacterDictionary };
		Assert.Equal(new[] { 12, 21, 12, 12, 12, 12, 15, 15, 4, 3 }, catalogues.Select(c => c.Count));
		Assert.All(catalogues.SelectMany(c => c.Values), item => Assert.False(item.isLocked));
		Assert.Equal("False", PlayerPrefs.GetString("7_Hair7"));
	}

	[Fact]
	public void ItemSavedUnlockedStaysUnlocked()
	{
		PlayerPrefs.DeleteAll();
		// With nothing saved, the passed true holds; building it with false saves that, so a later
		// true is overridden.
		Assert.True(new BaseItem("1", "New", BaseItem.CurrencyType.Default, 0, true).isLocked);
		new BaseItem("1", "New", BaseItem.CurrencyType.Default, 0, false);
		Assert.False(new BaseItem("1", "New", BaseItem.CurrencyType.Default, 0, true).isLocked);
	}

	[Fact]
	public void EachCallGivesItsOwnDictionary()
	{
		var first = DataProvider.GetGlassesDictionary();
		// Removing and nulling entries in the first copy leaves the second whole: 15 items,
		// Glasses2 intact.
		first.Remove("Glasses1");
		first["Glasses2"] = null;
		var second = DataProvider.GetGlassesDictionary();
		Assert.Equal(15, second.Count);
		Assert.Equal("Glasses2", second["Glasses2"].itemName);
	}
}
