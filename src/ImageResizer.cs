/*
 * Shrinks a bitmap so that neither side exceeds a given size, keeps its aspect ratio, and returns
 * a new bitmap decoded from a JPEG re-encoding at quality 40. ResizeFile opens an image file and
 * hands it to ResizeBitmap. ResizeBitmap uses FindCodec to pick the JPEG codec and saves the
 * scaled image to an in-memory stream. Failures inside ResizeBitmap come back as a null result
 * with errorMessage set, instead of as an exception.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

sealed class ImageResizer
{
    public ImageResizer()
    {
    }
    /// <summary>
    /// Scans the installed GDI+ image decoders for one whose FormatID equals the format's Guid, and
    /// returns null when none matches.
    /// </summary>
    private System.Drawing.Imaging.ImageCodecInfo FindCodec(System.Drawing.Imaging.ImageFormat format)
    {
        foreach (System.Drawing.Imaging.ImageCodecInfo codec in System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders())
        {
            if (codec.FormatID == format.Guid)
            {
                return codec;
            }
        }
        return null;
    }
    /// <summary>
    /// The Bitmap opened from the file is disposed before returning, so the file is released.
    /// </summary>
    public System.Drawing.Bitmap ResizeFile(string s_Filename, int i_Size, out string errorMessage)
    {
        using (System.Drawing.Bitmap bitmap_ = new System.Drawing.Bitmap(s_Filename))
        {
            // The returned bitmap is decoded from a separate memory stream, so it stays usable
            // after the using block disposes bitmap_. An exception from opening the file is not
            // caught here.
            return ResizeBitmap(bitmap_, i_Size, out errorMessage);
        }
    }   
    public System.Drawing.Bitmap ResizeBitmap(System.Drawing.Bitmap bitmap_, int i_Size, out string errorMessage)
    {

        double d_Height = 0;
        double d_Width = 0;
        double d_Height_New = 0;
        double d_Width_New = 0;

        int i_Height_New = 0;
        int i_Width_New = 0;

        double d_Height_Coefficion = i_Size;
        double d_Width_Coefficion = i_Size;

        double d_Coefficion_Result = 0;
        // Scale factor kept as a percentage: it is multiplied in and then divided back out, so
        // only the ratio of size to side affects the result.
        double d_Coefficion = 100;
        errorMessage = string.Empty;
        Bitmap bitmap_Result = null;
        try
        {
            d_Height = bitmap_.Size.Height;
            d_Width = bitmap_.Size.Width;


            // Only images larger than i_Size on some side are scaled, and the longer side becomes
            // i_Size. Example: 800x600 with i_Size 200 takes the width branch, factor 200/800*100
            // = 25, giving 200x150. A square image also takes the width branch, because equal
            // sides fail the strict height test.
            if (d_Height > i_Size || d_Width > i_Size)
            {

                if (d_Height > d_Width)
                {
                    d_Coefficion_Result = (d_Height_Coefficion / d_Height) * d_Coefficion;
                    d_Height_New = d_Height_Coefficion;
                    d_Width_New = (d_Coefficion_Result / d_Coefficion) * d_Width;

                }
                else if (d_Height <= d_Width)
                {
                    d_Coefficion_Result = (d_Width_Coefficion / d_Width) * d_Coefficion;
                    d_Width_New = d_Width_Coefficion;
                    d_Height_New = (d_Coefficion_Result / d_Coefficion) * d_Height;
                }
            }
            else
            {

                d_Height_New = d_Height;
                d_Width_New = d_Width;
            }

            // Casting truncates toward zero, so a scaled side of 133.7 becomes 133 pixels.
            i_Height_New = (int)d_Height_New;
            i_Width_New = (int)d_Width_New;

            Size size_ = new Size(i_Width_New, i_Height_New);
            Bitmap bitmap_Rs_New = new Bitmap((Image)bitmap_, size_);
            System.Drawing.Imaging.ImageCodecInfo imageCodecInfo_Jpg =  FindCodec(System.Drawing.Imaging.ImageFormat.Jpeg);
            long lg_Quality = 40;
            System.Drawing.Imaging.Encoder encoder_Quality = System.Drawing.Imaging.Encoder.Quality;
            System.Drawing.Imaging.EncoderParameters encoderParameters_Image_Quality = new System.Drawing.Imaging.EncoderParameters(1);
            System.Drawing.Imaging.EncoderParameter encoderParameter_Image_Quality = new System.Drawing.Imaging.EncoderParameter(encoder_Quality, lg_Quality);
            encoderParameters_Image_Quality.Param[0] = encoderParameter_Image_Quality;
            System.IO.MemoryStream memoryStream_Image = new System.IO.MemoryStream();
            bitmap_Rs_New.Save(memoryStream_Image, imageCodecInfo_Jpg, encoderParameters_Image_Quality);
            bitmap_Rs_New.Dispose();
            // Only the local reference to the stream is cleared below, not the stream itself,
            // because GDI+ needs the source stream open for the life of a bitmap built from it.
            bitmap_Result = new Bitmap(memoryStream_Image);
            memoryStream_Image = null;


            bitmap_ = null;

        }
        catch (Exception ex)
        {
            errorMessage = ex.Message;

        }

        return bitmap_Result;
    }
  
}
