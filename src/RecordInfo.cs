/*
 * Immutable record description whose value equality lets InfoService's Union drop exact
 * duplicates.
 */
namespace QuabeTia;

public record RecordInfo
{
    public string? Name { get; init; }
    public int RecordId { get; init; }
    public string? Description { get; init; }
    public string? Description2 { get; init; }
}
