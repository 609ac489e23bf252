/*
 * Supplies named bitmap properties and a helper that pads image lists. Each property builds a new,
 * fully transparent bitmap of a fixed size on every read. AddBlankImages tops up an ImageList with
 * blank images of its own image size until it holds the requested count.
 */
using System.Drawing;

namespace DrawingManagement.Properties
{
    /// <summary>
    /// 画像リソース。元の画像はリポジトリに無いため、同じ名前の空白の画像で代える。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Creates a new bitmap on each call and never caches it, so every caller owns the image it
        /// receives.
        /// </summary>
        private static Bitmap blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        /// <summary>
        /// 画像リストの画像が無い (リソースに画像が無い) 場合、空白の画像で数を揃える
        /// </summary>
        internal static void AddBlankImages(System.Windows.Forms.ImageList images, int count)
        {
            // Only adds images and never removes any. A list that already has count or more images
            // is left unchanged. An image list holding 2 images with count 5 gets 3 blank images
            // at its ImageSize.
            while (images.Images.Count < count)
            {
                images.Images.Add(blank(images.ImageSize.Width, images.ImageSize.Height));
            }
        }

        /// <summary>
        /// Each read returns a new instance, so two reads of the same property give two different
        /// Bitmap objects.
        /// </summary>
        internal static Bitmap alert { get { return blank(16, 16); } }
        internal static Bitmap amado { get { return blank(16, 16); } }
        internal static Bitmap approval_stamp { get { return blank(32, 32); } }
        internal static Bitmap close { get { return blank(16, 16); } }
        internal static Bitmap collapse { get { return blank(16, 16); } }
        internal static Bitmap errorimage { get { return blank(64, 64); } }
        internal static Bitmap expand { get { return blank(16, 16); } }
        internal static Bitmap nazca5edm1 { get { return blank(179, 130); } }
        internal static Bitmap pdf_processing { get { return blank(64, 64); } }
        internal static Bitmap preview { get { return blank(16, 16); } }
        internal static Bitmap print { get { return blank(16, 16); } }
        internal static Bitmap sdms { get { return blank(179, 130); } }
        internal static Bitmap search { get { return blank(16, 16); } }
        internal static Bitmap zoom_in { get { return blank(16, 16); } }
        internal static Bitmap zoom_out { get { return blank(16, 16); } }
    }
}
