// Stand-in for the host program's sign-in service (Dtx.Shared.Legacy.Password).
// The signed-in user is named by DTX_USER (default "USER"); DTX_DENY lists, comma-separated,
// the rights that user lacks (default: none).
using System;

namespace Dtx.Shared.Legacy
{
    public static class Password
    {
        public enum EPermission
        {
            INSTALL_ROOT_UPDATE,
            FILE_IMPORT_EXPORT
        }

        public static bool CheckRights(EPermission permission)
        {
            string denied = Environment.GetEnvironmentVariable("DTX_DENY") ?? "";
            return Array.IndexOf(denied.Split(','), permission.ToString()) < 0;
        }

        public static string GetLoggedUserId()
        {
            return Environment.GetEnvironmentVariable("DTX_USER") ?? "USER";
        }
    }
}
