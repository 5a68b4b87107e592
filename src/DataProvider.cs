/*
 * Builds fixed catalogues of selectable characters and cosmetic items as dictionaries keyed by
 * string id. Each method creates and fills a new Dictionary on every call, so changes to one
 * result do not reach another or later calls. Every entry repeats its key as the first constructor
 * argument and passes the same CurrencyType.Default, 0 and false, so entries differ only in id and
 * name. Character catalogues count from "0", the numbered item catalogues count from "1", and the
 * add-on and glasses catalogues use the name as the key.
 */
using UnityEngine;
using System.Collections.Generic;

public static class DataProvider  {

    /// <summary>
    /// Three makeup characters under keys "0" to "2"; looking up "3" finds nothing, and the indexer
    /// would throw KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, BaseItem> GetCharacterDictionaryMakeUp()
	{
        // Dictionary.Add throws ArgumentException on a repeated key, so a duplicated line fails on
        // the first call instead of overwriting.
        Dictionary<string, BaseItem> CharDict = new Dictionary<string, BaseItem>();
        // The first argument repeats the key; keeping the two identical lets a lookup by an item's
        // own id find it.
        CharDict.Add("0", new BaseItem("0", "April", BaseItem.CurrencyType.Default, 0, false));
        CharDict.Add("1", new BaseItem("1", "Amelia", BaseItem.CurrencyType.Default, 0, false));
        CharDict.Add("2", new BaseItem("2", "Florence", BaseItem.CurrencyType.Default, 0, false));
		return CharDict;
	}

    /// <summary>
    /// Four hair characters, keys "0" to "3"; the numbering matches the makeup list but runs one
    /// further, so "3" exists here and not there.
    /// </summary>
    public static Dictionary<string, BaseItem> GetCharacterDictionaryHair()
    {
        Dictionary<string, BaseItem> CharDict = new Dictionary<string, BaseItem>();
        CharDict.Add("0", new BaseItem("0", "Jenny", BaseItem.CurrencyType.Default, 0, false));
        CharDict.Add("1", new BaseItem("1", "Sandy", BaseItem.CurrencyType.Default, 0, false));
        CharDict.Add("2", new BaseItem("2", "Mauli", BaseItem.CurrencyType.Default, 0, false));
        CharDict.Add("3", new BaseItem("3", "Mia", BaseItem.CurrencyType.Default, 0, false));
        return CharDict;
    }

