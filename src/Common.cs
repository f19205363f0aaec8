/*
 * Static fields hold one file name, password and flag shared across the whole process.
 */
namespace PDFChamp
{
    class Common
    {
        public Common() { }
        public static string GlobalFileName = string.Empty;
        public static string GlobalPassword = string.Empty;
        public static bool ValidatePassword = false;
    }
}
