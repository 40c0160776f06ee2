/*
 * Value types an item can have, which the JSON may give as names or as 0 to 3.
 */
namespace QuabeTia;

public enum ItemType
{
    A, L, S, F
}
