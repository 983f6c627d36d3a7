/*
 * Shows a small fixed window with a label and a marquee bar while the applicator's FillPromotions
 * runs, then closes itself with an OK result. The title passed in becomes both the caption and the
 * label text. Activated and Shown share one handler, and the bOnce flag lets it start the fill
 * thread only once. That thread marshals both the fill and the closing back onto this window's
 * thread with Invoke. The wait cursor is set in the constructor and reset when the window closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Threading ;
using System.Windows.Forms;

namespace ItemLists
{
	/// <summary>
	/// Summary description for FrmProcessIndicator.
	/// </summary>
	public class FrmProcessIndicator : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label LblProgressIndicator;
		private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
		/// <summary>
		/// Set by the first Activated or Shown event and never reset, so any later activation
		/// cannot start a second fill.
		/// </summary>
		private bool bOnce    = false;
		private FrmPromotionApplicator Applicator = null;
		private System.ComponentModel.Container components = null;

		public FrmProcessIndicator(string sTitle,FrmPromotionApplicator applicator)
		{
			InitializeComponent();
			
			this.Text                   = sTitle;
			LblProgressIndicator.Text   = sTitle;
			Applicator                  = applicator;

			this.Cursor                 = System.Windows.Forms.Cursors.WaitCursor;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
            this.LblProgressIndicator = new System.Windows.Forms.Label();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LblProgressIndicator
            // 
            this.LblProgressIndicator.Location = new System.Drawing.Point(4, 14);
            this.LblProgressIndicator.Name = "LblProgressIndicator";
            this.LblProgressIndicator.Size = new System.Drawing.Size(284, 14);
            this.LblProgressIndicator.TabIndex = 1;
            this.LblProgressIndicator.Text = "Fetching ";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(4, 34);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(284, 18);
            this.marqueeProgressBarControl1.TabIndex = 2;
            // 
            // FrmProcessIndicator
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 62);
            this.ControlBox = false;
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.LblProgressIndicator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmProcessIndicator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmProcessIndicator";
            this.Activated += new System.EventHandler(this.FrmProcessIndicator_Activated);
            // Shown as well: without a window manager (Xvfb) the form is never activated.
            this.Shown += new System.EventHandler(this.FrmProcessIndicator_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmProcessIndicator_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		private void FrmProcessIndicator_Activated(object sender, System.EventArgs e) {
			if (!bOnce) {     
				bOnce               = true;
				// The thread only makes the two Invoke calls in PromotionsFill, so this handler
				// returns before the fill begins.
				Thread tPromotions  = new Thread(new ThreadStart(PromotionsFill));
				tPromotions.SetApartmentState(ApartmentState.STA);
				tPromotions.Start();
			}
		}

		private void PromotionsFill()
		{
			// The fill changes the grid's rows and the DialogResult ends the window, which belong to
			// the window's thread: both run there. The window closes only after FillPromotions
			// returns; if it throws, it is not closed. Close would be ignored (Mono) while the
			// applicator is the active form, as a window manager may make it during the fill.
			Invoke(new MethodInvoker(Applicator.FillPromotions));
			Invoke(new MethodInvoker(delegate { DialogResult = DialogResult.OK; }));
		}

		private void FrmProcessIndicator_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			// Undoes the wait cursor set in the constructor, including when the fill's OK result
			// closes the window.
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
}
