/*
 * Runs a hosted card or ACH payment inside an embedded browser and collects the outcome into a
 * Response. The constructor stores the option, amount and transaction type, then builds a signed
 * URL and starts navigation. Each time a page finishes loading, labelled elements are scraped into
 * the shared Response, and the form's DialogResult is set to OK once a non-empty trace number
 * appears. Callers read SecureWebPayResponse after the form closes; its InvoiceId is set before
 * navigation and is not overwritten by scraping.
 */
using System;
using System.Windows.Forms;

using MISLib.Objects;
using MISLib.Billing.ACHDirect;
namespace MIS {
    public class frmSecureWebPay : System.Windows.Forms.Form {
        /// <summary>
        /// One Response lives for the whole form. InvoiceId is set when the URL is built, and every
        /// other field is rewritten on each page load.
        /// </summary>
        private MISLib.Billing.ACHDirect.Response _response = new Response();
        private System.Windows.Forms.WebBrowser BrowserSecureWebPay;
        private const int _TEMPLATE_ID = 1;
        private int _transactionType;
        private Option _currentOption;
        private double _amount;
        private System.ComponentModel.IContainer components = null;

        public frmSecureWebPay( Option currentOption, double amount, Post.TransactionType transactionType ) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The enum is stored as its integer value, so the hash input and the URL both carry
            // the number rather than the member name.
            _transactionType = Convert.ToInt32( transactionType );
            _currentOption = currentOption;
            _amount = amount;
            // This call must come after InitializeComponent, which creates the browser, and after
            // the three assignments above, which it reads.
            _NavigateURL();
        }

        public Response SecureWebPayResponse {
            get { return _response; }
        }

        private void _NavigateURL() {
            // The invoice id is generated once here and used in both the hash input and the URL,
            // so the two always match.
            _response.InvoiceId = System.Guid.NewGuid().ToString();
            // The same tick-based sequence value goes into the hash and the URL. Two calls in the
            // same tick would give equal values.
            string sequence = DateTime.UtcNow.Ticks.ToString();
            string tempStr, hashStr, urlParams, url;
            // The field order here is the hash input order. The amount is a double formatted with
            // the current culture, so 12.5 becomes "12.5" in both this string and the URL.
            tempStr = string.Format( "{0}|{1}|{2}|{3}|{4}|{5}",
                                     _currentOption.APILoginId,
                                     _transactionType,
                                     Utilities.SecureWebPayVersion,
                                     _amount,
                                     sequence,
                                     _response.InvoiceId );
            // The signature is computed over the pipe-joined string, keyed with the option's
            // SecureTransKey.
            hashStr = Utilities.GetSecureWebPayHash( tempStr, _currentOption.SecureTransKey );
            // The eight arguments fill placeholders {0} to {7} of SecureURLParameters by position,
            // so reordering them here changes what each query value carries.
            urlParams = string.Format( Utilities.SecureURLParameters,
                                 _TEMPLATE_ID,
                                 Utilities.SecureWebPayVersion,
                                 _amount,
                                 _transactionType,
                                 _currentOption.APILoginId,
                                 hashStr,
                                 sequence,
                                 _response.InvoiceId );
            url = Utilities.LiveSecureURL + urlParams;

            // Navigate returns immediately. Results arrive later through DocumentCompleted,
            // possibly once per loaded page.
            BrowserSecureWebPay.Navigate( url );
        }

        private void button1_Click( object sender, System.EventArgs e ) {
            HtmlElement elem;

            // This shows the current page's trace text only when that element exists. Otherwise
            // nothing is shown.
            elem = BrowserSecureWebPay.Document.GetElementById( "lblTrace" );
            if( elem != null )
                MessageBox.Show( elem.InnerText );
        }