    /// <summary>
    /// Twelve lipsticks keyed "1" to "12", all named Lipstick, so the key is the only field that
    /// tells them apart. A zero-based index must be shifted by one before lookup: index 0 maps to
    /// "1", index 11 to "12".
    /// </summary>
    public static Dictionary<string, BaseItem> GetLipsStickDictionary()
    {
        Dictionary<string, BaseItem> ItemDict = new Dictionary<string, BaseItem>();

        ItemDict.Add("1", new BaseItem("1", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("2", new BaseItem("2", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("3", new BaseItem("3", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("4", new BaseItem("4", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("5", new BaseItem("5", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("6", new BaseItem("6", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("7", new BaseItem("7", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("8", new BaseItem("8", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("9", new BaseItem("9", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        // Dictionary documents no enumeration order, so a sequence from "1" to "12" is only
        // certain when the keys are looked up one by one.
        ItemDict.Add("10", new BaseItem("10", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("11", new BaseItem("11", "Lipstick", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("12", new BaseItem("12", "Lipstick", BaseItem.CurrencyType.Default, 0, false));

        return ItemDict;
    }
    /// <summary>
    /// Twelve eye shades, keys "1" to "12", every name Eyeshade; the key range matches the lipstick
    /// list, so one key such as "5" finds an entry in both.
    /// </summary>
    public static Dictionary<string, BaseItem> GetEyeShadesDictionary()
    {
        Dictionary<string, BaseItem> ItemDict = new Dictionary<string, BaseItem>();

        ItemDict.Add("1", new BaseItem("1", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("2", new BaseItem("2", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("3", new BaseItem("3", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("4", new BaseItem("4", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("5", new BaseItem("5", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("6", new BaseItem("6", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("7", new BaseItem("7", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("8", new BaseItem("8", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("9", new BaseItem("9", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("10", new BaseItem("10", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("11", new BaseItem("11", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("12", new BaseItem("12", "Eyeshade", BaseItem.CurrencyType.Default, 0, false));

        return ItemDict;
    }

    /// <summary>
    /// Twelve entries under "1" to "12", all named Blushon as written; with a shared name, the key
    /// alone identifies the entry.
    /// </summary>
    public static Dictionary<string, BaseItem> GetBlushOnDictionary()
    {
        Dictionary<string, BaseItem> ItemDict = new Dictionary<string, BaseItem>();

        ItemDict.Add("1", new BaseItem("1", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("2", new BaseItem("2", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("3", new BaseItem("3", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("4", new BaseItem("4", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("5", new BaseItem("5", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("6", new BaseItem("6", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("7", new BaseItem("7", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("8", new BaseItem("8", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("9", new BaseItem("9", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("10", new BaseItem("10", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("11", new BaseItem("11", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("12", new BaseItem("12", "Blushon", BaseItem.CurrencyType.Default, 0, false));

        return ItemDict;
    }

    /// <summary>
    /// Twelve lens entries, keys "1" to "12", all named Lenses; adding a thirteenth needs the new
    /// key "13", since Add rejects repeats.
    /// </summary>
    public static Dictionary<string, BaseItem> GetLensesDictionary()
    {
        Dictionary<string, BaseItem> ItemDict = new Dictionary<string, BaseItem>();

        ItemDict.Add("1", new BaseItem("1", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("2", new BaseItem("2", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("3", new BaseItem("3", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("4", new BaseItem("4", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("5", new BaseItem("5", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("6", new BaseItem("6", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("7", new BaseItem("7", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("8", new BaseItem("8", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("9", new BaseItem("9", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("10", new BaseItem("10", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("11", new BaseItem("11", "Lenses", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("12", new BaseItem("12", "Lenses", BaseItem.CurrencyType.Default, 0, false));

        return ItemDict;
    }

    /// <summary>
    /// Twelve entries all named Hairs under "1" to "12"; GetHairsDictionary2 uses overlapping keys
    /// but is a separate dictionary, so the same key there refers to a different entry.
    /// </summary>
    public static Dictionary<string, BaseItem> GetHairsDictionary()
    {
        Dictionary<string, BaseItem> ItemDict = new Dictionary<string, BaseItem>();

        ItemDict.Add("1", new BaseItem("1", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("2", new BaseItem("2", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("3", new BaseItem("3", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("4", new BaseItem("4", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("5", new BaseItem("5", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("6", new BaseItem("6", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("7", new BaseItem("7", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("8", new BaseItem("8", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("9", new BaseItem("9", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("10", new BaseItem("10", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("11", new BaseItem("11", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("12", new BaseItem("12", "Hairs", BaseItem.CurrencyType.Default, 0, false));

        return ItemDict;
    }

    /// <summary>
    /// Twenty-one hair entries whose name carries the key, so key "n" maps to name "Hairn"; key
    /// "14" gives Hair14, which lets the name alone identify the entry.
    /// </summary>
    public static Dictionary<string, BaseItem> GetHairsDictionary2()
    {
        Dictionary<string, BaseItem> ItemDict = new Dictionary<string, BaseItem>();

        ItemDict.Add("1", new BaseItem("1", "Hair1", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("2", new BaseItem("2", "Hair2", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("3", new BaseItem("3", "Hair3", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("4", new BaseItem("4", "Hair4", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("5", new BaseItem("5", "Hair5", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("6", new BaseItem("6", "Hair6", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("7", new BaseItem("7", "Hair7", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("8", new BaseItem("8", "Hair8", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("9", new BaseItem("9", "Hair9", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("10", new BaseItem("10", "Hair10", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("11", new BaseItem("11", "Hair11", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("12", new BaseItem("12", "Hair12", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("13", new BaseItem("13", "Hair13", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("14", new BaseItem("14", "Hair14", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("15", new BaseItem("15", "Hair15", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("16", new BaseItem("16", "Hair16", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("17", new BaseItem("17", "Hair17", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("18", new BaseItem("18", "Hair18", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("19", new BaseItem("19", "Hair19", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("20", new BaseItem("20", "Hair20", BaseItem.CurrencyType.Default, 0, false));
        // Key "21" is the last; a lookup of "22" or "0" finds nothing.
        ItemDict.Add("21", new BaseItem("21", "Hair21", BaseItem.CurrencyType.Default, 0, false));

        return ItemDict;
    }

    /// <summary>
    /// Fifteen add-ons whose key equals their name, "AddOn1" to "AddOn15"; an integer must be
    /// turned into that prefixed form before lookup, so 7 becomes "AddOn7".
    /// </summary>
    public static Dictionary<string, BaseItem> GetAddOnDictionary()
    {
        Dictionary<string, BaseItem> ItemDict = new Dictionary<string, BaseItem>();

        ItemDict.Add("AddOn1", new BaseItem("AddOn1", "AddOn1", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn2", new BaseItem("AddOn2", "AddOn2", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn3", new BaseItem("AddOn3", "AddOn3", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn4", new BaseItem("AddOn4", "AddOn4", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn5", new BaseItem("AddOn5", "AddOn5", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn6", new BaseItem("AddOn6", "AddOn6", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn7", new BaseItem("AddOn7", "AddOn7", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn8", new BaseItem("AddOn8", "AddOn8", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn9", new BaseItem("AddOn9", "AddOn9", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn10", new BaseItem("AddOn10", "AddOn10", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn11", new BaseItem("AddOn11", "AddOn11", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn12", new BaseItem("AddOn12", "AddOn12", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn13", new BaseItem("AddOn13", "AddOn13", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("AddOn14", new BaseItem("AddOn14", "AddOn14", BaseItem.CurrencyType.Default, 0, false));
        // AddOn15 is the last entry, and neither "AddOn0" nor "AddOn16" exists.
        ItemDict.Add("AddOn15", new BaseItem("AddOn15", "AddOn15", BaseItem.CurrencyType.Default, 0, false));

        return ItemDict;
    }

    /// <summary>
    /// Fifteen glasses keyed and named "Glasses1" to "Glasses15"; the prefixed-key rule applies, so
    /// "Glasses15" exists and "15" does not.
    /// </summary>
    public static Dictionary<string, BaseItem> GetGlassesDictionary()
    {
        Dictionary<string, BaseItem> ItemDict = new Dictionary<string, BaseItem>();

        ItemDict.Add("Glasses1", new BaseItem("Glasses1", "Glasses1", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses2", new BaseItem("Glasses2", "Glasses2", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses3", new BaseItem("Glasses3", "Glasses3", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses4", new BaseItem("Glasses4", "Glasses4", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses5", new BaseItem("Glasses5", "Glasses5", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses6", new BaseItem("Glasses6", "Glasses6", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses7", new BaseItem("Glasses7", "Glasses7", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses8", new BaseItem("Glasses8", "Glasses8", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses9", new BaseItem("Glasses9", "Glasses9", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses10", new BaseItem("Glasses10", "Glasses10", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses11", new BaseItem("Glasses11", "Glasses11", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses12", new BaseItem("Glasses12", "Glasses12", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses13", new BaseItem("Glasses13", "Glasses13", BaseItem.CurrencyType.Default, 0, false));
        ItemDict.Add("Glasses14", new BaseItem("Glasses14", "Glasses14", BaseItem.CurrencyType.Default, 0, false));
        // Last entry; each call creates fifteen new BaseItem objects again, so results from two
        // calls never share instances.
        ItemDict.Add("Glasses15", new BaseItem("Glasses15", "Glasses15", BaseItem.CurrencyType.Default, 0, false));

        return ItemDict;
    }
}
