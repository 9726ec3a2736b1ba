/*
 * Enumerates three starting values, 0, 0xffff and 0x1d0f, selectable by name.
 */
namespace LorvoTo
{
    public enum InitialCrcValue
    {
        Zeros, NonZero1 = 0xffff, NonZero2 = 0x1d0f
    }
}
