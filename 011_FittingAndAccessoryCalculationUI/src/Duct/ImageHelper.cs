/*
 * Fits a table's preview image into a picture box: scaled to the box's client area, keeping its
 * proportions. A name that is no table (a group node, "None") has no image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FittingAndAccessoryCalculationUIServers.Duct
{
  class ImageHelper
  {
    public static Image ScaleImage(string tableName, PictureBox pictureBox)
    {
      Image image;
      if (!AshraeImageReader.StringImageDictionary.TryGetValue(tableName, out image) || image == null)
      {
        return null;
      }

      double scale = Math.Min((double)pictureBox.ClientSize.Width / image.Width, (double)pictureBox.ClientSize.Height / image.Height);
      int width = (int)(image.Width * scale);
      int height = (int)(image.Height * scale);
      if (width <= 0 || height <= 0)
      {
        return null;
      }

      Bitmap scaled = new Bitmap(width, height);
      using (Graphics graphics = Graphics.FromImage(scaled))
      {
        graphics.DrawImage(image, 0, 0, width, height);
      }
      return scaled;
    }
  }
}
