/*
 * Path and conversion helpers: returns the application base directory with a trailing separator,
 * and forwards writability checks, date and int conversion, and path extraction to FileUtil and
 * ConvertUtil.
 */
using System;
using LorsaRix.Common;

namespace LorsaRix.Licensing
{
    static class Util
    {
        public static string GetCurrentDirectory()
        {
            // Passing through PathSlash lets callers append a file name directly.
            return PathSlash(AppDomain.CurrentDomain.BaseDirectory);
        }

        public static string PathSlash(string path)
        {
            string slash = Convert.ToString(System.IO.Path.DirectorySeparatorChar);

            // Empty input stays empty rather than becoming a bare separator; with '\' as
            // separator, "C:\app" becomes "C:\app\" and "C:\app\" is returned unchanged.
            if (path.Length == 0)
                return path;
            else if (path.EndsWith(slash) == true)
                return path;
            else
                return path + slash;
        }

        public static Boolean Writable(string path)
        {
            return FileUtil.Writable(path);
        }

        public static DateTime cDate(object value)
        {
            return ConvertUtil.cDate(value);
        }

        public static int cInt(object value)
        {
            return ConvertUtil.cInt(value);
        }

        public static string ExtractPath(string fullPath)
        {
            return FileUtil.ExtractPath(fullPath);
        }

    }
}
