// Stand-in for VintaSoft's TWAIN component (Vintasoft.Twain.VSTwain), which cannot be had here:
// the scanner or camera behind the member profile's "Acquire Photo From Twain Device". No TWAIN
// device exists on this system; the stand-in device delivers the picture in the image file that
// the environment variable MIS_TWAIN_IMAGE names, as if the camera had taken it. Without that
// setting there is no device, and acquiring fails as it does when no scanner is attached.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Vintasoft.Twain
{
    public enum FileFormat { Bmp, Jpeg }
    public enum PdfImageCompression { Auto }
    public enum TiffCompression { Auto }
    public enum TransferMode { Native, Memory }

    /// <summary>A failed TWAIN call when AllowExceptions is on.</summary>
    public class TwainException : Exception
    {
        public TwainException(string message) : base(message) { }
    }

    /// <summary>
    /// The device session: StartDevice opens the device, Acquire takes the images (up to
    /// MaxImages) into the buffer, GetImage reads them back, StopDevice closes the device.
    /// Failures set ErrorString, and throw a TwainException when AllowExceptions is on.
    /// </summary>
    public class VSTwain : Component
    {
        /// <summary>The setting that names the image file the stand-in device delivers.</summary>
        public const string SourceImageVariable = "MIS_TWAIN_IMAGE";

        private readonly List<Image> _images = new List<Image>();
        private bool _started;

        public bool AllowExceptions { get; set; }
        public string AppProductName { get; set; } = "";
        public bool AutoCleanBuffer { get; set; } = true;
        public bool DisableAfterAcquire { get; set; }
        public FileFormat FileFormat { get; set; } = FileFormat.Bmp;
        public string FileName { get; set; } = "";
        public int JpegQuality { get; set; } = 90;
        public int MaxImages { get; set; } = 1;
        public bool ModalUI { get; set; }
        public Control Parent { get; set; }
        public PdfImageCompression PdfImageCompression { get; set; }
        public bool PdfMultiPage { get; set; }
        public bool ShowIndicators { get; set; }
        public bool ShowUI { get; set; }
        public TiffCompression TiffCompression { get; set; }
        public bool TiffMultiPage { get; set; }
        public TransferMode TransferMode { get; set; } = TransferMode.Native;

        /// <summary>The message of the last failure, empty when the last call succeeded.</summary>
        public string ErrorString { get; private set; } = "";

        /// <summary>The number of images in the buffer.</summary>
        public int NumImages => _images.Count;

        /// <summary>Opens the device; false (or a TwainException) when there is none.</summary>
        public bool StartDevice()
        {
            string path = Environment.GetEnvironmentVariable(SourceImageVariable);
            if (string.IsNullOrEmpty(path))
                return Fail("No TWAIN device is available (" + SourceImageVariable + " is not set).");
            _started = true;
            ErrorString = "";
            return true;
        }

        /// <summary>Takes an image from the device into the buffer.</summary>
        public bool Acquire()
        {
            if (!_started && !StartDevice())
                return false;
            string path = Environment.GetEnvironmentVariable(SourceImageVariable);
            if (!File.Exists(path))
                return Fail("The device delivered no image: " + path + " does not exist.");
            if (AutoCleanBuffer)
                ClearBuffer();
            if (MaxImages > 0 && _images.Count >= MaxImages)
                return Fail("The image buffer is full.");
            Image image;
            try
            {
                // A copy, so the file is not held open.
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (var img = Image.FromStream(fs))
                    image = new Bitmap(img);
            }
            catch (ArgumentException)
            {
                return Fail("The device delivered no image: " + path + " is not a picture.");
            }
            _images.Add(image);
            ErrorString = "";
            return true;
        }

        /// <summary>The image at the index in the buffer.</summary>
        public Image GetImage(int index)
        {
            if (index < 0 || index >= _images.Count)
            {
                Fail("There is no image " + index + " in the buffer.");
                return null;
            }
            return _images[index];
        }

        private void ClearBuffer()
        {
            foreach (Image img in _images)
                img.Dispose();
            _images.Clear();
        }

        /// <summary>Closes the device; the buffer is kept.</summary>
        public void StopDevice()
        {
            _started = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ClearBuffer();
            base.Dispose(disposing);
        }

        private bool Fail(string message)
        {
            ErrorString = message;
            if (AllowExceptions)
                throw new TwainException(message);
            return false;
        }
    }
}
