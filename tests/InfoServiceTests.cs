/*
 * Exercises InfoService through xUnit facts: loading the default record and item definitions,
 * merging custom entries, rejecting custom entries that reuse a default key with other content,
 * reading and filtering the item store, making placeholders for unknown keys, and adding or
 * replacing entries. Each fact builds its own service.
 */
using Xunit;

namespace QuabeTia.Tests;

public class InfoServiceTests
{
    [Fact]
    public void LoadsDefaultsFromEmbeddedFile()
    {
        var service = new InfoService();

        Assert.Equal("General Time-Based", service.RecordInfoStore.GetOrDefault(1)?.Name);
        var item = service.ItemInfoStore.GetOrDefault((1, 8))!;
        Assert.Equal(("DBTM", ItemType.F, 4, "M", "F"),
            (item.ShortMnemonic, item.ValueType, item.Length, item.MetricUnits, item.FPSUnits));
    }

    [Fact]
    public void AppendsCustomEntriesAndDropsRecordIdenticalToDefault()
    {
        // Record 1 matches its default exactly, so it is dropped rather than rejected; only record
        // 7 adds to the default records, giving 3, and item (1, 9) joins the 8 default items,
        // giving 9.
        var service = new InfoService(
            [new ItemInfo { RecordId = 1, ItemId = 9, ShortMnemonic = "DBTV" }],
            [new RecordInfo { RecordId = 7, Name = "Custom" }, new RecordInfo { RecordId = 1, Name = "General Time-Based" }]);

        Assert.Equal("DBTV", service.ItemInfoStore.GetOrDefault((1, 9))?.ShortMnemonic);
        Assert.Equal("Custom", service.RecordInfoStore.GetOrDefault(7)?.Name);
        Assert.Equal(3, service.RecordInfoStore.Get().Count());
        Assert.Equal(9, service.ItemInfoStore.Get().Count());
    }

    [Fact]
    public void CustomEntryWithDefaultKeyAndOtherContentThrows()
    {
        // Record 2 and item (1, 8) are default keys, so different content there makes construction
        // throw instead of overwriting.
        Assert.Throws<ArgumentException>(() => new InfoService(customRecords: [new RecordInfo { RecordId = 2, Name = "Other" }]));
        Assert.Throws<ArgumentException>(() => new InfoService([new ItemInfo { RecordId = 1, ItemId = 8, ShortMnemonic = "X" }]));
    }

    [Fact]
    public void ReadsListsFiltersAndMissesUnknownKeys()
    {
        var items = new InfoService().ItemInfoStore;

        Assert.Equal(8, items.Get().Count());
        // Order() sorts the mnemonics, so the check does not depend on the store's enumeration
        // order.
        Assert.Equal(["DATE", "SQID", "TIME"],
            items.Where(i => i.ValueType == ItemType.L).Select(i => i.ShortMnemonic).Order());
        Assert.Null(items.GetOrDefault((1, 41)));
    }

    [Fact]
    public void GetOrCreateKeepsKnownAndStoresPlaceholders()
    {
        var service = new InfoService();
        var items = service.ItemInfoStore;

        // Assert.Same shows that a known key returns the stored instance rather than a new
        // placeholder.
        Assert.Same(items.GetOrDefault((1, 1)), items.GetOrCreate((1, 1)));

        // The placeholder's mnemonics are built from the item id, so 41 gives "i41" and "item41".
        var item = items.GetOrCreate((1, 41));
        Assert.Equal(("i41", "item41", "unknown", "unknown", "unknown", ItemType.A, 16),
            (item.ShortMnemonic, item.LongMnemonic, item.Description, item.MetricUnits, item.FPSUnits, item.ValueType, item.Length));
        Assert.Contains(item, items.Get());
        Assert.Contains(item, items.Where(i => i.ItemId == 41));

        var record = service.RecordInfoStore.GetOrCreate(5);
        Assert.Equal(new RecordInfo { RecordId = 5, Name = "unknown", Description = "unknown", Description2 = "unknown" }, record);

        var created = new RecordInfo { RecordId = 6, Name = "Made" };
        // With a factory, the instance it returns is stored and handed back unchanged.
        Assert.Same(created, service.RecordInfoStore.GetOrCreate(6, () => created));
        Assert.Same(created, service.RecordInfoStore.GetOrDefault(6));
    }

    [Fact]
    public void AddPutsInAndReplacesEntries()
    {
        var records = new InfoService().RecordInfoStore;

        // Unlike a conflicting constructor argument, Add replaces the existing record 2 without
        // throwing.
        records.Add([new RecordInfo { RecordId = 2, Name = "Replaced" }, new RecordInfo { RecordId = 8, Name = "New" }]);

        Assert.Equal("Replaced", records.GetOrDefault(2)?.Name);
        Assert.Equal("New", records.GetOrDefault(8)?.Name);
        Assert.Throws<ArgumentNullException>(() => records.Add(null!));
    }
}
