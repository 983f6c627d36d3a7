/*
 * Turns an Image into JPEG bytes for a fixed-size 164 by 152 thumbnail. The public method passes
 * straight through to the private one. The private one makes the thumbnail, looks up a JPEG codec
 * by format GUID, and saves with the given quality when a codec is found. When none is found, it
 * saves with the default JPEG settings, and it then copies the stream into a byte array.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace MISLib.Utilities
{
    public class Imaging
    {
        public byte[] GetCompressedImage(long compression, Image imageToCompress)
        {
            return this._GetCompressedImage(compression, imageToCompress);
        }

        private byte[] _GetCompressedImage(long compression, Image imageToCompress)
        {
            byte[] imageBytes;
            System.IO.MemoryStream mem = new System.IO.MemoryStream();

            ImageCodecInfo jpgEncoder = this._GetEncoder(ImageFormat.Jpeg);
            // The source image is always scaled to exactly 164 by 152, so its aspect ratio is not
            // kept.
            Image thumbnail = imageToCompress.GetThumbnailImage(164, 152, new Image.GetThumbnailImageAbort(this._ThumbnailCallback), IntPtr.Zero);

            if (jpgEncoder != null)
            {
                System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                EncoderParameters encoderParameters = new EncoderParameters(1);
                // The long value is passed as the GDI+ JPEG quality setting, which runs from 0 to
                // 100. Lower values give smaller, lossier output.
                EncoderParameter encoderParam = new EncoderParameter(myEncoder, compression);
                encoderParameters.Param[0] = encoderParam;
                thumbnail.Save(mem, jpgEncoder, encoderParameters);
            }
            else
                thumbnail.Save(mem, ImageFormat.Jpeg);

            // The stream is rewound to the start before reading. Without this, Read would begin at
            // the end of the stream and copy nothing.
            imageBytes = new byte[mem.Length];
            mem.Position = 0;
            mem.Read(imageBytes, 0, Convert.ToInt32(mem.Length));
            mem.Close();

            return imageBytes;
        }

        private ImageCodecInfo _GetEncoder(ImageFormat format)
        {
            ImageCodecInfo codec = null;
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            foreach (ImageCodecInfo ici in codecs)
            {
                // Returns the first codec whose FormatID equals the format's GUID, or null if none
                // matches. The caller then falls back to a plain Save.
                if (ici.FormatID == format.Guid)
                {
                    codec = ici;
                    break;
                }
            }

            return codec;
        }

        /// <summary>
        /// GetThumbnailImage requires this callback. Because it returns true, the thumbnail build
        /// never stops early.
        /// </summary>
        private bool _ThumbnailCallback()
        {
            return true;
        }
    }
}
