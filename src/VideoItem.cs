using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace WirelessTransferWin
{
    /// <summary>
    /// An album row of the owner-drawn album list, 299x103 like the selection image.
    /// </summary>
    public class VideoItem
    {
        public String albumName;
        public String assetCount;
        public String groupURL;
        public String strID;
        public Image thumbnail;

        public VideoItem(String name)
        {
            albumName = name;
        }

        /// <summary>
        /// Returns the poster at url, or null for an album that has none.
        /// </summary>
        public Image DownloadImage(String url)
        {
            try
            {
                using (WebClient client = new WebClient())
                using (MemoryStream stream = new MemoryStream(client.DownloadData(url)))
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <summary>
        /// Draws the poster, the name and the count over what is already painted in bounds.
        /// </summary>
        public void DrawItem(Graphics g, Rectangle bounds, Font font, bool drawThumbnail)
        {
            Rectangle poster = new Rectangle(bounds.Left + 10, bounds.Top + 8, 87, 87);
            if (drawThumbnail && thumbnail != null)
            {
                float scale = Math.Min((float)poster.Width / thumbnail.Width, (float)poster.Height / thumbnail.Height);
                int width = (int)(thumbnail.Width * scale);
                int height = (int)(thumbnail.Height * scale);
                g.DrawImage(thumbnail, poster.Left + (poster.Width - width) / 2, poster.Top + (poster.Height - height) / 2, width, height);
            }

            using (Font nameFont = new Font(font, FontStyle.Bold))
            {
                g.DrawString(albumName, nameFont, Brushes.White, new RectangleF(poster.Right + 10, bounds.Top + 28, bounds.Left + 289 - poster.Right - 10, nameFont.Height));
            }
            g.DrawString(assetCount, font, Brushes.LightGray, poster.Right + 10, bounds.Top + 58);
        }
    }
}
