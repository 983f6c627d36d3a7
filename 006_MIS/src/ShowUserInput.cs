/*
 * Holds one member's display values and uses them to refresh that member's thumbnail panel in a
 * list of panels, or, when built around a single panel, flashes that panel's background. The two
 * constructors fill separate fields: the eight-argument form sets everything UpdateThumbnails
 * reads, and the panel form sets only MainPanel, which BlinkMainPanel uses. Each method catches
 * exceptions and passes the message to MAINFORM.MessagesDisplay.
 */
using System;
using Advantage.Data.Provider;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Threading;
using System.Drawing;
namespace MIS
{
    public class ShowUserInput
    {
        Panel MainPanel;
        /// <summary>
        /// Each entry is cast to a Panel. Its Tag must start with the numeric member id followed by
        /// a comma, and its child controls carry Tags such as MEMBERSHIP, USERID, NAME, EXPIRED and
        /// BALANCE.
        /// </summary>
        System.Collections.ArrayList MyPictures;
        string iMemberid;
        /// <summary>
        /// Numeric id matched against the first Tag field of each panel, while iMemberid is the
        /// text written into the USERID control.
        /// </summary>
        int iMemID;
        string sFullName;
        /// <summary>
        /// Holds either a date string or a count of remaining units, and UpdateThumbnails tests it
        /// to decide which.
        /// </summary>
        string sExpiredDate;
        string sMembership;
        double dBalance;
        frmMain MAINFORM;
        public ShowUserInput(System.Collections.ArrayList mypictures,int imemid,string imemberid, string sfullname, string sexpireddate, string smembership, double dbalance,frmMain mainform)
        {
            try
            {
                MyPictures = mypictures;
                iMemID = imemid;
                iMemberid = imemberid;
                sFullName = sfullname;
                sExpiredDate = sexpireddate;
                sMembership = smembership;
                dBalance = dbalance;
                MAINFORM = mainform;
            }
            catch (AdsException exc)
            {
                MAINFORM.MessagesDisplay.DisplayError(exc.Message, "Ads Error", "ShowUserInput");

            }
            catch (System.Exception ex)
            {
                MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "ShowUserInput");
            }
        }
        public ShowUserInput(Panel mainpanel)
        {
            try
            {
                MainPanel = mainpanel;
            }
            catch (AdsException exc)
            {
                MAINFORM.MessagesDisplay.DisplayError(exc.Message, "Ads Error", "ShowUserInput");

            }
            catch (System.Exception ex)
            {
                MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "ShowUserInput");
            }
        }
        public void BlinkMainPanel()
        {
            try
            {
                // Each step lasts 200 ms. Over twelve steps the color alternates yellow and the
                // original, about 2.4 seconds in all, and step 11 is odd, so the panel ends on its
                // original color.
                TimeSpan tim = new TimeSpan(0, 0, 0, 0, 200);
                Color myOldColor = MainPanel.BackColor;
                Color myColor = System.Drawing.Color.Yellow;
                for (int i = 0; i < 12; i++)
                {
                    if (i % 2 == 0) MainPanel.BackColor = myColor;
                    else MainPanel.BackColor = myOldColor;
                    Thread.Sleep(tim); 
                }
               
            }
            catch (AdsException exc)
            {
                MAINFORM.MessagesDisplay.DisplayError(exc.Message, "Ads Error", "BlinkMainPanel");

            }
            catch (System.Exception ex)
            {
                MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "BlinkMainPanel");
            }
        }
        public void UpdateThumbnails()
        {
            try
            {
                // Walks the list from the end and updates only the panels whose Tag id equals
                // iMemID.
                for (int c = MyPictures.Count-1; c >= 0; c--)
                {
                    Panel pcBox = MyPictures[c] as Panel;
                    string minfo = pcBox.Tag.ToString();
                    // A Tag of "42,..." gives id 42. A non-numeric first field makes Convert
                    // throw, which ends the whole loop in the catch.
                    string[] strData = minfo.Split(",".ToCharArray());
                    int iTempMemberid = Convert.ToInt32(strData[0]);

                    if (iTempMemberid == iMemID)
                    {
                        bool bFoundMembership = false;
                        // If several MEMBERSHIP controls exist, only the last one decides, and its
                        // text must equal sMembership exactly for any field to be updated.
                        for (int n = 0; n < pcBox.Controls.Count; n++)
                        {
                            if (pcBox.Controls[n].Tag.ToString() == "MEMBERSHIP")
                            {
                                bFoundMembership = pcBox.Controls[n].Text == sMembership;
                                
                            }
                        }
                        if (bFoundMembership == true)
                        {
                            for (int n = 0; n < pcBox.Controls.Count; n++)
                            {
                                if (pcBox.Controls[n].Tag.ToString() == "USERID") pcBox.Controls[n].Text = iMemberid.ToString();
                                if (pcBox.Controls[n].Tag.ToString() == "NAME") pcBox.Controls[n].Text = sFullName;
                                if (pcBox.Controls[n].Tag.ToString() == "EXPIRED")
                                {
                                    // Date case: the expiry is compared with today at midnight,
                                    // built by converting the short date string back to a
                                    // DateTime. On or after today gives sky blue, and earlier
                                    // gives red.
                                    if (Information.IsDate(sExpiredDate) == true)
                                    {
                                        DateTime dExpiredDate = Convert.ToDateTime(sExpiredDate);

                                        if (dExpiredDate >= Convert.ToDateTime(DateTime.Now.ToShortDateString())) pcBox.BackColor = Color.SkyBlue;
                                        else pcBox.BackColor = System.Drawing.Color.Red;
                                        pcBox.Controls[n].Text = sExpiredDate;
                                    }
                                    else
                                    {
                                        // Numeric case: "5" shows "5 REMAINING" on sky blue, and
                                        // "0" or a negative value shows red. Any other text turns
                                        // the panel red and leaves the control's text unchanged.
                                        if (Information.IsNumeric(sExpiredDate) == true)
                                        {
                                            int isExpiredDate = Convert.ToInt32(sExpiredDate);

                                            if (isExpiredDate > 0) pcBox.BackColor = Color.SkyBlue;
                                            else pcBox.BackColor = System.Drawing.Color.Red;
                                            pcBox.Controls[n].Text = sExpiredDate + " REMAINING";
                                        }
                                        else pcBox.BackColor = System.Drawing.Color.Red;  
                                    }

                                }



                                // This reads the panel color set in the EXPIRED branch, so the
                                // result depends on control order. A positive balance is drawn in
                                // red on a non-red panel and in black on a red one.
                                if (pcBox.Controls[n].Tag.ToString() == "BALANCE")
                                {
                                    // "C" formats the balance as currency under the current
                                    // culture.
                                    pcBox.Controls[n].Text = dBalance.ToString("C");
                                    if (dBalance > 0)
                                    {
                                        if (pcBox.BackColor != System.Drawing.Color.Red) pcBox.Controls[n].ForeColor = System.Drawing.Color.Red;
                                        else pcBox.Controls[n].ForeColor = System.Drawing.Color.Black;
                                    }
                                    else pcBox.Controls[n].ForeColor = System.Drawing.Color.Black;

                                }

                            }


                        }



                    }

                    // Lets the form process pending messages after each panel, so the interface
                    // keeps responding while a long list is walked.
                    Application.DoEvents();


                }
            }
            
            catch (AdsException exc)
            {
                MAINFORM.MessagesDisplay.DisplayError(exc.Message, "Ads Error", "UpdateThumbnails");

            }
            catch (System.Exception ex)
            {
                MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "UpdateThumbnails");
            }
        }
    }
}
