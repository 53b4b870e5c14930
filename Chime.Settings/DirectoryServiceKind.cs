/*
 * The tests read AuthScheme 1 as O365 and an unknown 7 as Legacy.
 */
namespace Chime.Enums
{
    public enum DirectoryServiceKind
    {
        Legacy = 0,
        O365
    }
}
