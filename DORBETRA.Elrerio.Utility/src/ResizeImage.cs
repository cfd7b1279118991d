using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DORBETRA.Elrerio.Utility
{
    public static class ResizeImage
    {
        public static byte[] Resize(byte[] imageBytes, int toWidht, int toHeight)
        {
            if (imageBytes == null || imageBytes.Length == 0)
                return imageBytes;

            byte[] result;
            System.Drawing.Image image;
            var ms = new MemoryStream(imageBytes);
            {
                image = System.Drawing.Image.FromStream(ms);
            }

            var width = image.Width;
            var height = image.Height;
            var x = 0;
            var y = 0;

            // La tasa de aspecto es la tasa de la dimesión actual
            // a la dimensión deseada. El valor mas alto de la tasa de aspecto
            // es aquel que resulta en la mas pequeño dimension que 
            // es escalada y retiene la parte que cabe dentro de los limites
            // de la dimension deseada

            double widthRatio = width / (double)toWidht;
            double heightRatio = height / (double)toHeight;
            int newWidth = (int)(width / widthRatio);
            int newHeight = (int)(height / widthRatio);
            if (widthRatio < heightRatio)
            {
                newWidth = (int)(width / heightRatio);
                newHeight = (int)(height / heightRatio);
            }

            Bitmap bmPhoto = new Bitmap(newWidth, newHeight,
                         PixelFormat.Format32bppRgb);

            bmPhoto.SetResolution(image.HorizontalResolution,
                    image.VerticalResolution);

            using (Graphics grPhoto = Graphics.FromImage(bmPhoto))
            {
                grPhoto.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                grPhoto.DrawImage(image,
                    new Rectangle(x, y, newWidth, newHeight),
                    new Rectangle(x, y, width, height),
                    GraphicsUnit.Pixel);
            }

            var encoder = System.Drawing.Imaging.Encoder.Quality;
            var encoderInfo = GetEncoder(ImageFormat.Jpeg);

            using (EncoderParameters encoderParameters = new EncoderParameters(1))
            {
                using (MemoryStream msResult = new MemoryStream())

                {
                    encoderParameters.Param[0] = new EncoderParameter(encoder, 50L);
                    bmPhoto.Save(msResult, encoderInfo, encoderParameters);

                    result = new byte[msResult.Length];
                    msResult.Position = 0;
                    msResult.Read(result, 0, (int)msResult.Length);
                }
            }

            bmPhoto.Dispose();
            image.Dispose();
            ms.Dispose();
            return result;
        }

        /// <summary>
        /// Resize the image to the specified width and height.
        /// </summary>
        /// <param name="imageBytes">The image to resize.</param>
        /// <param name="toWidht">The width to resize to.</param>
        /// <param name="toHeight">The height to resize to.</param>
        /// <returns>The resized image.</returns>
        public static byte[] ResizeCenter(byte[] imageBytes, int toWidht, int toHeight)
        {
            if (imageBytes == null || imageBytes.Length == 0)
                return imageBytes;

            byte[] result;
            System.Drawing.Image image;
            var ms = new MemoryStream(imageBytes);
            {
                image = System.Drawing.Image.FromStream(ms);
            }

            var width = image.Width;
            var height = image.Height;
            var xImg = 0;
            var yImg = 0;

            // La tasa de aspecto es la tasa de la dimesión actual
            // a la dimensión deseada. El valor mas alto de la tasa de aspecto
            // es aquel que resulta en la mas pequeño dimension que 
            // es escalada y retiene la parte que cabe dentro de los limites
            // de la dimension deseada

            double widthRatio = width / (double)toWidht;
            double heightRatio = height / (double)toHeight;
            int newWidth = (int)(width / widthRatio);
            int newHeight = (int)(height / widthRatio);
            if (widthRatio < heightRatio)
            {
                newWidth = (int)(width / heightRatio);
                newHeight = (int)(height / heightRatio);
            }

            Bitmap bmPhoto = new Bitmap(toWidht, toHeight,
                         PixelFormat.Format32bppRgb);

            bmPhoto.SetResolution(image.HorizontalResolution,
                    image.VerticalResolution);

            using (Graphics grPhoto = Graphics.FromImage(bmPhoto))
            {
                grPhoto.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;


                int x = toWidht - newWidth;
                if (x > 0)
                    x = x / 2;

                int y = toHeight - newHeight;
                if (y > 0)
                    y = y / 2;

                grPhoto.Clear(Color.White);

                grPhoto.DrawImage(image,
                    new Rectangle(xImg + x, yImg + y, newWidth, newHeight),
                    new Rectangle(xImg, yImg, width, height),
                    GraphicsUnit.Pixel);
            }

            var encoder = System.Drawing.Imaging.Encoder.Quality;
            var encoderInfo = GetEncoder(ImageFormat.Jpeg);

            using (EncoderParameters encoderParameters = new EncoderParameters(1))
            {
                using (MemoryStream msResult = new MemoryStream())

                {
                    encoderParameters.Param[0] = new EncoderParameter(encoder, 50L);
                    bmPhoto.Save(msResult, encoderInfo, encoderParameters);

                    result = new byte[msResult.Length];
                    msResult.Position = 0;
                    msResult.Read(result, 0, (int)msResult.Length);
                }
            }

            bmPhoto.Dispose();
            image.Dispose();
            ms.Dispose();
            return result;
        }

        /// <summary>
        /// Method to get encoder infor for given image format.
        /// </summary>
        /// <param name="format">Image format</param>
        /// <returns>image codec info.</returns>
        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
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
