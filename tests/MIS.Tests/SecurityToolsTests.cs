using System;
using System.Text;
using SecurityTools;
using Xunit;

namespace MIS.Tests
{
    public class SecurityToolsTests
    {
        const string MachineKey = "PELRITOR_MIS";

        // The start (MISInit) and the day change (frmMain) decode DBLicense with sPlainLicense,
        // taking a failure as no licence, then ask bNeedLicense: what is stored must never pass.
        static bool StartNeedsLicence(FrmLicenseInput dialog, string stored)
        {
            string plain = "";
            try
            {
                plain = dialog.sPlainLicense(stored);
            }
            catch
            {
            }
            return plain == "" && dialog.bNeedLicense(plain, true);
        }

        [Fact]
        public void NoOrGarbageStoredLicenceTakesTheTrialPath()
        {
            using (var dialog = new FrmLicenseInput(MachineKey))
            {
                Assert.True(StartNeedsLicence(dialog, ""));
                Assert.True(StartNeedsLicence(dialog, "not a licence"));
                Assert.True(StartNeedsLicence(dialog, Convert.ToBase64String(new byte[40])));

                // A text encrypted with this computer's key decodes, and is still no licence.
                string forThisComputer = Convert.ToBase64String(new Crypto().Encrypt(MachineKey, Encoding.UTF8.GetBytes("MIS ACH")));
                Assert.Equal("MIS ACH", dialog.sPlainLicense(forThisComputer));
                Assert.True(dialog.bNeedLicense("MIS ACH", true));
                Assert.False(dialog.bACH);
            }
        }
    }
}
