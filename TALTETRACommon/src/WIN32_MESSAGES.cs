/*
 * Names the two Win32 key-down message numbers as enum members.
 */
namespace TALTETRA.Common
{
    public enum WIN32_MESSAGES
    {
        WM_KEYDOWN = 0x0100,
        WM_SYSKEYDOWN = 0x0104
    }
}
