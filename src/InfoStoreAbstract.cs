/*
 * Generic keyed store that indexes values by a key taken from each value with the supplied
 * function, while subclasses supply placeholders for keys that are looked up but absent.
 */
namespace QuabeTia;

public abstract class InfoStoreAbstract<Tkey, Tvalue> where Tkey : notnull
{
    private readonly Dictionary<Tkey, Tvalue> items;
    private readonly Func<Tvalue, Tkey> getKey;

    public InfoStoreAbstract(IEnumerable<Tvalue> items, Func<Tvalue, Tkey> getKey)
    {
        // ToDictionary throws if two input values share a key.
        this.items = items.ToDictionary(getKey, i => i);
        this.getKey = getKey;
    }

    public void Add(IEnumerable<Tvalue> customItems)
    {
        if (customItems == null) throw new ArgumentNullException(nameof(customItems));

        foreach (var item in customItems)
        {
            // Indexer assignment replaces an existing entry, so later items win.
            items[getKey(item)] = item;
        }
    }

    public IEnumerable<Tvalue> Get() => items.Values;

    public Tvalue GetOrCreate(Tkey key, Func<Tvalue>? create = null)
    {
        var item = GetOrDefault(key);
        if (item is null)
        {
            item = create == null ? CreateDefault(key) : create();
            // Stored so later calls for the same key return this same instance.
            items[key] = item;
        }
        return item;
    }

    public Tvalue? GetOrDefault(Tkey key) => items.GetValueOrDefault(key);

    public IEnumerable<Tvalue> Where(Func<Tvalue, bool> predicate) => items.Values.Where(predicate);

    protected abstract Tvalue CreateDefault(Tkey key);
}
