// Stand-in for the CAD host's ASHRAE table graphics library: the preview image of a table is a
// blank white picture of the library's size (no drawings of the fittings are shipped here).
using System.Drawing;

namespace AshraeGraphics
{
    public static class AshraeImages
    {
        public static Image GetImage(string tableName)
        {
            Bitmap image = new Bitmap(320, 240);
            using (Graphics graphics = Graphics.FromImage(image))
                graphics.Clear(Color.White);
            return image;
        }
    }
}
