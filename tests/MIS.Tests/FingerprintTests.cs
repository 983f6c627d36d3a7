using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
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
        /// A grayscale PGM of ridges that circle a centre, as a finger's whorl does; written whole
        /// beside the path and then moved there, so the scanner never reads it half written.
        /// </summary>
        private static void WriteFinger(string path, int width, int height, double centreX, double centreY, double period, double twist)
        {
            using (FileStream file = new FileStream(path + ".part", FileMode.Create))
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
            File.Delete(path);
            File.Move(path + ".part", path);
        }

        /// <summary>
        /// Scans through the one scanner on a scanner manager of its own: a template and the colour
        /// view of each scan, the first when capturing starts and the next when the image file is
        /// written again.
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

        /// <summary>
        /// With Use Fingerprint on, the scanner is started as the program starts it (frmSplash's
        /// ScannerInit after MISStart); a member's finger is enrolled from the member profile and an
        /// employee's from the employee profile; in auto scan mode the member's finger then signs
        /// the member in, the employee's clocks the employee in, and another finger matches nobody.
        /// </summary>
        [Fact]
        public void EnrolledFingersSignInTheirMemberAndClockInTheirEmployeeAndNoOther()
        {
            string path = Path.Combine(folder, "finger.pgm");
            Action memberFinger = () => WriteFinger(path, 256, 320, 0.45, 0.55, 9, 2.0);
            Action employeeFinger = () => WriteFinger(path, 256, 320, 0.35, 0.45, 10, 1.0);
            Action otherFinger = () => WriteFinger(path, 240, 300, 0.55, 0.4, 11, -1.5);
            Environment.SetEnvironmentVariable("FPSCANNER_IMAGE", path);
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("MIS.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["UseFingerPrint"] = true;
            try
            {
                MisFixture.Run(mis =>
                {
                    mis.LogIn();
                    int member = MainProgramTests.AddMember(mis, "5001", "ACTIVE");
                    mis.Execute("INSERT INTO Employees (Emp_ID, FirstName, LastName, Status) VALUES ('5002', 'Carl', 'Baker', 'ACTIVE')");
                    int employee = Convert.ToInt32(mis.Scalar("SELECT EmployeesID FROM Employees WHERE Emp_ID = '5002'"));
                    using (FrmMemberProfile profile = new FrmMemberProfile(mis.Main, member, false, "", -1, null))
                        Enrol(mis, profile, memberFinger);
                    using (FrmEmployeeProfile profile = new FrmEmployeeProfile(mis.Main, employee))
                    {
                        Enrol(mis, profile, employeeFinger);
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(profile, "CmdSave").PerformClick();
                    }

                    mis.Main.M_AutoScanMode.PerformClick();
                    using (mis.AnswerDialogs(dialog => { }))
                    {
                        foreach (Action finger in new[] { memberFinger, employeeFinger, otherFinger })
                        {
                            int cards = mis.Main.MyPictures.Count;
                            finger();
                            MisFixture.Pump(() => mis.Main.MyPictures.Count > cards);
                        }
                        // Each card blinks for about 2.4 s on a thread of its own.
                        DateTime blinked = DateTime.Now.AddSeconds(3);
                        MisFixture.Pump(() => DateTime.Now > blinked);
                    }

                    Assert.Equal("", mis.Said);
                    Assert.Equal(new[] { "5001", "5002", "-1" }, mis.Main.MyPictures.Cast<Panel>().Select(card => card.Controls.Cast<Control>().First(c => "USERID".Equals(c.Tag)).Text));
                    Assert.Equal(1, MainProgramTests.SignIns(mis, member));
                    Assert.Equal(1L, Convert.ToInt64(mis.Scalar("SELECT COUNT(*) FROM SignIns")));
                    Assert.Equal(employee, Convert.ToInt32(mis.Scalar("SELECT EmployeeID FROM EmployeeTimes WHERE TimeOUT IS NULL")));
                });
            }
            finally
            {
                settings["UseFingerPrint"] = false;
            }
        }

        /// <summary>
        /// Clicks the profile's fingerprint picture, as a user enrols a finger, places the finger
        /// on the scanner while the enrolment form is shown and presses its OK once the scan shows.
        /// </summary>
        static void Enrol(MisFixture mis, Form profile, Action finger)
        {
            profile.Show();
            using (mis.AnswerDialogs(dialog =>
            {
                FrmEnrollment enrolment = dialog as FrmEnrollment;
                if (enrolment == null)
                    return;
                finger();
                MisFixture.Pump(() => enrolment.byteFeatures != null);
                MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(enrolment, "CmdOK").PerformClick();
            }))
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(MisFixture.Field<Control>(profile, "PictureFingerPrint"), new object[] { EventArgs.Empty });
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
