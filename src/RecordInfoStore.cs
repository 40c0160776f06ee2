/*
 * Record store keyed by RecordId.
 */
namespace QuabeTia;

public class RecordInfoStore : InfoStoreAbstract<int, RecordInfo>
{
    public RecordInfoStore(IEnumerable<RecordInfo> items)
        : base(items, i => i.RecordId)
    {
    }

    /// <summary>
    /// Unknown ids get a record whose Name and descriptions are all "unknown".
    /// </summary>
    protected override RecordInfo CreateDefault(int idRecord) => new()
    {
        RecordId = idRecord,
        Description = "unknown",
        Description2 = "unknown",
        Name = "unknown"
    };
}
