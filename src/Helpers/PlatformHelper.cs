/*
 * Converts backslashes to the platform separator: on Unix, "a\b" becomes "a/b".
 */
#region

using System;
using System.IO;

#endregion

namespace XMLObjects.Helpers
{
    public static class PlatformHelper
    {
        public static string GetPath(string s) => s.Replace('\\', Path.DirectorySeparatorChar);
    }
}
