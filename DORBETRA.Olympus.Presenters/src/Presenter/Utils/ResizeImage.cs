/*
 * Scales image bytes to fit a target box while keeping the aspect ratio, and returns them
 * re-encoded as JPEG at quality 50. Resize outputs a bitmap of exactly the scaled size.
 * ResizeCenter outputs a bitmap of exactly the box size, filled with white, with the scaled image
 * centred. Both decode through GDI+, draw with bicubic interpolation and use GetEncoder to find
 * the JPEG codec.
 */
using System;
using System.Text;

using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace Presenter.Utils
{
    public static class ResizeImage
    {
        /// <summary>
        /// Convierte la imagen en bytes a un tamaño determinado
        /// </summary>
        public static byte[] Resize(byte[] imageBytes, int toWidht, int toHeight)
        {
            // Null or empty input is returned as is, without decoding.
            if (imageBytes == null || imageBytes.Length == 0) return imageBytes;

            byte[] arrayBytes = null;

            // Load the original image
            Image srcImage;
            // The image is loaded from the stream, which stays open while the image is
            // used.
            MemoryStream srcStream = new System.IO.MemoryStream(imageBytes);
            srcImage = Image.FromStream(srcStream);

            int origWidth = srcImage.Width;
            int origHeight = srcImage.Height;
            int sourceX = 0;
            int sourceY = 0;

            // Scaling divides by the larger of the two ratios so both sides fit the box. For
            // example, 800x600 into 200x200 gives ratios 4 and 3 and a 200x150 result, while
            // 600x800 gives 150x200. Smaller images are enlarged the same way.
            double RelWidth = (double)origWidth / (double)toWidht;
            double RelHeight = (double)origHeight / (double)toHeight;
            int newHeight = (int)(origHeight / RelWidth);
            int newWidth = (int)(origWidth / RelWidth);

            if (RelWidth < RelHeight)
            {
                newHeight = (int)(origHeight / RelHeight);
                newWidth = (int)(origWidth / RelHeight);
            }

            // The 32bpp RGB format has no alpha channel. The bitmap is exactly the scaled size, so
            // the drawn image fills it completely.
            var destImage = new System.Drawing.Bitmap(newWidth, newHeight, PixelFormat.Format32bppRgb);
            destImage.SetResolution(srcImage.HorizontalResolution, srcImage.VerticalResolution);
            using (var g = System.Drawing.Graphics.FromImage(destImage))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(srcImage,
                    new System.Drawing.Rectangle(
                         sourceX, sourceY, newWidth, newHeight),
                        new System.Drawing.Rectangle(
                         sourceX, sourceY, origWidth, origHeight),
                    GraphicsUnit.Pixel);
            }

            System.Drawing.Imaging.Encoder myEncoder =
            System.Drawing.Imaging.Encoder.Quality;

            System.Drawing.Imaging.ImageCodecInfo ici = GetEncoder(ImageFormat.Jpeg);
            EncoderParameters myEncoderParameters = new EncoderParameters(1);

            using (myEncoderParameters)
            {
                // Quality 50 is set on the JPEG quality parameter. The saved bytes are then copied
                // out of the stream from position zero.
                EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 50L);
                myEncoderParameters.Param[0] = myEncoderParameter;

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    destImage.Save(ms, ici, myEncoderParameters);

                    arrayBytes = new byte[ms.Length];
                    ms.Position = 0;
                    ms.Read(arrayBytes, 0, (int)ms.Length);
                }
            }

            destImage.Dispose();
            srcImage.Dispose();
            // The source stream is disposed only after the image decoded from it, because GDI+ may
            // read the stream while that image exists.
            srcStream.Dispose();
            return arrayBytes;            
        }

        public static byte[] ResizeCenter(byte[] imageBytes, int toWidht, int toHeight)
        {
            if (imageBytes == null || imageBytes.Length == 0) return imageBytes;

            byte[] arrayBytes = null;

            // Load the original image
            Image srcImage;
            MemoryStream srcStream = new System.IO.MemoryStream(imageBytes);
            srcImage = Image.FromStream(srcStream);

            int origWidth = srcImage.Width;
            int origHeight = srcImage.Height; 
            int sourceX = 0;
            int sourceY = 0;

            double RelWidth = (double)origWidth / (double)toWidht; 
            double RelHeight = (double)origHeight / (double)toHeight;

            int newWidth = (int)(origWidth / RelWidth); 
            int newHeight = (int)(origHeight / RelWidth);

            if (RelWidth < RelHeight)
            {
                newWidth = (int)(origWidth / RelHeight);
                newHeight = (int)(origHeight / RelHeight);               
            }

            // Unlike Resize, the canvas is always the full box size, and the scaled image is
            // placed inside it.
            var destImage = new Bitmap(toWidht, toHeight, PixelFormat.Format32bppRgb);
            destImage.SetResolution(srcImage.HorizontalResolution, srcImage.VerticalResolution);

            using (Graphics g = Graphics.FromImage(destImage))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                //Ajustar la posición de la imagen para que se vea centrada
                int centerW = toWidht - newWidth;
                // The offset is half the leftover space, e.g. a 200x150 image in a 200x200 box
                // gets offsets 0 and 25. A difference that is not positive is used as is.
                if (centerW > 0)
                    centerW = centerW / 2;
                
                int centerH = toHeight - newHeight;
                if (centerH > 0)
                    centerH = centerH / 2;
                
                // The margins left around the centred image get a white background.
                g.Clear(Color.White);

                g.DrawImage(srcImage, new Rectangle(sourceX + centerW, sourceY + centerH, newWidth, newHeight), new Rectangle(sourceX, sourceY, origWidth, origHeight), GraphicsUnit.Pixel);
            }

            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
            System.Drawing.Imaging.ImageCodecInfo ici = GetEncoder(ImageFormat.Jpeg);
            EncoderParameters myEncoderParameters = new EncoderParameters(1);

            using (myEncoderParameters)
            {
                EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 50L);
                myEncoderParameters.Param[0] = myEncoderParameter;

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    destImage.Save(ms, ici, myEncoderParameters);
                    arrayBytes = new byte[ms.Length];
                    ms.Position = 0;
                    ms.Read(arrayBytes, 0, (int)ms.Length);
                }
            }

            destImage.Dispose();
            srcImage.Dispose();
            srcStream.Dispose();
            return arrayBytes;
        }

        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Codecs are listed through GetImageDecoders and matched by format GUID; null is
            // returned when none matches.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

    }
}
