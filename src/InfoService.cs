/*
 * Builds item and record lookup stores from JSON definitions embedded in the assembly. Before each
 * store indexes its list by key, the list is first unioned with any entries the caller supplied.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace QuabeTia;

public class InfoService
{
    public ItemInfoStore ItemInfoStore { get; }
    public RecordInfoStore RecordInfoStore { get; }

    public InfoService(
        IEnumerable<ItemInfo>? customItems = null, 
        IEnumerable<RecordInfo>? customRecords = null)
    {
        DefaultData? defaultData = GetDefaultData();

        var itemInfos = defaultData?.Items?.AsEnumerable() ?? new List<ItemInfo>();
        if (customItems != null)
        {
            // Union compares ItemInfo by reference, so a custom item that repeats a default
            // (RecordId, ItemId) is kept, and the store constructor then throws on the duplicate
            // key.
            itemInfos = itemInfos.Union(customItems);
        }
        ItemInfoStore = new ItemInfoStore(itemInfos);

        var recordInfos = defaultData?.Records?.AsEnumerable() ?? new List<RecordInfo>();
        if (customRecords != null)
        {
            // Records compare by value, so Union merges away only exact copies of a default
            // record.
            recordInfos = recordInfos.Union(customRecords);
        }
        RecordInfoStore = new RecordInfoStore(recordInfos);
    }

    private static DefaultData? GetDefaultData()
    {
        using var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuabeTia.WitsConfig.json");

        // Enum values may appear in the JSON as camelCase names or as integers.
        var options = new JsonSerializerOptions
        {
            Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, allowIntegerValues: true) }
        };
        return JsonSerializer.Deserialize<DefaultData>(stream!, options);
    }

    private class DefaultData
    {
        public ItemInfo[]? Items { get; set; }
        public RecordInfo[]? Records { get; set; }
    }
}
