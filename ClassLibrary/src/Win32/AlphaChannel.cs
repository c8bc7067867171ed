/*
 * Byte-sized enumeration naming two Win32 alpha blend values, 0x00 and 0x01.
 */
namespace ClassLibrary.Win32
{
    public enum AlphaChannel:byte
    {
        AC_SRC_OVER = 0x00,
        AC_SRC_ALPHA = 0x01,
    }
}
