using System.Drawing;

namespace PDFChamp.Properties
{
    class Resources
    {
        public static Bitmap dorlebex => new Bitmap(typeof(Resources), "dorlebex.png");
        public static Bitmap PDF_CHAMP => new Bitmap(typeof(Resources), "PDF_CHAMP.png");
    }
}
