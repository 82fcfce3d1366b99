// Replacement of the maker's helper library CKB.DotNet.CSharpLib.ImageHandler: images for WPF windows.
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CKB.DotNet.CSharpLib.ImageHandler
{
    /// <summary>
    /// WPF图片帮助类
    /// </summary>
    public class WPFImageHelper
    {
        /// <summary>
        /// 把图片文件读成System.Drawing的图片，再转成WPF的ImageSource
        /// </summary>
        /// <param name="imageFilePath">图片文件路径</param>
        /// <returns>WPF的ImageSource</returns>
        public static ImageSource DrawingImageToImageSource(string imageFilePath)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(imageFilePath))
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = stream;
                bitmapImage.EndInit();
                return bitmapImage;
            }
        }
    }
}
