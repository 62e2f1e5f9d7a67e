using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;

namespace BrilaVio.Utilities
{
    /// <summary>
    /// Conversions between WPF images and Windows Forms (GDI+) images.
    /// </summary>
    public static class ImageUtils
    {
        /// <summary>
        /// Returns a 16 by 16 Windows Forms icon drawn from the bitmap, e.g. for Form.Icon.
        /// </summary>
        public static Icon ToIcon16(BitmapImage img)
        {
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(img));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                stream.Position = 0;
                using (var source = new Bitmap(stream))
                using (var bitmap = new Bitmap(source, 16, 16))
                {
                    IntPtr handle = bitmap.GetHicon();
                    try
                    {
                        // The icon made from the handle does not own it, so it is copied before the handle is freed.
                        using (Icon icon = Icon.FromHandle(handle))
                        {
                            return (Icon)icon.Clone();
                        }
                    }
                    finally
                    {
                        DestroyIcon(handle);
                    }
                }
            }
        }

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr handle);
    }
}
