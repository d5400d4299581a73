/*
 * Defines single-bit security rights plus a two-state indicator for whether an action is in
 * progress.
 */
namespace TALTETRA.Component.Framework.Base
{
    public enum ESecurityRights : ulong
    {
        NORIGHT = 0x00000000,
        VIEW = 0x00000001,
        ADD = 0x00000002,
        MODIFY = 0x00000004,
        DELETE = 0x00000008,
        SHARERIGHT = 0x00000010,
        /// <summary>
        /// Super ORs all six rights: 0x01|0x02|0x04|0x08|0x10|0x20 = 0x3F.
        /// </summary>
        Super = 0x0000003F,
        ADMIN = 0x00000020
    }
    public enum EActionState : int
    {
        NORMAL,
        BUSY
    }
}