        /// <summary>
        /// The first payment page also raises this event, and its fields are scraped too. For a
        /// form shown with ShowDialog, setting DialogResult closes it, so the form closes only
        /// after a page carries a trace number.
        /// </summary>
        private void BrowserSecureWebPay_DocumentCompleted( object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e ) {
            _SetResponse();

            if( !String.IsNullOrEmpty( _response.TraceNumber ) )
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each absent element yields String.Empty, so after a call no field holds null or a value
        /// left over from an earlier page.
        /// </summary>
        private void _SetResponse() {
            HtmlElement elemRespCode = BrowserSecureWebPay.Document.GetElementById( "lblResp" );
            HtmlElement elemMerchId = BrowserSecureWebPay.Document.GetElementById( "lblMID" );
            HtmlElement elemTransType = BrowserSecureWebPay.Document.GetElementById( "lblTransType" );
            HtmlElement elemAmount = BrowserSecureWebPay.Document.GetElementById( "lblTotal" );
            HtmlElement elemName = BrowserSecureWebPay.Document.GetElementById( "lblName" );
            HtmlElement elemCardType = BrowserSecureWebPay.Document.GetElementById( "lblRespType" );
            HtmlElement elemResponseCode = BrowserSecureWebPay.Document.GetElementById( "lblRespCode" );
            HtmlElement elemAuthCode = BrowserSecureWebPay.Document.GetElementById( "lblAuthCode" );
            HtmlElement elemLastFour = BrowserSecureWebPay.Document.GetElementById( "lblLast4" );
            HtmlElement elemTranNum = BrowserSecureWebPay.Document.GetElementById( "lblTrace" );
            if( elemRespCode != null )
                _response.ResponseDescription = elemRespCode.InnerText;
            else
                _response.ResponseDescription = String.Empty;

            if( elemMerchId != null )
                _response.MerchantId = elemMerchId.InnerText;
            else
                _response.MerchantId = String.Empty;

            if( elemTransType != null )
                _response.TransactionType = elemTransType.InnerText;
            else
                _response.TransactionType = String.Empty;

            if( elemAmount != null )
                _response.TotalAmount = elemAmount.InnerText;
            else
                _response.TotalAmount = String.Empty;

            if( elemName != null )
                _response.ConsumerName = elemName.InnerText;
            else
                _response.ConsumerName = String.Empty;

            if( elemCardType != null )
                _response.ResponseType = elemCardType.InnerText;
            else
                _response.ResponseType = String.Empty;

            if( elemResponseCode != null )
                _response.ResponseCode = elemResponseCode.InnerText;
            else
                _response.ResponseCode = String.Empty;

            if( elemAuthCode != null )
                _response.AuthorizationCode = elemAuthCode.InnerText;
            else
                _response.AuthorizationCode = String.Empty;

            if( elemLastFour != null )
                _response.LastFour = elemLastFour.InnerText;
            else
                _response.LastFour = String.Empty;

            // TraceNumber is read right after this method returns, as the success test in
            // DocumentCompleted.
            if( elemTranNum != null )
                _response.TraceNumber = elemTranNum.InnerText;
            else
                _response.TraceNumber = String.Empty;

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // The container is disposed only when it was created and disposal is explicit, not
            // during finalization.
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmSecureWebPay ) );
            this.BrowserSecureWebPay = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // BrowserSecureWebPay
            // 
            this.BrowserSecureWebPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BrowserSecureWebPay.Location = new System.Drawing.Point( 0, 0 );
            this.BrowserSecureWebPay.MinimumSize = new System.Drawing.Size( 20, 20 );
            this.BrowserSecureWebPay.Name = "BrowserSecureWebPay";
            this.BrowserSecureWebPay.Size = new System.Drawing.Size( 566, 577 );
            this.BrowserSecureWebPay.TabIndex = 0;
            this.BrowserSecureWebPay.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler( this.BrowserSecureWebPay_DocumentCompleted );
            // 
            // frmSecureWebPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 566, 577 );
            this.Controls.Add( this.BrowserSecureWebPay );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSecureWebPay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Secure Web Pay";
            this.ResumeLayout( false );

        }
        #endregion
    }
}
