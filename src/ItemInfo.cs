/*
 * Mutable description of one item within a record, identified by the pair of RecordId and ItemId
 * that ItemInfoStore uses as its key.
 */
namespace QuabeTia;

public class ItemInfo
{
    public int RecordId { get; set; }
    public int ItemId { get; set; }
    public string ShortMnemonic { get; set; }
    public string LongMnemonic { get; set; }
    public string Description { get; set; }
    public string Description2 { get; set; }
    public string MetricUnits { get; set; }
    public string FPSUnits { get; set; }
    public ItemType ValueType { get; set; }
    public int Length { get; set; }

    /// <summary>
    /// Strings start empty rather than null, ValueType defaults to ItemType.A and Length defaults
    /// to 0.
    /// </summary>
    public ItemInfo()
    {
        ShortMnemonic = string.Empty;
        LongMnemonic = string.Empty;
        Description = string.Empty;
        Description2 = string.Empty;
        MetricUnits = string.Empty;
        FPSUnits = string.Empty;
    }

    /// <summary>
    /// Field-by-field copy, so the new object can be modified without changing source.
    /// </summary>
    public ItemInfo(ItemInfo source)
    {
        RecordId = source.RecordId;
        ItemId = source.ItemId;
        ShortMnemonic = source.ShortMnemonic;
        LongMnemonic = source.LongMnemonic;
        Description = source.Description;
        Description2 = source.Description2;
        MetricUnits = source.MetricUnits;
        FPSUnits = source.FPSUnits;
        ValueType = source.ValueType;
        Length = source.Length;
    }
}
