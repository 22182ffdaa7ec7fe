using System.Drawing;
using System;

namespace EAPDocGen
{
    public class ImageFunctions
    {
        // resize the image to stay within the pixel parameters specified
        public static Bitmap ResizeImage(Image lcImage, int lnWidth, int lnHeight)
        {
            Bitmap bmpOut = null;
            try
            {
                int lnWidthNew, lnHeightNew;
                decimal lnRatio;
                Bitmap loBMP = new Bitmap(lcImage);
                System.Drawing.Imaging.ImageFormat loFormat = loBMP.RawFormat;

                lnWidthNew = 0;
                lnHeightNew = 0;

                if (loBMP.Width < lnWidth & loBMP.Height < lnHeight)
                    return loBMP;

                if (loBMP.Width > loBMP.Height)
                {
                    lnRatio = new decimal((double)lnWidth / (double)loBMP.Width);
                    lnWidthNew = lnWidth;
                    decimal lnTemp =loBMP.Height * lnRatio;
                    lnHeightNew = Convert.ToInt32(lnTemp);
                }
                else
                {
                    lnRatio = new decimal((double)lnHeight / (double)loBMP.Height);
                    lnHeightNew = lnHeight;
                    decimal lnTemp = loBMP.Width * lnRatio;
                    lnWidthNew = Convert.ToInt32(lnTemp);
                }
                bmpOut = new Bitmap(lnWidthNew, lnHeightNew);
                
                Graphics g = Graphics.FromImage(bmpOut);

                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.FillRectangle(Brushes.White, 0, 0, lnWidthNew, lnHeightNew);
                g.DrawImage(loBMP, 0, 0, lnWidthNew, lnHeightNew);

                loBMP.Dispose();

            }
            catch
            {
                return null;
            }

            return bmpOut;
        }

    }
}
