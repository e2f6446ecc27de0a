using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Mirivex.Controls
{
    /// <summary>
    /// Shows a picture file (scan of a document) fitted into the control. Open tells whether the file could be shown;
    /// files of other kinds are not shown.
    /// </summary>
    public class FilePreviewControl : UserControl
    {
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff" };

        private readonly PictureBox pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public FilePreviewControl()
        {
            Controls.Add(pictureBox);
        }

        public bool Open(string fileName)
        {
            Clear();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)
                || !ImageExtensions.Contains(Path.GetExtension(fileName).ToLowerInvariant()))
            {
                return false;
            }

            try
            {
                // The picture is copied from the file, so the file is not kept locked while it is shown.
                using (var image = Image.FromFile(fileName))
                {
                    pictureBox.Image = new Bitmap(image);
                }
                return true;
            }
            catch (Exception e) when (e is OutOfMemoryException || e is IOException || e is ArgumentException)
            {
                return false;
            }
        }

        private void Clear()
        {
            var old = pictureBox.Image;
            pictureBox.Image = null;
            old?.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Clear();
            }
            base.Dispose(disposing);
        }
    }
}
