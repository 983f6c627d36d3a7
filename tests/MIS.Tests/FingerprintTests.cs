using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Neurotec.Biometrics;
using Neurotec.Biometrics.Gui;
using Neurotec.Images;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The fingerprint jobs through the SDK wrappers (003, 004, 011) on the Neurotec stand-ins:
    /// the scanner reads the image file that FPSCANNER_IMAGE names.
    /// </summary>
    public class FingerprintTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fp-" + Guid.NewGuid().ToString("N"));

        public FingerprintTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FPSCANNER_IMAGE", null);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A grayscale PGM of ridges that circle a centre, as a finger's whorl does.
        /// </summary>
        private static void WriteFinger(string path, int width, int height, double centreX, double centreY, double period, double twist)
        {
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                byte[] header = Encoding.ASCII.GetBytes("P5\n" + width + " " + height + "\n255\n");
                file.Write(header, 0, header.Length);
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        double dx = x - centreX * width, dy = (y - centreY * height) * 1.3;
                        double ridge = Math.Cos(2 * Math.PI * Math.Sqrt(dx * dx + dy * dy) / period + twist * Math.Sin(2 * Math.Atan2(dy, dx)) + 0.02 * x);
                        bool border = Math.Min(Math.Min(x, width - 1 - x), Math.Min(y, height - 1 - y)) < 10;
                        file.WriteByte((byte)(border ? 255 : 128 - 110 * ridge));
                    }
                }
            }
        }

        /// <summary>
        /// Scans through the one scanner, as frmSplash starts it and frmMain.scanner_ImageScanned
        /// handles it: a template and the colour view of each scan, the first when capturing starts
        /// and the next when the image file is written again.
        /// </summary>
        private List<KeyValuePair<byte[], Bitmap>> Scan(params Action[] fingers)
        {
            string path = Path.Combine(folder, "finger.pgm");
            Environment.SetEnvironmentVariable("FPSCANNER_IMAGE", path);
            var scans = new List<KeyValuePair<byte[], Bitmap>>();
            var scanned = new AutoResetEvent(false);
            using (FPScannerMan scannerMan = new FPScannerMan(null))
            {
                Assert.Single(scannerMan.Scanners);
                FPScanner scanner = scannerMan.Scanners[0];
                scanner.ImageScanned += delegate (object sender, FPScannerImageScannedEventArgs ea)
                {
                    byte[] template = new VFExtractor().Extract(ea.Image, NFPosition.Unknown, NFImpressionType.LiveScanPlain);
                    using (NImage view = NImages.GetGrayscaleColorWrapper(ea.Image, new NRgb(0, 230, 0), new NRgb(255, 255, 255)))
                        scans.Add(new KeyValuePair<byte[], Bitmap>(template, view.ToBitmap()));
                    scanned.Set();
                };
                foreach (Action finger in fingers)
                {
                    finger();
                    if (!scanner.IsCapturing) scanner.StartCapturing();
                    Assert.True(scanned.WaitOne(10000), "no image scanned");
                }
                scanner.StopCapturing();
                Assert.False(scanner.IsCapturing);
            }
            return scans;
        }

        [Fact]
        public void ScannedFingerMatchesItsOwnTemplateAndNotAnotherFingers()
        {
            string path = Path.Combine(folder, "finger.pgm");
            var scans = Scan(
                () => WriteFinger(path, 256, 320, 0.45, 0.55, 9, 2.0),
                () => WriteFinger(path, 240, 300, 0.55, 0.4, 11, -1.5));

            Assert.Equal(2, scans.Count);
            Assert.Equal(new Size(256, 320), scans[0].Value.Size);
            Assert.NotEmpty(new NFRecord(scans[0].Key).Minutiae);

            VFMatcher matcher = new VFMatcher();
            matcher.Mode = 0;
            matcher.MatchingThreshold = 48;
            matcher.MaximalRotation = 0x80;
            matcher.IdentifyStart(scans[0].Key);
            try
            {
                Assert.True(matcher.IdentifyNext(scans[0].Key) > 0);
                Assert.Equal(0, matcher.IdentifyNext(scans[1].Key));
            }
            finally
            {
                matcher.IdentifyEnd();
            }
        }

        [Fact]
        public void NFViewDrawsTheScanAndItsMinutiae()
        {
            string path = Path.Combine(folder, "finger.pgm");
            var scan = Scan(() => WriteFinger(path, 256, 320, 0.45, 0.55, 9, 2.0))[0];
            NFRecord record = new NFRecord(scan.Key);

            using (NFView view = new NFView())
            using (Bitmap drawn = new Bitmap(256, 320))
            {
                view.Size = drawn.Size;
                view.Image = scan.Value;
                view.Template = record;
                view.DrawToBitmap(drawn, new Rectangle(Point.Empty, drawn.Size));

                // The border of the scan is white; each minutia is drawn in MinutiaColor from
                // where it lies.
                Assert.Equal(Color.White.ToArgb(), drawn.GetPixel(3, 3).ToArgb());
                foreach (NFMinutia minutia in record.Minutiae)
                    Assert.Equal(view.MinutiaColor.ToArgb(), drawn.GetPixel(minutia.X, minutia.Y).ToArgb());
            }
        }
    }
}
