/*
 * Runs a step-by-step licensing wizard in one form. The user picks a licensing model, can turn a
 * serial number into an ID with an external generator and activate it online, then sets a license
 * file and installs the manager service. The tab pages only hold controls: on every tab switch
 * their children move into the visible group box gbMain, and the Previous and Next buttons walk
 * the pages array that setupWizardEnv rebuilds for the chosen model. Settings from a key = value
 * file are loaded once into the shared config dictionary and rewritten by saveCurrentConfig when a
 * related control changes, unless noConfigSaving is set. Online activation and diagnostic
 * collection run on BackgroundWorker threads behind a splash form, and every user-facing message
 * also goes to a timestamped log file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Globalization;
using System.Text;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Drawing;

namespace ActivationWizard
{
    public partial class MainForm : Form
    {
        #region 1. prototypes
        /// <summary>
        /// Key under which the main license file path is stored in config and in the config file.
        /// </summary>
        const string licFileParamName = "VeriFingerLicenceFile";
        /// <summary>
        /// Overwritten in the constructor from saved settings. loadConfig, writeConfig and
        /// saveCurrentConfig all branch on it, so it must be set before loadConfig runs.
        /// </summary>
        LicModel currLicModel = LicModel.Volume;
        /// <summary>
        /// Proxy settings used by tryReg. They are loaded from application settings and saved back
        /// when the connection dialog is confirmed.
        /// </summary>
        string _proxyUsername = System.String.Empty, _proxyPassword = System.String.Empty, _proxyAddress = System.String.Empty, _proxyDomain = System.String.Empty;

        private const string demoFileName = "VeriFingerDemoMainMenu.exe";
        private const string libToRegister = "FPScannerManCom.dll";
        /// <summary>
        /// Parent of the current directory. Library registration, the demo launch and diagnostic
        /// collection switch the working directory here for their work and switch back afterwards.
        /// </summary>
        private const string mainFolder = "..\\";
        private const string licFileClustNodeParamName = "";
        private const string licFileServParamName = "";
        private const string licFileClientParamName = "";
        /// <summary>
        /// A relative path, so the configuration file lives in whatever directory is current when
        /// it is read or written.
        /// </summary>
        private const string cfgFileName = "pgd.conf";
        /// <summary>
        /// Name of the license file that online activation writes in the current directory;
        /// registration key saving also uses it when no license file has been remembered.
        /// </summary>
        private const string defaultLicFileName = "license.lic";
        #endregion
        #region 2. Variables

        /// <summary>
        /// Worker and splash form for the diagnostic page, created anew on each Diagnostic click.
        /// </summary>
        private BackgroundWorker _bw;
        /// <summary>
        /// Worker and splash form for online activation, created anew on each attempt; the
        /// completion handler closes the splash.
        /// </summary>
        private BackgroundWorker _bwOnlineActivation;
        private SplashForm _splForm;
        private SplashForm _splFormOnlineActivation;

        /// <summary>
        /// Copies of the ID text and serial, taken on the UI thread before the activation worker
        /// starts so the worker reads fields rather than controls. Both are cleared when the worker
        /// completes.
        /// </summary>
        private string _id = String.Empty;
        private string _serial = String.Empty;
        /// <summary>
        /// Computed once from the working directory at construction time, so later
        /// working-directory switches do not move the log.
        /// </summary>
        private string logFileName = Directory.GetCurrentDirectory() + "\\ActivationWizard.log";
        /// <summary>
        /// In-memory copy of the configuration file. Keys such as Mode, Port, Address, LicenseType
        /// and licFileParamName map to their text values.
        /// </summary>
        Dictionary<string, string> config;
        /// <summary>
        /// Shortest generated ID that genID accepts; anything shorter counts as a failed
        /// generation.
        /// </summary>
        const int minKeyLen = 640;
        /// <summary>
        /// Largest payload length accepted from the activation server's response header.
        /// </summary>
        const int maxMsgLen = 10000;
        /// <summary>
        /// While true, saveCurrentConfig returns at once. The constructor sets it so that change
        /// events fired while controls get their first values, before config exists, write nothing.
        /// </summary>
        bool noConfigSaving;
        /// <summary>
        /// Vertical gap between group boxes, measured from the designer layout and reused for all
        /// restacking. With the designer positions it is 377 - (320 + 51) = 6 pixels.
        /// </summary>
        int ctrlSpace;
        bool _useProxy;

        /// <summary>
        /// tabPagePrev is the page to return to when leaving the diagnostic view. prevPage is the
        /// page whose controls are currently hosted in gbMain.
        /// </summary>
        TabPage tabPagePrev, prevPage;
        /// <summary>
        /// Wizard page order for the current model: start and installer, with the generator in
        /// between when that page is attached.
        /// </summary>
        TabPage[] pages;
        /// <summary>
        /// Zero-based index into pages of the page being shown; setupWizardEnv resets it on every
        /// tab switch.
        /// </summary>
        int currTabPage;
        /// <summary>
        /// Number of trial timer ticks so far, used to lengthen the refresh interval.
        /// </summary>
        int ticks;

        #endregion
        #region 3. Form

        /// <summary>
        /// Builds the form, restores the saved model and proxy settings, loads the config file and
        /// rearranges the designer layout before applying a model. The order matters: currLicModel
        /// is read before loadConfig because loadConfig branches on it. noConfigSaving stays true
        /// until every control has its first value, so change handlers fired along the way write
        /// nothing.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            currLicModel = (LicModel)Properties.Settings.Default.licModel;
            _useProxy = Properties.Settings.Default.useProxy;
            _proxyUsername = Properties.Settings.Default.proxyUsername;
            _proxyPassword = Properties.Settings.Default.proxyPassword;
            _proxyAddress = Properties.Settings.Default.proxyAddress;
            _proxyDomain = Properties.Settings.Default.proxyDomain;

            noConfigSaving = true;
            // This fires cbSide_SelectedIndexChanged while config is still null; the
            // noConfigSaving guard makes its save call return early.
            cbSide.SelectedIndex = 0;

            config = loadConfig();
            splitToolTips(this);
            // Detaching this page takes it out of tcMain; setLicConf later moves its group boxes
            // into panelLicConf.
            tabPageDummy.Parent = null; // dummy

            // Must be measured before the group boxes below are moved.
            ctrlSpace = gbTestInstall.Top - gbLicManService.Bottom;

            // Zero means no model was ever saved, so the model is inferred from the config file:
            // Mode single selects the single-computer button and anything else selects the volume
            // button.
            if (currLicModel == LicModel.None)
            {
                if (config["Mode"] == "single")
                    rbStartPageSingle.Checked = true;
                else
                    rbStartPageVolume.Checked = true;
            }
            
            // Selecting an item raises cbLicType_SelectedIndexChanged, whose save is still blocked
            // by noConfigSaving.
            cbLicType.SelectedItem = config["LicenseType"];
            
            lblLic2.Visible = false;
            label14.Visible = false;
            cbLicType.Visible = false;

            // Shrinks the volume box by the hidden combo's height plus the gap above it. With the
            // designer sizes that is 21 + (106 - 80 - 20) = 27 pixels, from 138 down to 111.
            gbVolume.Size = new Size(gbVolume.Size.Width, gbVolume.Size.Height - cbLicType.Height - (cbLicType.Top - tbPort.Top - tbPort.Height));

            lblLic1.Visible = label10.Visible = label11.Visible = false;
            tbClustNodeLic.Visible = tbClientLic.Visible = tbServerLic.Visible = false;
            btnClustNodeLic.Visible = btnClientLic.Visible = btnServerLic.Visible = false;
            // Only the first file row stays visible, so the box ends one and a half gaps below it:
            // 52 + 9 = 61 pixels with ctrlSpace at 6.
            gbSingle.Height = tbLicFileName.Bottom + (int)(ctrlSpace * 1.5);
            gbRegLib.Visible = false;
            // Hiding the library group frees the top slot, so the configuration panel moves up and
            // the service and test groups are restacked below it.
            panelLicConf.Top = gbRegLib.Top;
            int y = (panelLicConf.Bottom + ctrlSpace);
            gbLicManService.Top = y;
            gbTestInstall.Top = gbLicManService.Bottom + ctrlSpace;

            // Checking a radio button raises its CheckedChanged handler, which calls setLicConf
            // for that model; a button that is already checked raises no event.
            switch (currLicModel)
            {
                case LicModel.Single:
                    rbStartPageSingle.Checked = true;
                    break;
                case LicModel.Volume:
                    rbStartPageVolume.Checked = true;
                    break;
                case LicModel.HASP:
                    rbStartPageHasp.Checked = true;
                    break;
                case LicModel.LAN:
                    rbStartPageLAN.Checked = true;
                    break;
                case LicModel.PC:
                    rbStartPagePC.Checked = true;
                    break;
                case LicModel.UareU:
                    rbStartPageUareU.Checked = true;
                    break;
            }

            // Maps the saved Mode to the side combo: server is 0, gateway 1 and dongle 2. Any
            // other value, such as single, keeps index 0.
            if (config["Mode"].ToLower() == "server")
                cbSide.SelectedIndex = 0;
            else if (config["Mode"].ToLower() == "gateway")
                cbSide.SelectedIndex = 1;
            else if (config["Mode"].ToLower() == "dongle")
                cbSide.SelectedIndex = 2;
            
            tbPort.Text = config["Port"];
            tbIP.Text = config["Address"];
            tbLicFileName.Text = config[licFileParamName];

            noConfigSaving = false;

            toolTipMain.Active = !Properties.Settings.Default.disableTooltips;

            // Applies the model even when no radio change fired. An unknown value such as zero
            // falls through to the single-computer model inside setLicConf.
            setLicConf(currLicModel);

            // Trims the model box to end one gap below the second radio button, because the
            // buttons further down are hidden just below. With the designer positions that is 42 +
            // 17 + 6 = 65.
            gbLicModel.Height = rbStartPageVolume.Bottom + ctrlSpace;

            // Hide points ready for new features
            rbStartPageHasp.Visible = false;
            rbStartPagePC.Visible = false;
            rbStartPageLAN.Visible = false;

            if (!Application.RenderWithVisualStyles)
                BackColor = Color.FromKnownColor(KnownColor.Control);

            // Moves the start page's controls into gbMain, shifted down two gaps to clear its
            // caption. The designer places tcMain at x 375, beyond the 346-pixel client width, so
            // the tab strip itself is off screen and navigation goes through the buttons.
            moveControls(tabPage1, gbMain, ctrlSpace * 2);
            prevPage = tabPage1;
            setupWizardEnv();

            Visible = true;

            // Called last so each group box caption gets its step number for the final model.
            enumAllControls();
        }
        #endregion

        #region 4. ID generator
        /// <summary>
        /// Produces the ID for a serial by running id_gen.exe with an input file holding the serial
        /// and an output file for the ID, then reading the result back. Returns an empty string
        /// when the output is unreadable or shorter than minKeyLen, and throws when the tool exits
        /// with a non-zero code.
        /// </summary>
        string genID(string serialNo)
        {
            // Only the bare name of a fresh temp file is kept, so both scratch files are created
            // and read relative to the current directory.
            string binSnFile = Path.GetFileName(Path.GetTempFileName());

            string idFile = Path.GetFileName(Path.GetTempFileName());

            StreamWriter sw = new StreamWriter(binSnFile);
            sw.Write(serialNo);
            sw.Close();

            ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("id_gen.exe", binSnFile + " " + idFile);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;

            Process proc = Process.Start(startInfo);

            // Waits at most 30 seconds for the generator.
            proc.WaitForExit(30000);

            if (proc.ExitCode != 0)
                throw new Exception("Failed to generate ID. Please check if you entered " +
                    "serial number correctly.");

            string id = "";

            try
            {
                StreamReader sr = new StreamReader(idFile);
                id = sr.ReadToEnd();
                sr.Close();

                // The catch just below handles this, so a short ID takes the same cleanup path as
                // a read failure.
                if (id.Length < minKeyLen)
                    throw new Exception("Bad ID length.");
            }
            catch
            {
                errlog("Could not generate id.");

                if (File.Exists(binSnFile))
                    File.Delete(binSnFile);

                if (File.Exists(idFile))
                    File.Delete(idFile);

                return "";
            }
            
            // On success both scratch files are removed after the ID has been read.
            File.Delete(binSnFile);
            File.Delete(idFile);

            return id;
        }

        /// <summary>
        /// Validates the cleaned serial, generates the ID and shows it split into 40-character
        /// lines for copying.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Clearing first disables the send buttons, through rtbID_TextChanged, until a new ID
            // is shown.
            rtbID.Text = "";

            string sn = cleanSn(tbSerialNo.Text);

            if (!checkSerialNumber(sn))
            {
                errlog("Serial number entered is not valid.");
                return;
            }

            StringBuilder id = new StringBuilder();
            int j = 0, i = 40;

            string text;

            try
            {
                text = genID(sn);
            }
            catch (Exception ex)
            {
                error(ex.Message);
                return;
            }

            // Only whole 40-character chunks are appended, so a 680-character ID gives 17 lines.
            // An empty result from genID gives no lines, leaving the box empty and the send
            // buttons disabled.
            for (int k = 0; k < text.Length / i; k++)
            {
                if (id.Length != 0)
                    id.AppendLine();

                id.Append(text.Substring(j, i));
                j += i;
            }

            rtbID.Text = id.ToString();
        }

        private void tbSerialNo_TextChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only input keeps Generate disabled.
            btnGenerate.Enabled = tbSerialNo.Text.Trim() != "";
        }

        private void rtbID_TextChanged(object sender, EventArgs e)
        {
            // All three ways of sending the ID need an ID to send.
            btnActivateOnline.Enabled = btnSaveToFile.Enabled = btnCopyToClipboard.Enabled =
                rtbID.Text.Trim() != "";
        }
        #endregion



        #region 5. Copying

        /// <summary>
        /// The clipboard gets the ID with its display line breaks, unlike the saved file, which
        /// strips them.
        /// </summary>
        private void copyText()
        {
            Clipboard.SetText(rtbID.Text);
            logmsg("Text copied. Please email this text to Lorrozo or your distributor.");
        }

        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            copyText();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyText();
        }
        #endregion

        #region 6. Serial Number Operations

        /// <summary>
        /// Upper-cases the input and keeps only hex digits and hyphens, dropping spaces, line
        /// breaks and any other character. For example, " ab12-x9f " becomes "AB12-9F".
        /// </summary>
        private string removeBadChars(string sn)
        {
            StringBuilder s = new StringBuilder(sn.Length);

            sn = sn.ToUpper();

            for (int i = 0; i < sn.Length; i++)
            {
                if ((sn[i] >= '0' && sn[i] <= '9') ||
                    (sn[i] >= 'A' && sn[i] <= 'F') ||
                    sn[i] == '-')
                {
                    s.Append(sn[i]);
                }
            }

            return s.ToString();
        }

        /// <summary>
        /// Returns the cleaned text; the assignment to the parameter has no effect outside this
        /// method.
        /// </summary>
        private string cleanSn(string sn)
        {
            return sn = removeBadChars(sn);
        }

        /// <summary>
        /// Accepts exactly eight groups of four upper-case hex digits separated by hyphens, 39
        /// characters in all. Lower-case letters fail, so callers that want to accept them clean
        /// the text first.
        /// </summary>
        private bool checkSerialNumber(string sn)
        {
            string expModel = "XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX";

            if (sn.Length != expModel.Length)
                return false;

            for (int i = 0; i < expModel.Length; i++)
            {
                if (expModel[i] == 'X')
                {
                    if ((sn[i] < '0' || sn[i] > '9') &&
                        (sn[i] < 'A' || sn[i] > 'F'))
                        return false;
                }
                else if (expModel[i] != sn[i])
                    return false;
            }

            return true;
        }

        private void btnLoadFromFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamReader sr = new StreamReader(openFileDialog.FileName);

                // The whole file is cleaned, so hex characters from any other text in it are kept
                // and can make the length check fail.
                string sn = cleanSn(sr.ReadToEnd());

                sr.Close();

                if (!checkSerialNumber(sn))
                {
                    errlog("This file does not contain valid serial number.");
                    return;
                }

                // Setting the text enables Generate through tbSerialNo_TextChanged.
                tbSerialNo.Text = sn;

            }
        }

        #endregion


        #region 7. Activation

        /// <summary>
        /// Writes the displayed ID as one unbroken line, removing the 40-character wrapping added
        /// for display.
        /// </summary>
        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName);
                string sn = rtbID.Text.Replace("\r", "").Replace("\n", "");
                sw.Write(sn);
                sw.Close();
                logmsg("File saved. Please email this file to Lorrozo or your distributor.");
            }
        }
        #endregion

        #region 8. Post/Receive

        /// <summary>
        /// Formats i as upper-case hex, left-padded with zeros to the given length: toHex(10, 2) is
        /// "0A" and toHex(700, 4) is "02BC". Values that need more digits come back longer and are
        /// not truncated.
        /// </summary>
        private string toHex(int i, int length)
        {
            string s = i.ToString("X");

            if (s.Length < length)
                s = s.PadLeft(length, '0');

            return s;
        }

        /// <summary>
        /// Builds the activation request body: an 11-byte ASCII header followed by the ID bytes.
        /// The header is "a=907", two check bytes and the ID length as four hex digits. For a
        /// 700-byte ID it starts as "a=907", two zero bytes and then "02BC".
        /// </summary>
        private byte[] makeSendIDMessage(string id)
        {
            byte[] bid = Encoding.ASCII.GetBytes(id.ToCharArray());
            byte[] bytes = new byte[bid.Length + 11];
            byte crc = 0;

            // The ID occupies bytes 11 onwards, leaving room for the header.
            bid.CopyTo(bytes, 11);

            string hdr = "a=907" + (char)0 + (char)0 + toHex(bid.Length, 4);

            for (int i = 0; i < 11; i++)
                bytes[i] = (byte)hdr[i];

            // XOR over everything after "a=", taken while check bytes 5 and 6 are still zero, so
            // the receiver can recompute it by zeroing those positions.
            for (int i = 2; i < bytes.Length; i++)
                crc ^= bytes[i];

            hdr = toHex(crc, 2);

            // The checksum replaces the two zero placeholder bytes as two hex characters.
            bytes[5] = (byte)hdr[0];
            bytes[6] = (byte)hdr[1];

            return bytes;
        }

        /// <summary>
        /// Validates a server reply and extracts its error code and payload. After "a=" is removed
        /// the layout is "907", a two-digit hex checksum at 3-4, a two-digit hex error code at 5-6,
        /// a four-digit hex payload length at 7-10, and then the payload as the last length
        /// characters. Returns false on any mismatch; err and id are only meaningful when it
        /// returns true.
        /// </summary>
        private bool parseResponse(string msg, out int err, out string id)
        {
            #region 8.a. Checks for correctness

            err = -1;
            // Replace removes every "a=" in the message, not just the prefix.
            msg = msg.Replace("a=", "");
            id = "";

            // Shorter than the fixed 11-character header, so the fields cannot be read.
            if (msg.Length < 11) return false;

            if (msg.Substring(0, 3) != "907") return false;

            string strrescrc = msg.Substring(3, 2);
            string strerr = msg.Substring(5, 2);
            string strpl = msg.Substring(7, 4);
            int rescrc;
            int l;

            if (!int.TryParse(strpl, NumberStyles.AllowHexSpecifier, null, out l))
                return false;

            // Limits accepted payloads to maxMsgLen, which is 10000 characters.
            if (l > maxMsgLen)
                return false;

            if (!int.TryParse(strrescrc, NumberStyles.AllowHexSpecifier, null, out rescrc))
                return false;

            if (!int.TryParse(strerr, NumberStyles.AllowHexSpecifier, null, out err))
                return false;

            byte[] msgb = (byte[])Encoding.ASCII.GetBytes(msg.ToCharArray()).Clone();

            // Zeroing the checksum characters mirrors makeSendIDMessage, which computed its
            // checksum with those positions zero. The XOR of all bytes must then equal the value
            // sent in the header.
            msgb[3] = msgb[4] = 0;

            int crc = 0;

            for (int i = 0; i < msgb.Length; i++)
                crc ^= msgb[i];

            if (crc != rescrc)
                return false;

            // The payload is taken from the end of the message, so its declared length alone fixes
            // where it starts.
            id = msg.Substring(msg.Length - l);
            #endregion
            return true;
        }

        /// <summary>
        /// Outcome of one activation attempt; only cantConnect makes the worker try the second
        /// server.
        /// </summary>
        enum RegErr { noError, cantConnect, registrationError, unexpectedError };
        /// <summary>
        /// Posts the ID to one activation server. On success it writes the returned license to
        /// license.lic in the current directory and records it through saveRegFile. regErrMsg
        /// carries the error text on failure and the license file path on success.
        /// </summary>
        RegErr tryReg(string host, string id, string serial, out string regErrMsg)
        {
            string lic = String.Empty;

            string licFileName = "(not set)";

            regErrMsg = "";

            try
            {
                Uri uriHost = new Uri(host);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uriHost);
                request.Method = "POST";
                // The request authenticates with the current user's default credentials; proxy
                // credentials are set separately below.
                request.Credentials = CredentialCache.DefaultCredentials;

                // A proxy is used only when it is enabled and has an address. Credentials are
                // attached only when both user name and password are set, with the domain added
                // when present.
                if (_useProxy && _proxyAddress != string.Empty)
                {
                    Uri pr = new Uri(_proxyAddress);

                    WebProxy proxy = new WebProxy();
                    proxy.Address = pr;

                    if (_proxyUsername != string.Empty && _proxyPassword != string.Empty)
                    {
                        if (_proxyDomain != string.Empty)
                        {
                            proxy.Credentials = new NetworkCredential(_proxyUsername, _proxyPassword, _proxyDomain);
                        }
                        else
                        {
                            proxy.Credentials = new NetworkCredential(_proxyUsername, _proxyPassword);
                        }
                    }

                    request.Proxy = proxy;
                }

                // Line breaks from the display wrapping are removed so the length in the header
                // matches the bare ID.
                byte[] msg = makeSendIDMessage(id.Replace("\r", "").Replace("\n", ""));

                request.ContentLength = msg.Length; 
                request.ContentType = "application/x-www-form-urlencoded";

                Stream requestStream = request.GetRequestStream();

                requestStream.Write(msg, 0, msg.Length);
                requestStream.Close();
 
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream()); 
                string responseMsg = reader.ReadToEnd(); 
 
                response.Close();
                reader.Close(); 

                int code;

                // On a valid reply, lic holds the payload: the license text when the code is zero,
                // otherwise the server's error text.
                if (!parseResponse(responseMsg, out code, out lic))
                {
                    regErrMsg = "Activation failed. Response from server was not valid.";
                    return RegErr.registrationError;
                }

                if (code != 0)
                {
                    // The serial is added to the message only when the serial box has text.
                    if (tbSerialNo.Text != string.Empty)
                    {
                        regErrMsg = string.Format("Activation error. {0} (Serial: {1})", lic, serial);
                    }
                    else
                    {
                        regErrMsg = "Activation error. " + lic;
                    }

                    return RegErr.registrationError;
                }
            }
            catch (Exception ex)
            {
                // Any exception from creating, sending, reading or parsing the request is reported
                // as cantConnect, so such a failure on the first server leads to a retry on the
                // second.
                regErrMsg = "Activation failed. " + ex.Message;
                return RegErr.cantConnect;
            }

            try
            {
                // The license always goes to the default name in the current directory,
                // overwriting any existing file.
                licFileName = Directory.GetCurrentDirectory() + "\\" + defaultLicFileName;

                StreamWriter sw = new StreamWriter(licFileName);
                sw.Write(lic);
                sw.Close();

                // Stores the path in config, in settings and in the text boxes, then rewrites the
                // config file.
                saveRegFile(licFileName);

                // On success the message slot carries the license file path for the completion
                // handler.
                regErrMsg = licFileName;
            }
            catch
            {
                regErrMsg = "Writing license file failed. Check if file is not in use (" + licFileName + ").";
                return RegErr.unexpectedError;
            }

            return RegErr.noError;
        }

        /// <summary>
        /// Updates the splash text and progress only when a splash form exists.
        /// </summary>
        private void ReportProgress(SplashForm form, string message, int value)
        {
            if (form != null)
            {
                form.SetExecutionText(message);
                form.SetExecutionValue(value);
            }
        }

        /// <summary>
        /// Confirms the proxy settings, then starts activation on a background worker. Cancelling
        /// the settings dialog stops here before anything is disabled; otherwise the inputs stay
        /// disabled until bwOnlineActivation_RunWorkerCompleted re-enables them.
        /// </summary>
        private void btnActivateOnline_Click(object sender, EventArgs e)
        {
            ConnectionSettingsFrm frmSett = new ConnectionSettingsFrm();
            frmSett.ProxyEnabled = _useProxy;
            frmSett.ProxyAddress = _proxyAddress;
            frmSett.ProxyDomain = _proxyDomain;
            frmSett.ProxyPassword = _proxyPassword;
            frmSett.ProxyUsername = _proxyUsername;

            if (frmSett.ShowDialog() == DialogResult.OK)
            {
                // Each setting is copied both into the field that tryReg reads and into the
                // persisted settings, which are then saved.
                Properties.Settings.Default.useProxy = _useProxy = frmSett.ProxyEnabled;
                Properties.Settings.Default.proxyAddress = _proxyAddress = frmSett.ProxyAddress;
                Properties.Settings.Default.proxyDomain = _proxyDomain = frmSett.ProxyDomain;
                Properties.Settings.Default.proxyUsername = _proxyUsername = frmSett.ProxyUsername;
                Properties.Settings.Default.proxyPassword = _proxyPassword = frmSett.ProxyPassword;

                Properties.Settings.Default.Save();

                frmSett.Close();
            }
            else
            {
                frmSett.Close();
                return;
            }

            // Taken on the UI thread for the worker to use.
            this._id = rtbID.Text;
            this._serial = tbSerialNo.Text;

            rtbID.Enabled = false;
            tbSerialNo.Enabled = false;
            btnActivateOnline.Enabled = false;
            btnGenerate.Enabled = false;
            btnLoadFromFile.Enabled = false;

            _splFormOnlineActivation = new SplashForm();
            _splFormOnlineActivation.Show();

            _bwOnlineActivation = new BackgroundWorker();
            _bwOnlineActivation.DoWork += bwOnlineActivation_DoWork;
            _bwOnlineActivation.RunWorkerCompleted += bwOnlineActivation_RunWorkerCompleted;

            // Lets the splash form paint before the worker starts.
            Application.DoEvents();

            _bwOnlineActivation.RunWorkerAsync();

            // Set after the worker starts; the worker moves the splash to 60 when the first
            // attempt finishes.
            ReportProgress(_splFormOnlineActivation, "Trying to activate...", 20);
        }

        /// <summary>
        /// Carries the activation outcome from DoWork to RunWorkerCompleted through e.Result.
        /// </summary>
        struct ResultStructure
        {
            public RegErr status;
            public string message;
        }

        /// <summary>
        /// Tries the first configured server and falls back to the second only when the first
        /// attempt ends in cantConnect. A registration error or file error from the first server is
        /// final.
        /// </summary>
        void bwOnlineActivation_DoWork(object sender, DoWorkEventArgs e)
        {
            string p1 = Properties.Settings.Default.activationServer1;
            string p2 = Properties.Settings.Default.activationServer2;

            string regErrMsg;
            RegErr err = tryReg(p1, this._id, this._serial, out regErrMsg);

            if (err == RegErr.cantConnect)
            {
                ReportProgress(_splFormOnlineActivation, "Failed. Re-trying...", 60);
                err = tryReg(p2, this._id, this._serial, out regErrMsg);
            }
            else
            {
                ReportProgress(_splFormOnlineActivation, "Completed. Clean-up...", 60);
            }

            ResultStructure rs = new ResultStructure();
            rs.message = regErrMsg; rs.status = err;

            e.Result = rs;
        }

        /// <summary>
        /// Reports the outcome; on success it also installs the service and moves to the installer
        /// page. The finally block always clears the copied values, re-enables the inputs and
        /// closes the splash, even when the result cannot be read.
        /// </summary>
        void bwOnlineActivation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result rethrows any exception that escaped DoWork; the finally block
                // below still runs.
                ResultStructure r = (ResultStructure)e.Result;
                if (r.status == RegErr.noError)
                {
                    _splFormOnlineActivation.Hide();

                    if (doInstallService())
                        logmsg("Online activation succeeded. License saved to file: " + r.message + "\nPlease proceed with installing SDK.");
                    else
                        logmsg("Online activation succeeded, but license manager service could not be installed. " +
                            "License saved to file: " + r.message + "\nPlease run ActivationWizard with administrator rights and press button \"Install license manager service\"");

                    // Selecting the tab raises tabControl1_Selecting, which moves the installer
                    // page's controls into view.
                    tcMain.SelectedTab = tabPageInstaller;
                }
                else
                {
                    _splFormOnlineActivation.Hide();
                    // An empty message produces no error box.
                    if (r.message != string.Empty)
                        errlog(r.message);
                }    
            }
            finally
            {
                _id = string.Empty;
                _serial = string.Empty;
                rtbID.Enabled = true;
                tbSerialNo.Enabled = true;
                btnActivateOnline.Enabled = true;
                btnGenerate.Enabled = true;
                btnLoadFromFile.Enabled = true;
                _splFormOnlineActivation.Close();
            }
        }

        #endregion

        #region 9. Misc

        /// <summary>
        /// Returns the text before the first carriage return, or before the first line feed when
        /// there is no carriage return, or the whole string when neither occurs. For example,
        /// "abc\r\ndef" gives "abc".
        /// </summary>
        static string firstLine(string line)
        {
            int index = line.IndexOf('\r');

            if (index == -1)
                index = line.IndexOf('\n');

            if (index == -1)
                return line;

            return line.Substring(0, index);
        }

        /// <summary>
        /// Reinstalls the license manager service. Removal is tried first and its failure is only
        /// reported; an install failure is reported and returns false.
        /// </summary>
        bool doInstallService()
        {
            log("Installing service");

            try
            {
                Services.RemoveService();
            }
            catch (Exception ex)
            {
                errlog("Could not remove service. Error: " + ex.Message);
            }

            try
            {
                Services.InstallService();
            }
            catch (Exception ex)
            {
                errlog(ex.Message);
                return false;
            }

            logmsg("Service install succeeded.");

            return true;
        }

        private void btnRegService_Click(object sender, EventArgs e)
        {
            doInstallService();
        }

        /// <summary>
        /// Re-registers the library from the parent folder: it unregisters silently, then registers
        /// silently, and treats exit code 0 as success. The working directory is switched to
        /// mainFolder so the bare file name resolves there, and is switched back at the end.
        /// </summary>
        private void btnRegScanLib_Click(object sender, EventArgs e)
        {
            string output;
            int code;
            string curDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(mainFolder);

            if (File.Exists(libToRegister))
            {
                // The unregister result is ignored; only the registration's exit code is checked.
                doRun("regsvr32", libToRegister + " /u /s", out output);
                code = doRun("regsvr32", libToRegister + " /s", out output);
                if (code == 0)
                    logmsg("RegScanLib: Registration succeeded.");
                else
                    errlog("RegScanLib: Registration failed. Error code: " + code);
            }
            else
            {
                error("File not found " + mainFolder + libToRegister);
            }

            Directory.SetCurrentDirectory(curDir);
        }

        /// <summary>
        /// Overwrites the config file with one "key = value" line per entry, skipping entries whose
        /// key or value is blank. Does nothing for LicModel value 3, whose setup deletes the file
        /// instead.
        /// </summary>
        void writeConfig(Dictionary<string, string> conf)
        {
            if (currLicModel == LicModel.HASP)
                return;

            StreamWriter config = new StreamWriter(cfgFileName, false);
            
            foreach (string key in conf.Keys)
            {
                if (key.Trim() != "" && conf[key].Trim() != "")
                    config.WriteLine("{0} = {1}", key, conf[key]);
            }

            config.Close();
        }

        /// <summary>
        /// Reads the config file into a dictionary, creating the file when it is missing. It fills
        /// in defaults for Mode, Port, Address, LicenseType and the license path, then writes the
        /// result back, which normalises the file. For LicModel value 3 the file is deleted and
        /// only defaults are returned.
        /// </summary>
        Dictionary<string, string> loadConfig()
        {
            Dictionary<string, string> conf = new Dictionary<string, string>();
            string empty = String.Empty;

            if (currLicModel == LicModel.HASP)
            {
                if (File.Exists(cfgFileName)) File.Delete(cfgFileName);
            }
            else if (!File.Exists(cfgFileName))
            {
                StreamWriter sw = new StreamWriter(cfgFileName);

                conf[licFileParamName] = empty;
                conf[licFileServParamName] = empty;
                conf[licFileClustNodeParamName] = empty;
                conf[licFileClientParamName] = empty;

                sw.WriteLine("{0} = {1}", licFileParamName, empty);

                sw.Close();
            }
            else
            {
                StreamReader sr = new StreamReader(cfgFileName);

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();

                    // Text from the first '#' to the end of the line is a comment and is dropped.
                    int index = line.IndexOf('#');

                    if (index >= 0)
                        line = line.Remove(index, line.Length - index);

                    if (line.IndexOf('=') >= 0)
                    {
                        // Only the text before the first '=' and the text between the first and
                        // second '=' are used, so a value containing '=' is cut at that sign. For
                        // "Port = 5000" the key is "Port" and the value is "5000".
                        string[] v = line.Split(new char[] { '=' });

                        conf[v[0].Trim()] = v[1].Trim();
                    }
                }

                sr.Close();
            }

            if (!conf.ContainsKey(licFileParamName))
                conf[licFileParamName] = empty;

            if (!conf.ContainsKey("Mode"))
                conf["Mode"] = "server";
            if (!conf.ContainsKey("Port"))
                conf["Port"] = "5000";
            if (!conf.ContainsKey("Address"))
                conf["Address"] = "0.0.0.0";
            if (!conf.ContainsKey("LicenseType"))
                conf["LicenseType"] = "SingleComputerLicence";

            // Rewriting normalises spacing, drops comments and blank values, and adds any defaults
            // just filled in.
            writeConfig(conf);

            return conf;
        }

        /// <summary>
        /// Lets the user pick a license file and offers to copy it into the current directory.
        /// Returns true and updates fileName only when a different file was chosen and the user
        /// neither cancelled nor refused an overwrite. Choosing No keeps the original path.
        /// </summary>
        bool openLicFile(ref string fileName)
        {
            openLicFileDialog.FileName = fileName;

            // Picking the same file as before counts as no change and returns false.
            if (openLicFileDialog.ShowDialog() == DialogResult.OK && fileName != openLicFileDialog.FileName)
            {
                if (Directory.GetCurrentDirectory() != Path.GetDirectoryName(openLicFileDialog.FileName))
                {
                    DialogResult yesno = MessageBox.Show("License file you selected is not in main directory. " +
                        "Do you want to copy it to main directory?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (yesno == DialogResult.Cancel)
                        return false;

                    if (yesno == DialogResult.Yes)
                    {
                        string newFile = Directory.GetCurrentDirectory() + "\\" +
                            Path.GetFileName(openLicFileDialog.FileName);

                        if (File.Exists(newFile))
                        {
                            DialogResult overwrite = MessageBox.Show("File " + newFile + " already exists. " +
                                "Overwrite?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (overwrite == DialogResult.No)
                                return false;
                        }

                        // Overwriting is allowed here because the user either agreed to it or no
                        // file existed.
                        File.Copy(openLicFileDialog.FileName, newFile, true);

                        // Points the result at the copy so config refers to the file in the
                        // current directory.
                        openLicFileDialog.FileName = newFile;
                    }
                }

                fileName = openLicFileDialog.FileName;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Stores the chosen file under licFileParamName, rewrites the config file and reinstalls
        /// the service.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            string fileName = tbLicFileName.Text;
            if (openLicFile(ref fileName))
            {
                tbLicFileName.Text = fileName;
                config[licFileParamName] = fileName;
                writeConfig(config);
                logmsg("License file set to " + fileName);
                doInstallService();
            }
        }

        /// <summary>
        /// Same sequence as btnSelectFile_Click, for the cluster-node file box.
        /// </summary>
        private void btnClustNodeLic_Click(object sender, EventArgs e)
        {
            string fileName = tbClustNodeLic.Text;
            if (openLicFile(ref fileName))
            {
                tbClustNodeLic.Text = fileName;
                config[licFileClustNodeParamName] = fileName;
                writeConfig(config);
                logmsg("License file set to " + fileName);
                doInstallService();
            }
        }

        /// <summary>
        /// Same sequence as btnSelectFile_Click, for the server file box.
        /// </summary>
        private void btnServerLic_Click(object sender, EventArgs e)
        {
            string fileName = tbServerLic.Text;
            if (openLicFile(ref fileName))
            {
                tbServerLic.Text = fileName;
                config[licFileServParamName] = fileName;
                writeConfig(config);
                logmsg("License file set to " + fileName);
                doInstallService();
            }
        }

        /// <summary>
        /// Same sequence as btnSelectFile_Click, for the client file box.
        /// </summary>
        private void btnClientLic_Click(object sender, EventArgs e)
        {
            string fileName = tbClientLic.Text;
            if (openLicFile(ref fileName))
            {
                tbClientLic.Text = fileName;
                config[licFileClientParamName] = fileName;
                writeConfig(config);
                logmsg("License file set to " + fileName);
                doInstallService();
            }
        }

        /// <summary>
        /// Records a license file path in config, in both path boxes and in the persisted settings,
        /// then lets saveCurrentConfig rewrite the config file.
        /// </summary>
        void saveRegFile(string file)
        {
            config[licFileParamName] = file;

            tbLicFileName.Text =
              tbOldLicFile.Text = file;

            Properties.Settings.Default.licFile = file;
            Properties.Settings.Default.Save();

            saveCurrentConfig();
        }

        /// <summary>
        /// Cleans the key in the box. If it matches the serial format, it becomes the whole content
        /// of the remembered license file, or of license.lic in the current directory when none is
        /// remembered; then the path is recorded and the service is reinstalled.
        /// </summary>
        private void btnSaveReg_Click(object sender, EventArgs e)
        {
            // Cleaning happens in place, so the user sees the normalised key.
            tbRegKey.Text = removeBadChars(tbRegKey.Text);

            if (checkSerialNumber(tbRegKey.Text))
            {
                string file = Properties.Settings.Default.licFile.Trim();

                if (file == "")
                    file = Directory.GetCurrentDirectory() + "\\" + defaultLicFileName;

                StreamWriter sw = new StreamWriter(file);
                sw.Write(tbRegKey.Text);
                sw.Close();

                saveRegFile(file);

                logmsg("Registration key saved.");

                doInstallService();
            }
            else
            {
                errlog("Registration key is not valid.");
            }
        }

        /// <summary>
        /// Loads a key file, shows its key, and remembers the path in settings before reading it.
        /// If the raw text fails the format but the cleaned text passes, the file is rewritten with
        /// the cleaned key. The result is true whenever the cleaned key is valid.
        /// </summary>
        bool openOldLicFile(string fileName)
        {
            tbOldLicFile.Text = fileName;
            
            Properties.Settings.Default.licFile = fileName;
            Properties.Settings.Default.Save();

            StreamReader rd = new StreamReader(fileName);

            string serial = rd.ReadToEnd();

            rd.Close();

            // Checking the raw text first shows whether cleaning turned a bad file into a good
            // one. A key followed by a line break is 41 characters and fails here, but passes once
            // cleaned.
            bool valid = checkSerialNumber(serial);

            serial = removeBadChars(serial);

            bool valid1 = checkSerialNumber(serial);

            tbRegKey.Text = serial;

            if (!valid && valid1)
            {
                StreamWriter wd = new StreamWriter(fileName);
                wd.Write(serial);
                wd.Close();

                logmsg("Registration key in file you selected WAS not valid, but was fixed.");

                return true;
            }

            if (!valid1)
            {
                errlog("Registration key in file you selected is not valid.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens a key file chosen by the user. When it holds a valid key, the path is saved
        /// through saveRegFile, a confirmation is shown and the service is reinstalled.
        /// </summary>
        private void btnSelectLicFile_Click(object sender, EventArgs e)
        {
            if (openLicFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (openOldLicFile(openLicFileDialog.FileName))
                {
                    if (openOldLicFile(openLicFileDialog.FileName))
                    {
                        saveRegFile(openLicFileDialog.FileName);

                        msg("New license file set succesfully");

                        doInstallService();
                    }
                }
            }
        }

        /// <summary>
        /// Information box titled with the form caption; error below uses the same title with an
        /// error icon.
        /// </summary>
        private void msg(string text)
        {
            MessageBox.Show(text, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void error(string text)
        {
            MessageBox.Show(text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs a program hidden with its output redirected, waits up to 30 seconds and returns its
        /// exit code. Standard output comes back through output and standard error is not read. The
        /// working directory is whatever is current at call time.
        /// </summary>
        int doRun(string prog, string prms, out string output)
        {
            Process proc = new Process();

            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.CreateNoWindow = true;

            proc.StartInfo.FileName = prog;
            proc.StartInfo.Arguments = prms;
            proc.StartInfo.WorkingDirectory = Directory.GetCurrentDirectory();

            proc.Start();

            proc.WaitForExit(30000);

            output = proc.StandardOutput.ReadToEnd();

            return proc.ExitCode;
        }

        /// <summary>
        /// Appends the message to the log file with a timestamp in yyyy-MM-dd HH:mm form, and shows
        /// the same line in the diagnostic box.
        /// </summary>
        void writeToLogFile(string msg)
        {
            StreamWriter logFile = new StreamWriter(logFileName, true);

            msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " " + msg;

            logFile.WriteLine(msg);
            logFile.Close();

            rtbCompInf.Text += msg + "\n";
        }

        /// <summary>
        /// log writes only to the file. logmsg also shows an information box and errlog an error
        /// box, each shown before the line is written.
        /// </summary>
        void log(string msgtxt)
        {
            writeToLogFile(msgtxt);
        }

        void logmsg(string msgtxt)
        {
            msg(msgtxt);
            writeToLogFile(msgtxt);
        }

        void errlog(string msg)
        {
            error(msg);
            writeToLogFile(msg);
        }

        /// <summary>
        /// Prefixes each group box caption with its step number. The first call stores the plain
        /// caption in Tag and later calls restore it from Tag before numbering, so repeated calls
        /// never stack prefixes. gbRegLib is skipped without using a number, while a null entry
        /// still uses one.
        /// </summary>
        private void enumControls(params Control[] ctrls)
        {
            int i = 0;
            bool skip;

            foreach (Control curr in ctrls)
            {
                skip = false;

                skip = curr == gbRegLib;

                if (skip)
                    continue;

                i++;

                if (curr != null)
                {
                    if (curr.Tag == null)
                        curr.Tag = curr.Text;

                    else curr.Text = (string)curr.Tag;

                    // With the single-computer list, gbLicModel becomes "1. ..." and gbSerial "2.
                    // ...", through to gbTestInstall at 7, because gbRegLib is skipped.
                    curr.Text = string.Format("{0}. {1}", i, curr.Text);
                }
            }
        }

        /// <summary>
        /// Same Tag-based prefixing as enumControls, but every control given gets the same fixed
        /// number.
        /// </summary>
        private void setControlsNum(int num, params Control[] ctrls)
        {
            foreach (Control curr in ctrls)
            {
                if (curr.Tag == null)
                    curr.Tag = curr.Text;

                else curr.Text = (string)curr.Tag;

                curr.Text = string.Format("{0}. {1}", num, curr.Text);
            }
        }

        /// <summary>
        /// Chooses the numbering list by whether the generator page is attached. With it, captions
        /// are numbered only for the single-computer model; without it, the model box, volume box,
        /// service group and test group are numbered 1 to 4.
        /// </summary>
        private void enumAllControls()
        {
            if (tabPageGenerator.Parent != null)
            {
                if (currLicModel == LicModel.Single)
                    enumControls(gbLicModel, gbSerial, gbGenNumber, gbSendID, gbRegLib, gbSingle,
                        gbLicManService, gbTestInstall);
            }
            else
            {
                enumControls(gbLicModel, gbRegLib, gbVolume, gbLicManService, gbTestInstall);
            }
        }

        /// <summary>
        /// Wraps a tooltip at word boundaries, inserting a line break as soon as the current line
        /// passes 70 characters, spaces included.
        /// </summary>
        string splitToolTip(string tt)
        {
            string[] words = tt.Split(' ');
            const string replaceStr = "\r\n";

            StringBuilder line = new StringBuilder();
            StringBuilder sb = new StringBuilder();

            foreach (string word in words)
            {
                line.Append(word);
                line.Append(' ');

                if (line.Length > 70)
                {
                    sb.Append(line.ToString());
                    sb.Append(replaceStr);
                    line = new StringBuilder();
                }
            }

            // A final fragment under 8 characters joins the previous line by removing the last
            // break. Callers pass only text longer than 75 characters, so when no break was added
            // the remaining line is at least 77 characters and this branch is not reached.
            if (line.Length < 8)
            {
                sb = new StringBuilder(sb.ToString().Substring(0, sb.Length - replaceStr.Length));
            }

            // Each wrapped line keeps its trailing space before the break.
            return sb.ToString() + line.ToString();
        }

        /// <summary>
        /// Walks the whole control tree recursively and rewraps every tooltip longer than 75
        /// characters.
        /// </summary>
        void splitToolTips(Control mainCtrl)
        {
            foreach (Control curr in mainCtrl.Controls)
            {
                string curTT = toolTipMain.GetToolTip(curr);

                if (curTT != null && curTT.Length > 75)
                {
                    toolTipMain.SetToolTip(curr, splitToolTip(curTT));
                }

                splitToolTips(curr);
            }
        }

        #endregion
        #region 11. Form Handling

        /// <summary>
        /// Persists the settings changed during the session.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Starts ConfigAssistant.exe from the current directory; a launch failure is logged and
        /// shown.
        /// </summary>
        private void btnRunConfigWizard_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("ConfigAssistant.exe");
            }
            catch (Exception ex)
            {
                errlog("Run config wizard: " + ex.Message);
            }
        }

        /// <summary>
        /// Launches server.exe from the parent folder. The finally block restores the working
        /// directory even when the launch throws.
        /// </summary>
        private void btnStartServer_Click(object sender, EventArgs e)
        {
            string curDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(mainFolder);
            try
            {
                Process.Start("server.exe");
            }
            catch (Exception ex)
            {
                errlog("Run demo: " + ex.Message);
            }
            finally
            {
                Directory.SetCurrentDirectory(curDir);
            }
        }

        /// <summary>
        /// Same pattern for the demo executable.
        /// </summary>
        private void btnRunDemo_Click(object sender, EventArgs e)
        {
            string curDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(mainFolder);
            try
            {
                Process.Start(demoFileName);
            }
            catch (Exception ex)
            {
                errlog("Run demo: " + ex.Message);
            }
            finally
            {
                Directory.SetCurrentDirectory(curDir);
            }
        }

        /// <summary>
        /// Changes Enabled only on the direct children of ctrl; nested controls follow their
        /// parent's state.
        /// </summary>
        void enableControls(Control ctrl, Control ctrlToSkip, bool enable)
        {
            foreach (Control curr in ctrl.Controls)
            {
                if (curr != ctrlToSkip)
                    curr.Enabled = enable;
            }
        }

        /// <summary>
        /// Index 1 is the client side: the address then names the license server and the license
        /// type can be chosen. For the server and dongle sides, the address is the local interface
        /// to listen on and the type combo is disabled.
        /// </summary>
        private void cbSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSide.SelectedIndex == 1)
            {
                lblIP.Text = "License server address";
                cbLicType.Enabled = true;
            }
            else
            {
                lblIP.Text = "Interface for incoming connections";
                cbLicType.Enabled = false;
            }

            saveCurrentConfig();
        }

        /// <summary>
        /// The common save path for model, side, address, port and license type changes: it
        /// persists the current model and writes the UI state into config and the config file. The
        /// Mode written depends on the model and, for the volume and LAN models, also on the side
        /// combo.
        /// </summary>
        void saveCurrentConfig()
        {
            if (noConfigSaving)
                return;

            // The model goes to settings before any validation, so it persists even when the
            // address or port check below fails.
            Properties.Settings.Default.licModel = (int)currLicModel;
            Properties.Settings.Default.Save();

            switch (currLicModel)
            {
                case LicModel.Single:
                    config["Mode"] = "single";
                    break;
                case LicModel.Volume:
                    // Tag holds the plain caption used by enumControls, so this sets the volume
                    // box title at the next numbering.
                    gbVolume.Tag = "License configuration (Volume license manager)";
                    if (cbSide.SelectedIndex == 0)
                        config["Mode"] = "server";
                    else if (cbSide.SelectedIndex == 1)
                        config["Mode"] = "gateway";
                    else config["Mode"] = "dongle";
                    break;
                case LicModel.LAN:
                    gbVolume.Tag = "License configuration (LAN license manager)";
                    if (cbSide.SelectedIndex == 0)
                        config["Mode"] = "server";
                    else if (cbSide.SelectedIndex == 1)
                        config["Mode"] = "gateway";
                    else config["Mode"] = "dongle";
                    break;
                // For this model the config file is removed and nothing else is written.
                case LicModel.HASP:
                    if (File.Exists(cfgFileName))
                        File.Delete(cfgFileName);
                    return;
                case LicModel.PC:
                    config["Mode"] = "single";
                    break;
                case LicModel.UareU:
                    config["Mode"] = "single";
                    break;
            }

            IPAddress ip;

            if (!IPAddress.TryParse(tbIP.Text, out ip))
            {
                errlog("Entered IP address is not valid: " + tbIP.Text);
                return;
            }

            config["Address"] = ip.ToString();

            if (cbLicType.SelectedItem != null)
            {
                config["LicenseType"] = cbLicType.SelectedItem.ToString();
            }
            else
            {
                // When nothing is selected an empty value is stored, which writeConfig then leaves
                // out of the file.
                config["LicenseType"] = "";
            }

            short port;
            // The port must parse as a 16-bit signed number, -32768 to 32767. On failure, config
            // already holds the new address and license type, but the file is not rewritten.
            if (!short.TryParse(tbPort.Text, out port))
            {
                errlog("Entered port is not valid.");
                return;
            }

            config["Port"] = port.ToString();

            writeConfig(config);
        }

        private void tbIP_Leave(object sender, EventArgs e)
        {
            saveCurrentConfig();
        }

        private void tbPort_Leave(object sender, EventArgs e)
        {
            saveCurrentConfig();
        }

        /// <summary>
        /// Moves every child of from into to, shifting each vertically by yAdd. Removing index 0
        /// each time empties the collection, so the loop ends and the children keep their order.
        /// </summary>
        void moveControls(Control from, Control to, int yAdd)
        {
            while (from.Controls.Count != 0)
            {
                Control ctrl = from.Controls[0];

                from.Controls.Remove(ctrl);
                ctrl.Top += yAdd;
                to.Controls.Add(ctrl);
            }
        }

        /// <summary>
        /// Toggles the diagnostic view. Leaving it returns to the page saved in tabPagePrev;
        /// entering it starts a worker that collects the diagnostic text and switches to the
        /// support page.
        /// </summary>
        private void btnSupport_Click(object sender, EventArgs e)
        {
            // prevPage equals the support page only while that page is shown, because
            // tabControl1_Selecting updates prevPage on every switch.
            if (prevPage == tabPageSupport)
            {
                btnSupport.Text = "Diagnostic";
                btnNext.Visible = btnPrev.Visible = true;
                tcMain.SelectedTab = tabPagePrev;
                return;
            }

            _splForm = new SplashForm();
            _splForm.Show();

            _bw = new BackgroundWorker();
            _bw.WorkerReportsProgress = true;
            _bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            _bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            // Cleared so the worker's result replaces any earlier log lines.
            rtbCompInf.Text = string.Empty;
      

            Application.DoEvents();

            _bw.RunWorkerAsync();

            // Saved before the switch below changes the selected tab.
            tabPagePrev = tcMain.SelectedTab;
            tcMain.SelectedTab = tabPageSupport;
            btnSupport.Text = "<< Back to wizard";
            // The wizard buttons are hidden on the diagnostic page and shown again on return.
            btnNext.Visible = btnPrev.Visible = false;
        }

        /// <summary>
        /// Collects the diagnostic report from the parent folder, passing the log, the main license
        /// file path and the model name. The finally block restores the working directory even when
        /// collection throws.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string curDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(mainFolder);

            try
            {
                string fileClustNode = string.Empty;
                string fileServer = string.Empty;
                string fileclient = string.Empty;

                e.Result = SupportInfo.getSupportInfo(logFileName, licFileParamName, config[licFileParamName],
                    "", fileClustNode, "", fileServer, "", fileclient, currLicModel.ToString(), _splForm);

               
            }
            finally
            {
                Directory.SetCurrentDirectory(curDir);
            }
        }

        /// <summary>
        /// Shows the report and highlights known markers: a positive registration in blue, and the
        /// negative registration and the other two warning phrases in red.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                rtbCompInf.Text = (string)e.Result;
                doBold(rtbCompInf, "IsReg: Yes", Color.Blue);
                doBold(rtbCompInf, "IsReg: No", Color.Red);
                doBold(rtbCompInf, "Visual C++ Runtime not detected!", Color.Red);
                doBold(rtbCompInf, "No pgs are running!", Color.Red);
            }
            finally
            {
                _splForm.Close();
            }
        }

        /// <summary>
        /// Progress events are subscribed but change nothing in the UI.
        /// </summary>
        static void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Advances one wizard page, or exits the application on the last one. In the three-page
        /// order, moving to the generator shows "Next/Skip &gt;&gt;" and reaching the installer
        /// shows "Close", so the next click exits. The config is saved after every click.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (currTabPage + 1 == pages.Length)
            {
                Application.Exit();
            }
            else
            {
                // Selecting the tab also runs tabControl1_Selecting, whose call to setupWizardEnv
                // resets currTabPage from the page itself.
                tcMain.SelectedTab = pages[currTabPage = currTabPage + 1];
                if (tcMain.SelectedTab == tabPageGenerator)
                    btnNext.Text = "Next/Skip >>";
                else
                    if (currTabPage + 1 == pages.Length)
                        btnNext.Text = "Close";
                    else
                        btnNext.Text = "Next >>";
            }

            saveCurrentConfig();
        }

        /// <summary>
        /// Goes back one page; on the first page it does nothing.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (currTabPage == 0)
                return;

            tcMain.SelectedTab = pages[currTabPage = currTabPage - 1];

            if (currTabPage != pages.Length)
                btnNext.Text = "Next >>";
        }

        /// <summary>
        /// Bolds and colours every literal occurrence of str; Regex.Escape makes characters such as
        /// '!' and '.' match themselves. The selection is left on the last match.
        /// </summary>
        void doBold(RichTextBox rtb, string str, Color clr)
        {
            Regex r = new Regex(Regex.Escape(str));
            MatchCollection matches = r.Matches(rtb.Text);

            foreach (Match m in matches)
            {
                rtb.SelectionStart = m.Index;
                rtb.SelectionLength = m.Length;
                rtb.SelectionFont = new Font(rtb.Font, FontStyle.Bold);
                rtb.SelectionColor = clr;
            }
        }
        #endregion

        #region 12. Important Matters

        /// <summary>
        /// Hosts the newly selected page's controls in gbMain. The previous page's controls first
        /// move back to that page, undoing their two-gap shift, then the new page's controls move
        /// in shifted down. prevPage must always name the page whose controls are in gbMain,
        /// otherwise controls would return to the wrong page.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (prevPage != null)
                moveControls(gbMain, prevPage, -ctrlSpace * 2);

            moveControls(e.TabPage, gbMain, ctrlSpace * 2);
            prevPage = e.TabPage;

            setupWizardEnv();
        }


        private void btnSaveCompInfToFile_Click(object sender, EventArgs e)
        {
            if (saveTxtFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(saveTxtFileDialog.FileName);
                // The rich text box uses bare line feeds; converting them to CRLF gives Windows
                // line breaks in the saved file.
                string ci = rtbCompInf.Text.Replace("\n", "\r\n");
                sw.Write(ci);
                sw.Close();
                logmsg("Diagnostic file saved. Please email this file to Lorrozo or your distributor.");
            }
        }

        private void copySupportText()
        {
            // Same line-break conversion for the clipboard copy.
            Clipboard.SetText(rtbCompInf.Text.Replace("\n", "\r\n"));
            logmsg("Diagnostic text copied. Please email this text to Lorrozo or your distributor.");
        }

        private void btnSaveCompInfToClipbrd_Click(object sender, EventArgs e)
        {
            copySupportText();
        }

        private void copyToolStripMenuItemSupport_Click(object sender, EventArgs e)
        {
            copySupportText();
        }

        private void linkInstaller_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcMain.SelectedTab = tabPageInstaller;
        }

        private void linkGenerator_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcMain.SelectedTab = tabPageGenerator;
        }

        private void linkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tcMain.SelectedTab = tabPageSupport;
        }

        /// <summary>
        /// Derives the page caption, the page count and the wizard index from prevPage. With the
        /// generator attached there are three pages and the installer is page 3; otherwise there
        /// are two and the installer is page 2. The pages array is rebuilt only when the count
        /// changes, and on the diagnostic page only the caption changes.
        /// </summary>
        private void setupWizardEnv()
        {
            int tabPagesCount = 0;
            int currPage = 1;

            if (prevPage != tabPageSupport)
            {
                // The count follows whether setLicConf attached the generator page.
                tabPagesCount = tabPageGenerator.Parent == null ? 2 : 3;

                if (prevPage == tabPage1)
                    currPage = 1;
                else if (prevPage == tabPageGenerator)
                    currPage = 2;
                else if (prevPage == tabPageInstaller)
                {
                    if (tabPagesCount == 2)
                        currPage = 2;
                    else currPage = 3;
                }

                gbMain.Text = "Page " + currPage.ToString() + "/" + tabPagesCount.ToString();

                // The caption notes that the generator step can be skipped.
                if (prevPage == tabPageGenerator)
                    gbMain.Text += " (Please skip this if you already have a license file)";
            }
            else
            {
                gbMain.Text = "Diagnostic information";
                return;
            }

            if (pages == null || pages.Length != tabPagesCount)
            {
                pages = new TabPage[tabPagesCount];

                if (tabPagesCount == 2)
                {
                    pages[0] = tabPage1;
                    pages[1] = tabPageInstaller;
                }
                else
                {
                    pages[0] = tabPage1;
                    pages[1] = tabPageGenerator;
                    pages[2] = tabPageInstaller;
                }
            }

            // Keeps Next and Previous in step with the page actually shown, including after direct
            // tab switches.
            currTabPage = currPage - 1;

            btnPrev.Visible = (currTabPage != 0);
        }

        /// <summary>
        /// Applies a licensing model. It hides all configuration groups, attaches or detaches the
        /// generator page, places the model's group in panelLicConf and restacks the service and
        /// test groups below it, then renumbers captions and refreshes the wizard state. Unknown
        /// values, zero included, fall back to the single-computer model.
        /// </summary>
        void setLicConf(LicModel model)
        {
            gbSingle.Visible = false;
            gbVolume.Visible = false;
            gbRegKey.Visible = false;

            currLicModel = model;

            if (currLicModel != LicModel.Single)
            {
                // Every model except single drops the generator page from the wizard.
                tabPageGenerator.Parent = null;
            }

            GroupBox control;

            switch (model)
            {
                case LicModel.Single:
                    {
                        TabPage oldTab = tcMain.SelectedTab;

                        // Detaching installer and support and reattaching them after the generator
                        // keeps the tab order start, generator, installer, support; reselecting
                        // the old tab keeps the current page.
                        tabPageInstaller.Parent = null;
                        tabPageSupport.Parent = null;

                        tabPageGenerator.Parent = tcMain;
                        tabPageInstaller.Parent = tcMain;
                        tabPageSupport.Parent = tcMain;

                        tcMain.SelectedTab = oldTab;
                    }

                    control = gbSingle; break;
                case LicModel.Volume:
                    control = gbVolume; break;
                case LicModel.PC:
                    gbRegKey.Tag = "License configuration (Lock to PC)";
                    control = gbRegKey;
                    // For the two key-based models, a remembered key file is loaded into the key
                    // box when it still exists.
                    string file = Properties.Settings.Default.licFile;
                    if (File.Exists(file))
                    {
                        openOldLicFile(file);
                    }
                    break;
                case LicModel.UareU:
                    gbRegKey.Tag = "License configuration (Lock to U.are.U scanner)";
                    control = gbRegKey;
                    file = Properties.Settings.Default.licFile;
                    if (File.Exists(file))
                    {
                        openOldLicFile(file);
                    }
                    break;
                case LicModel.LAN:
                    gbVolume.Tag = "License configuration (LAN license manager)";
                    control = gbVolume;
                    break;
                // No configuration group is shown for this model: the service group moves to the
                // top and the test group sits one gap below it.
                case LicModel.HASP:
                    panelLicConf.Visible = false;
                    int y = ctrlSpace;
                    
                    gbLicManService.Top = y;
                    gbTestInstall.Top = gbLicManService.Bottom + ctrlSpace;
                    
                    enumAllControls();
                    setupWizardEnv();
                    
                    return;
                default:
                    // The recursion ends because the single-computer case always returns through
                    // the normal path.
                    setLicConf(LicModel.Single);
                    return;
            }

            enumAllControls();

            control.Visible = true;

            // A group moves into the panel the first time it is used and then stays there, hidden
            // while another model is chosen.
            if (!panelLicConf.Controls.Contains(control))
            {
                panelLicConf.Controls.Add(control);
                control.Top = control.Left = 0;
                control.Visible = true;
            }

            // The panel takes the group's height and the group takes the panel's width, so the
            // service group can be placed one gap below the panel.
            panelLicConf.Height = control.Height;
            control.Width = panelLicConf.Width;

            gbLicManService.Top = panelLicConf.Bottom + ctrlSpace;
            gbTestInstall.Top = gbLicManService.Bottom + ctrlSpace;

            panelLicConf.Visible = true;

            setupWizardEnv();
        }
        #endregion

        #region 13. Control Event
        /// <summary>
        /// Switching models raises CheckedChanged on both the old and the new button; the Checked
        /// test lets only the newly selected button apply its model.
        /// </summary>
        private void rbStartPageSingle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartPageSingle.Checked)
                setLicConf(LicModel.Single);
        }

        private void rbStartPageVolume_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartPageVolume.Checked)
                setLicConf(LicModel.Volume);
        }

        private void rbStartPageHasp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartPageHasp.Checked)
                setLicConf(LicModel.HASP);
        }

        private void rbStartPageLAN_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartPageLAN.Checked)
                setLicConf(LicModel.LAN);
        }

        private void rbStartPageUareU_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartPageUareU.Checked)
                setLicConf(LicModel.UareU);
        }

        private void rbStartPagePC_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartPagePC.Checked)
                setLicConf(LicModel.PC);
        }

        /// <summary>
        /// Shows the trial time that SupportInfo reports, on demand.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            tbTrialTime.Text = SupportInfo.getTrialTimeLeft();
        }

        /// <summary>
        /// Refreshes the trial time, less often as time passes. No interval is set in the designer,
        /// so the first 12 ticks use the Windows Forms default of 100 ms. Ticks 13 to 72 come once
        /// a minute, about an hour in total, and after tick 72 the refresh is hourly.
        /// </summary>
        private void timerTrial_Tick(object sender, EventArgs e)
        {
            tbTrialTime.Text = SupportInfo.getTrialTimeLeft();

            ticks++;

            if (ticks == 12)
                timerTrial.Interval = 60000;

            if (ticks == 72)
                timerTrial.Interval = 3600000;
        }

        private void cbLicType_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveCurrentConfig();
        }
        
        #endregion

        /// <summary>
        /// Stored as an int in settings, so these numbers must stay stable. 0 marks that no model
        /// was saved, and the constructor then infers one from the config file.
        /// </summary>
        enum LicModel
        {
            None = 0,
            Single = 1,
            Volume = 2,
            HASP = 3,
            PC = 4,
            LAN = 5,
            UareU = 6
        }
    }
}
