/*
 * Item store keyed by the (RecordId, ItemId) pair.
 */
namespace QuabeTia;

public class ItemInfoStore : InfoStoreAbstract<(int record, int item), ItemInfo>
{
    public ItemInfoStore(IEnumerable<ItemInfo> items)
        : base(items, i => (i.RecordId, i.ItemId))
    {
    }

    /// <summary>
    /// Placeholder for an unknown item: for key (3, 12) it gets mnemonics "i12" and "item12", type
    /// A and length 16.
    /// </summary>
    protected override ItemInfo CreateDefault((int record, int item) key) => new()
    {
        ItemId = key.item,
        RecordId = key.record,
        ShortMnemonic = $"i{key.item}",
        LongMnemonic = $"item{key.item}",
        Description = "unknown",
        Description2 = "unknown",
        FPSUnits = "unknown",
        MetricUnits = "unknown",
        ValueType = ItemType.A,
        Length = 16
    };
}
