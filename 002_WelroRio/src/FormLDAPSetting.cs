/*
 * Lets the user pick an LDAP server from the names stored in a local SQL Server CE database and
 * adjust its settings in an advanced dialog. On Back, it hands the chosen settings to the main
 * form and the database handler. The constructor seeds the working settings and the selected name
 * from the main form's current selection. Load fills the combo box and preselects the matching
 * name. A selection change reloads the settings for that name through the handler. The Advanced
 * dialog replaces them only when confirmed with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;


namespace WelroRio
{
    public partial class FormLDAPSetting : Form
    {
        private FormLDAPSettingAdvanced frmLDAPAdvSetting;
        private FormMain frmMainWnd;
        private UCClientDBHandler ucsDBHandler;
        /// <summary>
        /// Working settings shared by every handler: read from the main form, refilled on
        /// selection, replaced by the advanced dialog, and saved on Back.
        /// </summary>
        private LDAPInfo stLDAPInfo;

        private string strTitle = "";
        /// <summary>
        /// The setter also pushes the text onto the title button, so the change shows at once.
        /// </summary>
        public string Title 
        {
            get { return strTitle; }
            set { strTitle = value; rescoImgBtnTitle.TextDefault = strTitle; }
        }
        /// <summary>
        /// An empty value means no server is known, and Back then saves nothing.
        /// </summary>
        private string strSelLDAPServer = "";

        public FormLDAPSetting(FormMain frmMain)
        {
            InitializeComponent();

            // initialize control image.
            rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;
            rescoImgBtnLDAPAdvanced.ImageVgaDefault = Properties.Resources.bt_advanced_normal;
            rescoImgBtnLDAPAdvanced.ImageVgaPressed = Properties.Resources.bt_advanced_touch;
            rescoImgBtnLDAPAdvanced.BorderEnabled = false;

            // Multi lang.
            rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmldap_setting_title");
            rescoImgBtnLDAPAdvanced.TextDefault = FormMain.multiLang.GetStringByID("frmldap_setting_field_adv");
            menuItem1.Text = FormMain.multiLang.GetStringByID("common_back");
            lblLDAPServer.Text = FormMain.multiLang.GetStringByID("frmldap_setting_field_server");

            frmMainWnd = frmMain;
            ucsDBHandler = frmMainWnd.DataBaseHandler;
            stLDAPInfo = new LDAPInfo();
            stLDAPInfo = frmMain.SelectedLDAPInfo;
            strSelLDAPServer = stLDAPInfo.strServerName;
        }

        /// <summary>
        /// Any leftover dialog is disposed first. The dialog gets the current settings, and only an
        /// OK result replaces them, so cancelling keeps the previous values.
        /// </summary>
        private void rescoImgBtnLDAPAdvanced_Click(object sender, EventArgs e)
        {
            if (frmLDAPAdvSetting != null)
                frmLDAPAdvSetting.Dispose();
            frmLDAPAdvSetting = null;
            frmLDAPAdvSetting = new FormLDAPSettingAdvanced(stLDAPInfo);
            if (frmLDAPAdvSetting.ShowDialog() == DialogResult.OK)  // advanced apply.
            {                
                stLDAPInfo = frmLDAPAdvSetting.LdapInfoData;
            }
            frmLDAPAdvSetting.Dispose();
            frmLDAPAdvSetting = null;
        }

        private void FormLDAPSettingBackMenu_Click(object sender, EventArgs e)
        {
            // save select ldap info.
            if (strSelLDAPServer != "")
            {
                // The main form receives the settings before the database save, and both happen
                // only when a server name is set.
                this.frmMainWnd.SelectedLDAPInfo = stLDAPInfo;
                this.ucsDBHandler.SaveSelLDAPInfoToDB(ref stLDAPInfo);
            }
            // back
            this.DialogResult = DialogResult.OK;
        }

        

        private void LoadLDAPServerNameFromDB()
        {            
            string connectionString = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True", FormMain.strAppPath);
            SqlCeConnection connection = new SqlCeConnection(connectionString);  
            string sSql;

            rescoadvcmbLDAPSrvSel.Items.Clear();
            connection.Open();
            try
            {
                // get profile info
                sSql = "SELECT * FROM ldapserver";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sSql, connection);
                DataSet ds = new DataSet();
                da.Fill(ds, "ldapserver");
                if (ds.Tables["ldapserver"].Rows.Count > 0)
                {
                    string sTmp;
                    foreach (DataRow row in ds.Tables["ldapserver"].Rows)
                    {
                        sTmp = row["server_name"].ToString();
                        
                        // Each item holds one string, the server name, which Load and the
                        // selection handler read back as StringData[0].
                        rescoadvcmbLDAPSrvSel.Items.Add(new Resco.Controls.AdvancedComboBox.ListItem(0, 0, -1, -1, null, new string[] { sTmp.ToString() }));                        
                    }
                }

                // cleanup
                ds.Dispose();
                da.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Releases the buttons and the combo box, with its items and templates, when the form
        /// closes.
        /// </summary>
        private void FormLDAPSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            rescoImgBtnTitle.Dispose();
            rescoImgBtnLDAPAdvanced.Dispose();

            // clear all item in combobox
            rescoadvcmbLDAPSrvSel.Items.Clear();            
            rescoadvcmbLDAPSrvSel.Templates.Clear();

            // close combobox
            rescoadvcmbLDAPSrvSel.Dispose();
        }

        private void rescoadvcmbLDAPSrvSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared list or no selection (index -1) leaves the name and settings unchanged.
            if (rescoadvcmbLDAPSrvSel.Items.Count <= 0 || rescoadvcmbLDAPSrvSel.SelectedIndex < 0)
                return;
            strSelLDAPServer = rescoadvcmbLDAPSrvSel.Items[rescoadvcmbLDAPSrvSel.SelectedIndex].StringData[0];
            if (strSelLDAPServer == "")
                return;
            // Passes the settings by ref so the handler can fill them for the chosen name.
            this.ucsDBHandler.LoadSelLDAPInfoFromDB(strSelLDAPServer, ref stLDAPInfo);
                       
        }

        /// <summary>
        /// Selects the first item equal to the current server name: for items A, B, C and current
        /// name B, index 1 is selected. With no match nothing is selected, and the name set in the
        /// constructor stays.
        /// </summary>
        private void FormLDAPSetting_Load(object sender, EventArgs e)
        {
            string sLdapServerName;
            LoadLDAPServerNameFromDB();
            // search select item.
            for (int i = 0; i < rescoadvcmbLDAPSrvSel.Items.Count; i++)
            {
                sLdapServerName = (string)rescoadvcmbLDAPSrvSel.Items[i].StringData[0];
                if (sLdapServerName == stLDAPInfo.strServerName)
                {
                    rescoadvcmbLDAPSrvSel.SelectedIndex = i;
                    break;
                }
            }
        }
    }
}
