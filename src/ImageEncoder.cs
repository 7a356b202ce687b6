using System;
using System.Drawing;
using System.Text;

/// <summary>
/// Turns the store logo into the receipt printer's raster image command (GS v 0): the image is
/// scaled (by a factor, or to a width in dots), turned to black and white, and packed eight dots
/// to a byte. The command comes back as text with one character per byte, the way the receipt
/// text is sent to the printer.
/// </summary>
internal sealed class ImageEncoder
{
    private double scale = 1.0;
    private double width;

    /// <summary>The factor the logo's size is multiplied by.</summary>
    public void SetScale(double value)
    {
        this.scale = value > 0 ? value : 1.0;
        this.width = 0;
    }

    /// <summary>The printed width of the logo in dots; the height keeps the proportion.</summary>
    public void SetWidth(double value)
    {
        this.width = value;
    }

    /// <summary>The printer command for the image, or null when there is no image.</summary>
    public string Encode(Image image)
    {
        if (image == null || image.Width == 0 || image.Height == 0)
        {
            return null;
        }
        int dotsWide = this.width > 0 ? (int)this.width : (int)Math.Round(image.Width * this.scale);
        if (dotsWide < 1)
        {
            dotsWide = 1;
        }
        int dotsHigh = Math.Max(1, (int)Math.Round((double)image.Height * dotsWide / image.Width));
        int bytesWide = (dotsWide + 7) / 8;

        StringBuilder command = new StringBuilder();
        command.Append((char)0x1D).Append('v').Append('0').Append((char)0);
        command.Append((char)(bytesWide & 0xFF)).Append((char)(bytesWide >> 8));
        command.Append((char)(dotsHigh & 0xFF)).Append((char)(dotsHigh >> 8));

        // A bitmap of the printed size is read as it is; any other image is redrawn at that size.
        Bitmap bitmap = image as Bitmap;
        bool scaled = bitmap == null || bitmap.Width != dotsWide || bitmap.Height != dotsHigh;
        if (scaled)
        {
            bitmap = new Bitmap(image, new Size(dotsWide, dotsHigh));
        }
        try
        {
            for (int y = 0; y < dotsHigh; y++)
            {
                for (int column = 0; column < bytesWide; column++)
                {
                    int value = 0;
                    for (int bit = 0; bit < 8; bit++)
                    {
                        int x = column * 8 + bit;
                        if (x < dotsWide && IsDark(bitmap.GetPixel(x, y)))
                        {
                            value |= 0x80 >> bit;
                        }
                    }
                    command.Append((char)value);
                }
            }
        }
        finally
        {
            if (scaled)
            {
                bitmap.Dispose();
            }
        }
        return command.ToString();
    }

    /// <summary>A dot is printed where the pixel is opaque and darker than mid grey.</summary>
    private static bool IsDark(Color color)
    {
        return color.A >= 128 && (color.R * 299 + color.G * 587 + color.B * 114) / 1000 < 128;
    }
}
