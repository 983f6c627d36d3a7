using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MIS
{
	/// <summary>
	/// Reads a driver's licence from a card reader that types what it reads: the magnetic stripe
	/// (AAMVA tracks 1 to 3) or the PDF417 bar code (AAMVA data elements). The reader's text lands
	/// in the box; when it stops typing (or on OK) the fields are read from it and the dialog
	/// closes. Fields that were not read stay empty, and dBirthDay stays 02/13/1800.
	/// </summary>
	public class FrmDriverLicenseScan : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private DevExpress.XtraEditors.MemoEdit TxtScan;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer TimeScanDone;
		private System.ComponentModel.IContainer components = null;

		public string sLast = "";
		public string sFirst = "";
		public string sAddress = "";
		public string sCity = "";
		public string sState = "";
		public string sZip = "";
		public DateTime dBirthDay = new DateTime(1800, 2, 13);
		public string sSex = "";
		public string sLicense = "";

		/// <summary>
		/// California's stripe writes the letter that begins the licence number as two digits
		/// (A = 01 … Z = 26); bCalifornia turns them back into the letter.
		/// </summary>
		private bool _california;

		public FrmDriverLicenseScan(bool bCalifornia)
		{
			InitializeComponent();
			_california = bCalifornia;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.TxtScan = new DevExpress.XtraEditors.MemoEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.TimeScanDone = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.TxtScan.Properties)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.DarkKhaki;
			this.panel1.Controls.Add(this.CmdOK);
			this.panel1.Controls.Add(this.CmdCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 170);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(392, 34);
			this.panel1.TabIndex = 2;
			// 
			// CmdOK
			// 
			this.CmdOK.Dock = System.Windows.Forms.DockStyle.Left;
			this.CmdOK.Location = new System.Drawing.Point(0, 0);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(94, 34);
			this.CmdOK.TabIndex = 0;
			this.CmdOK.Text = "&OK";
			this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.CmdCancel.Location = new System.Drawing.Point(298, 0);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(94, 34);
			this.CmdCancel.TabIndex = 1;
			this.CmdCancel.Text = "&Cancel";
			// 
			// TxtScan
			// 
			this.TxtScan.Location = new System.Drawing.Point(12, 32);
			this.TxtScan.Name = "TxtScan";
			this.TxtScan.Size = new System.Drawing.Size(368, 128);
			this.TxtScan.TabIndex = 1;
			this.TxtScan.EditValueChanged += new System.EventHandler(this.TxtScan_EditValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Swipe or scan the driver\'s license now.";
			// 
			// TimeScanDone
			// 
			this.TimeScanDone.Interval = 700;
			this.TimeScanDone.Tick += new System.EventHandler(this.TimeScanDone_Tick);
			// 
			// FrmDriverLicenseScan
			// 
			this.AcceptButton = this.CmdOK;
			this.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(392, 204);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TxtScan);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDriverLicenseScan";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Driver's License Scan";
			((System.ComponentModel.ISupportInitialize)(this.TxtScan.Properties)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>The reader types fast; a pause means the card has been read.</summary>
		private void TxtScan_EditValueChanged(object sender, EventArgs e)
		{
			TimeScanDone.Stop();
			TimeScanDone.Start();
		}

		private void TimeScanDone_Tick(object sender, EventArgs e)
		{
			TimeScanDone.Stop();
			if (_Read(TxtScan.Text))
				DialogResult = DialogResult.OK;
		}

		private void CmdOK_Click(object sender, EventArgs e)
		{
			TimeScanDone.Stop();
			_Read(TxtScan.Text);
			DialogResult = DialogResult.OK;
		}

		/// <summary>Fills the fields from the reader's text; true when a name or number was read.</summary>
		private bool _Read(string text)
		{
			if (String.IsNullOrEmpty(text))
				return false;
			if (text.Contains("ANSI ") || Regex.IsMatch(text, @"(^|[\r\n])D(AQ|CS|AA)"))
				_ReadBarCode(text);
			else
				_ReadStripe(text);
			return sLast != "" || sLicense != "";
		}

		/// <summary>
		/// Track 1: %SS City^Last$First$Middle^Address^?  Track 2: ;IIN Number=YYMM CCYYMMDD?
		/// Track 3: %vs Zip(11) Class(2) Restrictions(10) Endorsements(4) Sex(1) …?
		/// </summary>
		private void _ReadStripe(string text)
		{
			Match track1 = Regex.Match(text, @"%([A-Z]{2})([^\^]{0,13})\^?([^\^]*)\^([^\^]*)\^?\?");
			if (track1.Success)
			{
				sState = track1.Groups[1].Value;
				sCity = track1.Groups[2].Value.Trim();
				string[] name = track1.Groups[3].Value.Split('$');
				sLast = name[0].Trim();
				if (name.Length > 1)
					sFirst = name[1].Trim();
				sAddress = track1.Groups[4].Value.Replace('$', ' ').Trim();
			}
			Match track2 = Regex.Match(text, @";(\d{6})(\d{1,13})=(\d{4})(\d{8})(\d{0,5})\?");
			if (track2.Success)
			{
				string number = track2.Groups[2].Value;
				if (_california && number.Length == 9)
				{
					int letter = int.Parse(number.Substring(0, 2));
					if (letter >= 1 && letter <= 26)
						number = (char)('A' + letter - 1) + number.Substring(2);
				}
				sLicense = number + track2.Groups[5].Value;
				_SetBirthDay(track2.Groups[4].Value, "yyyyMMdd");
			}
			Match track3 = Regex.Match(text, @"%(.)(.)([0-9A-Z ]{11})(.{2})(.{10})(.{4})([12MF])");
			if (track3.Success)
			{
				string zip = track3.Groups[3].Value.Trim();
				sZip = zip.Length == 9 ? zip.Substring(0, 5) + "-" + zip.Substring(5) : zip;
				sSex = _Sex(track3.Groups[7].Value);
			}
		}

		/// <summary>The AAMVA bar code: one data element a line, three letters and the value.</summary>
		private void _ReadBarCode(string text)
		{
			foreach (string raw in text.Split('\r', '\n', '\x1e'))
			{
				string line = raw.Trim();
				// The header line ends with the licence subfile's type DL and its first element.
				Match header = Regex.Match(line, @"^@?ANSI .*?DL(D[A-Z]{2}.*)$");
				if (header.Success)
					line = header.Groups[1].Value;
				if (line.Length < 4)
					continue;
				string value = line.Substring(3).Trim();
				switch (line.Substring(0, 3))
				{
					case "DAQ": sLicense = value; break;
					case "DCS": case "DAB": sLast = value; break;
					case "DAC": case "DCT": sFirst = value.Split(',', ' ')[0]; break;
					case "DAA":
						string[] name = value.Split(',');
						sLast = name[0].Trim();
						if (name.Length > 1)
							sFirst = name[1].Trim();
						break;
					case "DAG": sAddress = value; break;
					case "DAI": sCity = value; break;
					case "DAJ": sState = value; break;
					case "DAK":
						// Nine digits; the last four are 0000 when the card holds only five.
						string zip = value.Replace("-", "").Trim();
						sZip = zip.Length >= 9 && zip.Substring(5, 4) != "0000" ? zip.Substring(0, 5) + "-" + zip.Substring(5, 4) : zip.Substring(0, Math.Min(5, zip.Length));
						break;
					case "DBB":
						// US cards write MMDDCCYY, Canadian ones CCYYMMDD.
						if (!_SetBirthDay(value, "MMddyyyy"))
							_SetBirthDay(value, "yyyyMMdd");
						break;
					case "DBC": sSex = _Sex(value); break;
				}
			}
		}

		private bool _SetBirthDay(string value, string format)
		{
			DateTime birthDay;
			if (!DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out birthDay)
				|| birthDay.Year < 1900 || birthDay > DateTime.Today)
				return false;
			dBirthDay = birthDay;
			return true;
		}

		private static string _Sex(string code)
		{
			switch (code.Trim().ToUpper())
			{
				case "1": case "M": return "M";
				case "2": case "F": return "F";
				default: return "";
			}
		}
	}
}
