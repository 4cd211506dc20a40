/*
 * Shows download notes and links for client installers. On the first request, displayXML runs once
 * per note name; each call reopens and reparses notes.xml, found through the XmlLocalPath app
 * setting, and copies the matching note into one text box. DoLanguage then sets the label captions
 * from the language XML. Postbacks skip both steps, so the view state keeps the text. Each button
 * click builds an http URL from the session's "serverip" value, the /ucs/Client/ path and a file
 * name from an app setting, then redirects the browser there.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Web.Configuration;
using System.Xml;
using System.Xml.XPath;

namespace jalreren.Menu
{
    public class FormClientDownLoad : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Label LabelSubTitle;
        protected System.Web.UI.WebControls.Button ButtonWindowsPC;
        protected System.Web.UI.WebControls.Label LabelTitle1;
        protected System.Web.UI.WebControls.TextBox TextBoxInstallNotes;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Button ButtonWindowsMobile;
        protected System.Web.UI.WebControls.Label LabelTitle3;
        protected System.Web.UI.WebControls.TextBox TextBoxRecentChanges;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Button ButtonAndroidMobile;
        protected System.Web.UI.WebControls.Label LabelTitle4;
        protected System.Web.UI.WebControls.TextBox TextBoxRecentChangeForAndroid;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Button ButtonOutlookAddin;
        protected System.Web.UI.WebControls.Label LabelTitle5;
        protected System.Web.UI.WebControls.TextBox TextBoxOutlookAddIn;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Button ButtonJabraPCSuite;
        protected System.Web.UI.WebControls.Label LabelTitle6;
        protected System.Web.UI.WebControls.TextBox TextBoxJabraPCSuite;
        protected System.Web.UI.WebControls.Label LabelPlantronics;
        protected System.Web.UI.WebControls.Button ButtonPlantronics;
        protected System.Web.UI.WebControls.Label LabelTitle7;
        protected System.Web.UI.WebControls.TextBox TextBoxPlantronics;

        /// <summary>
        /// Helper object; no member of it is called in this class.
        /// </summary>
        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        private string language_value;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Notes and captions load only on the first GET. On a button postback, the values are
            // restored from view state instead of being read again.
            if (!Page.IsPostBack)
            {
                //1. Read the XML notes into the text boxes
                displayXML("InstallNotesForPC");
                displayXML("InstallNotesForWindowsMobile");
                displayXML("InstallNotesForAndroidMobile");
                displayXML("NoteOutlookAddIn");
                displayXML("NoteJabraPCSuite");
                displayXML("NotePlantronics");


                string language = "";

                //2. Get language
                if (Request.Cookies["language"] != null)
                {
                    language = Request.Cookies["language"].Value;
                }


                //Do language after get the XML
                DoLanguage();
            }
        }
        private void DoLanguage()
        {
            // The language comes from the application-wide Global.global_language value, not from
            // the cookie read above.
            language_value = Global.global_language;
            // All six LabelTitle labels get the same key, so every section shows the same caption.
            LabelTitle1.Text = lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle1", language_value);
            LabelTitle3.Text = lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle1", language_value);
            LabelTitle4.Text = lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle1", language_value);
            LabelTitle5.Text = lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle1", language_value);
            LabelTitle6.Text = lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle1", language_value);
            LabelTitle7.Text = lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle1", language_value);

            LabelSubTitle.Text = lclass.displayLanguageXML("header.UCCLIENTPCDEVICE", language_value);
            Label1.Text = lclass.displayLanguageXML("header.UCCLIENTMOBILEDEVICE", language_value);
            Label2.Text = lclass.displayLanguageXML("header.UCCLIENTANDROIDMOBILEDEVICE", language_value);
            Label3.Text = lclass.displayLanguageXML("header.OUTLOOKADDIN", language_value);
            
        }
        /// <summary>
        /// Looks up the note whose name equals v and writes it to the text box for that name. A
        /// name with no branch below, or no matching node, leaves every text box unchanged.
        /// </summary>
        public void displayXML(string v)
        {
            // The setting is joined directly to the file name, so XmlLocalPath must end with a
            // path separator.
            string xmlFile = System.Configuration.ConfigurationManager.AppSettings["XmlLocalPath"] + "notes.xml";

            try
            {
                XmlTextReader tr = new XmlTextReader(xmlFile);
                // With no resolver, external DTDs and entities named in the file are not fetched.
                tr.XmlResolver = null;
                XPathDocument myXPathDoc = new XPathDocument(tr);

                XPathNavigator nav = myXPathDoc.CreateNavigator();
                // These moves go from the root to the document element and then to its first
                // child, which is the first record. The outer loop steps through that record and
                // its siblings.
                nav.MoveToRoot();
                nav.MoveToFirstChild();
                nav.MoveToFirstChild();
                do
                {
                    // Each record is scanned through its child nodes. For example, in a record
                    // whose first child holds "NotePlantronics" and whose next sibling holds the
                    // note text, a match on the first child moves to the next sibling.
                    nav.MoveToFirstChild();
                    do
                    {
                        // Value is the node's whole text content, so the name node must contain
                        // exactly v with no extra whitespace. If several records match, the last
                        // one wins.
                        if (nav.Value == v)
                        {
                            // The note must be the sibling right after the name node; the inner
                            // while then continues from that node.
                            nav.MoveToNext();
                            if (v == "InstallNotesForPC")
                            {
                                TextBoxInstallNotes.Text = nav.Value;
                            }
                            else if (v == "InstallNotesForWindowsMobile")
                            {
                                TextBoxRecentChanges.Text = nav.Value;
                            }
                            else if (v == "InstallNotesForAndroidMobile")
                            {
                                TextBoxRecentChangeForAndroid.Text = nav.Value;
                            }
                            else if (v == "NoteOutlookAddIn")
                            {
                                TextBoxOutlookAddIn.Text = nav.Value;
                            }
                            else if (v == "NoteJabraPCSuite")
                            {
                                TextBoxJabraPCSuite.Text = nav.Value;
                            }
                            else if (v == "NotePlantronics")
                            {
                                TextBoxPlantronics.Text = nav.Value;
                            }
                        }
                    } while (nav.MoveToNext());

                    // Returns from the child nodes to the record so that MoveToNext moves to the
                    // next record.
                    nav.MoveToParent();
                } while (nav.MoveToNext());

                tr.Close();
            }
            catch (XmlException e)
            {
                // Only XmlException is caught. Its full text, including the stack trace, is
                // written into the page output.
                Response.Write(e.ToString());
            }
        }

        private string GetOwnIP()
        {
            string OwnAddress;
            // If the session has no "serverip" entry, ToString on null throws a
            // NullReferenceException, which this method does not catch.
            OwnAddress = Session["serverip"].ToString();
            return OwnAddress;
        }

        protected void ButtonWindowsPC_Click(object sender, EventArgs e)
        {
            string strURL = "http://" + GetOwnIP() + "/ucs/Client/" + System.Configuration.ConfigurationManager.AppSettings["ClientAppName"];
            Response.Redirect(strURL, true);
        }

        protected void ButtonWindowsMobile_Click(object sender, EventArgs e)
        {
            // Same URL pattern as the PC button, using the WindowsMobileAppName setting.
            string strURL = "http://" + GetOwnIP() + "/ucs/Client/" + System.Configuration.ConfigurationManager.AppSettings["WindowsMobileAppName"];
            Response.Redirect(strURL, true);
        }

        protected void ButtonAndroidMobile_Click(object sender, EventArgs e)
        {
            // Same URL pattern, using the AndroidMobileAppName setting.
            string strURL = "http://" + GetOwnIP() + "/ucs/Client/" + System.Configuration.ConfigurationManager.AppSettings["AndroidMobileAppName"];
            Response.Redirect(strURL, true);
        }

        protected void ButtonOutlookAddin_Click(object sender, EventArgs e)
        {
            // Same URL pattern, using the OutlookAddin setting.
            string strURL = "http://" + GetOwnIP() + "/ucs/Client/" + System.Configuration.ConfigurationManager.AppSettings["OutlookAddin"];
            Response.Redirect(strURL, true);
        }

        protected void ButtonJabraPCSuite_Click(object sender, EventArgs e)
        {
            // Same URL pattern, using the JabraPCSuite setting.
            string strURL = "http://" + GetOwnIP() + "/ucs/Client/" + System.Configuration.ConfigurationManager.AppSettings["JabraPCSuite"];
            Response.Redirect(strURL, true);
        }

        protected void ButtonPlantronics_Click(object sender, EventArgs e)
        {
            // Same URL pattern, using the Plantronics setting.
            string strURL = "http://" + GetOwnIP() + "/ucs/Client/" + System.Configuration.ConfigurationManager.AppSettings["Plantronics"];
            Response.Redirect(strURL, true);
        }
    }
}
