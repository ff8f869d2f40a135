/*
 * Integer identifiers for permissions, used as the code argument of PermissionBase and stored on
 * grant buttons as tags.
 */
namespace Cyritro.Permissions
{
    public class PermissionCode
    {
        public const int ExternalStorage = 10001;
        public const int CoarseLocation = 10002;
        public const int ReadPhoneState = 10003;
        public const int FineLocation = 10004;
        public const int DorlerenSerialPort = 10101;
        public const int DorlerenSilentInstall = 10102;
        public const int AlertWindow = 20002;
        public const int SystemSettings = 20003;
     }
}
