/*
 * Manages the versionmatch table, which holds client versions per device type, through a paged web
 * grid: it lists rows, saves each row's compatibility choice, and adds, edits and deletes rows.
 * Page_Load checks the session's user class against this form's class and reads the session
 * language before any handler runs; only the first load localizes the controls and binds the grid.
 * BindGrid loads the rows, then disables the checkbox on rows flagged in cell 2 and rewrites cell
 * 3 from numeric device codes to localized names, which the save, edit and delete handlers later
 * map back to codes. Add and edit share one panel, with LabelTempForType carrying the mode across
 * the postback, and a redirect to this page reloads the grid after each successful change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using Npgsql;

namespace jalreren
{
    /// <summary>
    /// Each database method opens its own NpgsqlConnection from Global.global_DBServerIPAddress for
    /// the call instead of sharing one across the page.
    /// </summary>
    public class m12_VersionCompatibility : System.Web.UI.Page
    {
        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        /// <summary>
        /// Class level of this form, set by CheckUserClass from dclass under form id "112"; the
        /// initial 1 stands only until that call succeeds.
        /// </summary>
        int fclass = 1;
        int iPage = 0;

        /// <summary>
        /// Session language code, read in Page_Load on every request; click handlers run after
        /// Page_Load, so they can pass it to lclass.displayLanguageXML.
        /// </summary>
        string language_value;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Button ButtonAdd;
        protected System.Web.UI.WebControls.Button ButtonDelete;
        protected System.Web.UI.WebControls.Button ButtonEdit;
        protected System.Web.UI.WebControls.Button ButtonRestore;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.Panel PanelAdd;
        protected System.Web.UI.WebControls.Label LabelVersion;
        protected System.Web.UI.WebControls.TextBox TextBoxVersion;
        protected System.Web.UI.WebControls.Label LabelDeviceType;
        protected System.Web.UI.WebControls.RadioButtonList RadioButtonListDeviceType;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorSystemName;
        protected System.Web.UI.WebControls.Panel Panel3;
        protected System.Web.UI.WebControls.Label LabelAddAndEditPanelInfo;
        protected System.Web.UI.WebControls.Button ButtonPanelAdd_Add;
        protected System.Web.UI.WebControls.Button ButtonPanelAdd_Clear;
        protected System.Web.UI.WebControls.Button ButtonPanelAdd_Cancel;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;
        protected System.Web.UI.WebControls.Panel PanelConfirm;
        protected System.Web.UI.WebControls.Label LabelConfirm;
        protected System.Web.UI.WebControls.Panel Panel4;
        protected System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label LabelSystemKey;
        protected System.Web.UI.WebControls.Label LabelTempForType;
        protected System.Web.UI.WebControls.Button ButtonSave;


        /// <summary>
        /// Every user message on this page goes through gclass.Alert; LabelInfo is not written by
        /// any method here.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Acts only when the add/edit panel is open: it hides the panel and shows the grid and
        /// pager again, leaving the function buttons' Enabled state as it is.
        /// </summary>
        private void HidePanel_EnableFunctionButton()
        {
            if (PanelAdd.Visible == true)
            {
                this.PanelAdd.Visible = false;
                this.DataGrid1.Visible = true;
                PagingHelper1.Visible = true;
            }
        }

        /// <summary>
        /// Grid columns 1 and 3 and the first three device radio items are addressed by position,
        /// so their order in the markup has to match what the other methods assume.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m12.VersionCompatibility.aspx.LabelMainTitle", language_value);

            ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonAdd.Text = lclass.displayLanguageXML("common.ADD", language_value);
            ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE", language_value);
            ButtonEdit.Text = lclass.displayLanguageXML("common.EDIT", language_value);

            ButtonPanelAdd_Clear.Text = lclass.displayLanguageXML("common.CLEAR", language_value);
            ButtonPanelAdd_Cancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

            LabelVersion.Text = lclass.displayLanguageXML("header.UCCLIENTVERSION", language_value);
            LabelDeviceType.Text = lclass.displayLanguageXML("header.UCCLIENTDEVICETYPE", language_value);

            LabelConfirm.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value);
            ButtonConfirmOK.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonConfirmOK", language_value);
            ButtonConfirmCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

            ButtonConfirmOK.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonConfirmOK", language_value);
            ButtonConfirmCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.UCCLIENTVERSION", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.UCCLIENTDEVICETYPE", language_value);

            ConfirmButtonExtenderDelete.ConfirmText = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value);

            // Item order fixes the stored device codes: AddItem and UpdateItem store item 0 as 1,
            // item 1 as 2 and item 2 as 3, and ButtonSave_Click derives the same codes from item
            // positions.
            RadioButtonListDeviceType.Items[0].Text = lclass.displayLanguageXML("header.UCCLIENTPCDEVICE", language_value);
            RadioButtonListDeviceType.Items[1].Text = lclass.displayLanguageXML("header.UCCLIENTMOBILEDEVICE", language_value);
            RadioButtonListDeviceType.Items[2].Text = lclass.displayLanguageXML("header.UCCLIENTANDROIDMOBILEDEVICE", language_value);
        }

        /// <summary>
        /// Counts the whole table first, then loads every row sorted by device type and version,
        /// binds the grid and runs the two per-row passes. Any exception is swallowed and reported
        /// as one alert, leaving the grid as it was.
        /// </summary>
        private void BindGrid()
        {
            try
            {
                NpgsqlConnection DBConnection;
                DBConnection = new NpgsqlConnection(Global.global_DBServerIPAddress);
                DBConnection.Open();
                NpgsqlCommand objQuery = new NpgsqlCommand("SELECT COUNT(*) FROM versionmatch", DBConnection);

                int iCount = int.Parse(objQuery.ExecuteScalar().ToString());

                DBConnection.Close();

                // The grid and the external pager get the same total so both work from the same
                // number of items.
                DataGrid1.VirtualItemCount = iCount;

                PagingHelper1.VirtualItemCount = iCount;

                string connectionString = Global.global_DBServerIPAddress;
                string sqlStatement = "SELECT client_version, device_type, compatibility, read_only, version_key FROM versionmatch ORDER BY device_type, client_version";

                NpgsqlDataAdapter myCommand;
                myCommand = new NpgsqlDataAdapter(sqlStatement, connectionString);
                DataSet myDataSet = new DataSet();
                myCommand.Fill(myDataSet, "versionmatch");

                DataGrid1.DataSource = myDataSet;
                DataGrid1.DataBind();

                // Both passes read cells of the items DataBind just created, so they must follow
                // it; the rewrite of cell 3 into device names is the form that the save, edit and
                // delete handlers expect to find.
                DisableReadOnlyCheckBox();
                ConvertDeviceTypeReadable();
            }
            catch (Exception ex)
            {
                string str = ex.Message + ", StackTrace : " + ex.StackTrace;
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
            }
        }


        /// <summary>
        /// Returns 1 when the user may open the form, 0 when this form's class is lower than the
        /// user's, and -1 when anything throws, such as a missing or non-numeric "userclass"
        /// session value. Example: form class 2 with user class 3 gives 0; user class 2 or 1 gives
        /// 1, so a smaller user class number grants more access.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int iChkUserClass = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("112");

                if (fclass < iChkUserClass)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect(string) ends the response, so the second check runs only when the
            // first did not return 0; each call queries the form class again.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }

            language_value = Session["language"].ToString();

            // Controls are localized and bound only on the first request; postbacks do not rebind
            // here, so handlers work on the grid rows as the earlier BindGrid left them, device
            // names included.
            if (!Page.IsPostBack)
            {
                DoLanguage();
                BindGrid();
            }

        }

        /// <summary>
        /// InitializeComponent attaches the paging handlers before base.OnInit, ahead of the point
        /// where the page raises postback events.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            PagingHelper1.OnPageIndexChanged += new TaeyoNetLib.PagingHelper.PagingEventHandler(PagingHelper1_OnPageIndexChanged);
            DataGrid1.PageIndexChanged += new DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
        }


        /// <summary>
        /// Moves to the requested page and reloads, which also reapplies the checkbox and
        /// device-name passes to the new rows.
        /// </summary>
        private void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            this.DataGrid1.CurrentPageIndex = e.NewPageIndex;
            this.BindGrid();
        }


        /// <summary>
        /// A fresh GET of this page discards any open panel and unsaved radio choices, so Page_Load
        /// runs as a first load.
        /// </summary>
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            Response.Redirect("m12.VersionCompatibility.aspx");
        }


        /// <summary>
        /// Sets compatibility on rows matching version v and device_type; returns true only when at
        /// least one row changed, and false on zero rows or any exception. The version goes in as a
        /// parameter, while c and device_type are placed in the SQL text as quoted literals.
        /// </summary>
        public bool UpdateInformation(string v, string c, string device_type)
        {
            bool bresult = false;
            try
            {
                string connectionString;

                connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection DBConnection;
                DBConnection = new NpgsqlConnection(connectionString);
                DBConnection.Open();
                string szQuery = "UPDATE versionmatch SET compatibility = '" +
                                  c + "' WHERE client_version = @version and device_type = '" + device_type + "'";
                NpgsqlCommand objQuery = new NpgsqlCommand(szQuery, DBConnection);
                objQuery.Parameters.AddWithValue("@version", v);
                
                int iResult1 = objQuery.ExecuteNonQuery();
                DBConnection.Close();

                if (iResult1 > 0)
                {
                    bresult = true;
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return bresult;
        }

        /// <summary>
        /// Writes each visible row's selected compatibility back in grid order and stops at the
        /// first row that fails; rows handled before it stay updated, and success is reported only
        /// when every row succeeded.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                RadioButtonList roList = ((RadioButtonList)DataGrid1.Items[i].FindControl("RadioButtonList1"));
                // RadioButtonList1 comes from the grid's item template; its selected value is
                // stored as compatibility unchanged.
                string udateValue = roList.SelectedValue.ToString();
                string version = DataGrid1.Items[i].Cells[1].Text;
                // The row's own device_type: its type cell holds the name of device list item n, stored as n + 1.
                string deviceType = (RadioButtonListDeviceType.Items.IndexOf(RadioButtonListDeviceType.Items.FindByText(DataGrid1.Items[i].Cells[3].Text)) + 1).ToString();
                // If cell 3 matches no item, FindByText gives null, IndexOf gives -1 and the code
                // becomes "0"; unless some row has device type 0, nothing changes and the row
                // counts as a failure.
                if (UpdateInformation(version, udateValue, deviceType)) { }
                else { displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value)); return; }
            }

            displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
        }

        /// <summary>
        /// Empties the version box and selects the radio item for device code "1", "2" or "3"
        /// (indices 0 to 2); any other code leaves the current selection in place.
        /// </summary>
        public void ClearAddPanelWithValue(string device_type)
        {
            TextBoxVersion.Text = "";

            if (device_type == "1")
                RadioButtonListDeviceType.SelectedIndex = 0;
            else if (device_type == "2")
                RadioButtonListDeviceType.SelectedIndex = 1;
            else if (device_type == "3")
                RadioButtonListDeviceType.SelectedIndex = 2;
        }

        /// <summary>
        /// Prepares a new entry: empty version and the first device type, which AddItem stores as
        /// code 1.
        /// </summary>
        public void ClearAddPanel()
        {
            TextBoxVersion.Text = "";
            RadioButtonListDeviceType.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens the panel in add mode. "ADD" in LabelTempForType tells ButtonPanelAdd_Add_Click
        /// which path to take on the next postback, and the grid, pager and the Restore, Delete,
        /// Edit and Add buttons stay off until Cancel or a redirect.
        /// </summary>
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            language_value = Session["language"].ToString();

            HidePanel_EnableFunctionButton();
            LabelTempForType.Text = "ADD";
            this.DataGrid1.Visible = false;
            this.PanelAdd.Visible = true;

            ButtonPanelAdd_Add.Text = lclass.displayLanguageXML("common.ADD", language_value);

            ClearAddPanel();
            PagingHelper1.Visible = false;

            ButtonRestore.Enabled = false;
            ButtonDelete.Enabled = false;
            ButtonEdit.Enabled = false;
            ButtonAdd.Enabled = false;

        }


        protected void ButtonPanelAdd_Clear_Click(object sender, EventArgs e)
        {
            ClearAddPanel();
        }


        /// <summary>
        /// Returns to the grid view and re-enables the four buttons that the add and edit handlers
        /// disable; LabelTempForType keeps its last mode until the panel is opened again.
        /// </summary>
        protected void ButtonPanelAdd_Cancel_Click(object sender, EventArgs e)
        {
            this.PanelAdd.Visible = false;
            this.DataGrid1.Visible = true;
            PagingHelper1.Visible = true;

            ButtonRestore.Enabled = true;
            ButtonDelete.Enabled = true;
            ButtonEdit.Enabled = true;
            ButtonAdd.Enabled = true;
        }

        /// <summary>
        /// type is the selected radio index as a string, mapped to a stored code by adding one ("0"
        /// gives "1", up to "3" gives "4"); any other value leaves the code empty. The row is
        /// inserted with compatibility '1' and read_only '0', and the result is true only when a
        /// row was inserted.
        /// </summary>
        public bool AddItem(string version, string type)
        {
            bool bresult = false;
            string connectionString, szQuery;
            string deviceType = "";

            if (type == "0")
                deviceType = "1";
            else if (type == "1")
                deviceType = "2";
            else if (type == "2")
                deviceType = "3";
            else if (type == "3")
                deviceType = "4";

            try
            {
                connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection DBConnection;
                DBConnection = new NpgsqlConnection(connectionString);
                DBConnection.Open();
                szQuery = "INSERT INTO versionmatch(client_version, compatibility, read_only, device_type) VALUES ( ";
                // Only the version is a parameter; the device code goes into the SQL text as a
                // quoted literal.
                szQuery = szQuery + "@version , '1' , '0', '" + deviceType + "');";


                NpgsqlCommand objQuery = new NpgsqlCommand(szQuery, DBConnection);
                objQuery.Parameters.AddWithValue("@version", version);
                int iResult1 = objQuery.ExecuteNonQuery();
                DBConnection.Close();
                if (iResult1 > 0)
                {
                    bresult = true;
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return bresult;
        }

        /// <summary>
        /// Rewrites the row identified by version_key with the new version and device code, and
        /// resets compatibility to '1' and read_only to '0'. version_key must parse as a long: an
        /// empty key, as returned when no row is checked, throws in long.Parse and the method
        /// returns false, as it also does when no row matches.
        /// </summary>
        public bool UpdateItem(string version, string version_key, string type)
        {
            bool bresult = false;
            string deviceType = "";

            if (type == "0")
                deviceType = "1";
            else if (type == "1")
                deviceType = "2";
            else if (type == "2")
                deviceType = "3";
            else if (type == "3")
                deviceType = "4";

            try
            {
                string connectionString;
                connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection DBConnection;
                DBConnection = new NpgsqlConnection(connectionString);
                DBConnection.Open();
                // The device code is placed unquoted, so an empty code yields invalid SQL, which
                // ends in the catch with a false result.
                string szQuery = "UPDATE versionmatch SET client_version = @version, compatibility = '1', read_only = '0', device_type = " + deviceType + " WHERE version_key = @key";
                NpgsqlCommand objQuery = new NpgsqlCommand(szQuery, DBConnection);
                objQuery.Parameters.AddWithValue("@version", version);
                objQuery.Parameters.AddWithValue("@key", long.Parse(version_key));
                int iResult1 = objQuery.ExecuteNonQuery();
                DBConnection.Close();
                if (iResult1 > 0)
                {
                    bresult = true;
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return bresult;
        }

        /// <summary>
        /// Returns true when a row with this version already exists; t 0 and 1 build the same
        /// query, limited to the device code mapped from the radio index, while any other t matches
        /// the version across all device types and excludes rows whose version equals
        /// LabelSystemKey. There is no try block here, so a database error propagates to the
        /// calling click handler.
        /// </summary>
        private bool CheckSameVersionExist(string version,int t, string type)
        {
            string connectionString;
            connectionString = Global.global_DBServerIPAddress;
            NpgsqlConnection DBConnection;
            DBConnection = new NpgsqlConnection(connectionString);
            DBConnection.Open();
            string szQuery;

            string deviceType="";
            if (type == "0")
                deviceType = "1";
            else if (type == "1")
                deviceType = "2";
            else if (type == "2")
                deviceType = "3";
            else if (type == "3")
                deviceType = "4";

            switch (t)
            {
                case 0:
                    szQuery = "SELECT * FROM versionmatch WHERE client_version = @version and device_type = '" + deviceType + "'";
                    break;
                case 1:
                    szQuery = "SELECT * FROM versionmatch WHERE client_version = @version and device_type = '" + deviceType + "'";
                    break;
                default:
                    szQuery = "SELECT * FROM versionmatch WHERE client_version = @version AND client_version <> @systemkey";
                    break;
            }

            NpgsqlCommand objQuery = new NpgsqlCommand(szQuery, DBConnection);
            objQuery.Parameters.AddWithValue("@version", version);
            // @systemkey is supplied on every call, but only the default branch's query refers to
            // it.
            objQuery.Parameters.AddWithValue("@systemkey", this.LabelSystemKey.Text);
            NpgsqlDataReader objreader = objQuery.ExecuteReader();


            // Both branches close the reader before the connection, because the connection cannot
            // be reused while the reader is open.
            if (objreader.HasRows)
            {
                objreader.Close();
                DBConnection.Close();
                return true;
            }
            else
            {
                objreader.Close();
                DBConnection.Close();
                return false;
            }
        }


        /// <summary>
        /// Returns the version_key from cell 5 of the first checked row, or an empty string when no
        /// row is checked; edit mode uses it to choose the row that UpdateItem rewrites.
        /// </summary>
        public string GetSelectedVersionKey()
        {
            for (int index = 0; index < DataGrid1.Items.Count; index++)
            {
                CheckBox chk = ((CheckBox)DataGrid1.Items[index].FindControl("cmoInfo"));
                if (chk.Checked)
                {
                    return DataGrid1.Items[index].Cells[5].Text;
                }
            }
            return "";
        }

        /// <summary>
        /// Same scan as GetSelectedVersionKey, but returns the client_version from cell 1.
        /// </summary>
        public string GetSelectedVersion()
        {
            for (int index = 0; index < DataGrid1.Items.Count; index++)
            {
                CheckBox chk = ((CheckBox)DataGrid1.Items[index].FindControl("cmoInfo"));
                if (chk.Checked)
                {
                    return DataGrid1.Items[index].Cells[1].Text;
                }
            }
            return "";
        }

        /// <summary>
        /// Fills the panel for editing. type is the localized device name from grid cell 3, mapped
        /// back to code 1, 2 or 3 by comparing it with the same language strings
        /// ConvertDeviceTypeReadable used. Returns true only when a row with that version and code
        /// exists; no row, an unmatched name (empty code, invalid SQL) or any error gives false.
        /// </summary>
        public bool DisplayInfToPanel(string version, string type)
        {
            bool bresult = false;
            string deviceType = "";

            if (type == lclass.displayLanguageXML("header.UCCLIENTPCDEVICE", language_value))
                deviceType = "1";
            else if (type == lclass.displayLanguageXML("header.UCCLIENTMOBILEDEVICE", language_value))
                deviceType = "2";
            
            // This is a separate if, not part of the chain above, so it is tested even after a
            // match; it changes the result only if two device names share the same text.
            if (type == lclass.displayLanguageXML("header.UCCLIENTANDROIDMOBILEDEVICE", language_value))
                deviceType = "3";

            try
            {

                string connectionString;
                
                connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection DBConnection;
                DBConnection = new NpgsqlConnection(connectionString);
                DBConnection.Open();
                string szQuery = "SELECT client_version, version_key FROM versionmatch WHERE client_version = @version and device_type = " + deviceType;
                NpgsqlCommand objQuery = new NpgsqlCommand(szQuery, DBConnection);
                objQuery.Parameters.AddWithValue("@version", version);
                NpgsqlDataReader objreader = objQuery.ExecuteReader();

                if (objreader.HasRows)
                {

                    // The radio selection is set before the text box is filled, since
                    // ClearAddPanelWithValue also empties the version box.
                    ClearAddPanelWithValue(deviceType);

                    // If several rows match, the box keeps the last one read; every match carries
                    // the queried version anyway.
                    while (objreader.Read())
                    {
                        this.TextBoxVersion.Text = objreader.GetString(0);
                    }
                    objreader.Close();
                    DBConnection.Close();

                    bresult = true;
                }
                else
                {
                    objreader.Close();
                    DBConnection.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }


            return bresult;
        }

        /// <summary>
        /// Opens the panel in edit mode for the first checked row only; the loop breaks after it.
        /// LabelSystemKey keeps the original version, which CheckSameVersionExist excludes in its
        /// default mode. If the row cannot be loaded, the grid stays visible and an alert is shown.
        /// </summary>
        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            language_value = Session["language"].ToString();
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox check = ((CheckBox)DataGrid1.Items[i].FindControl("cmoInfo"));

                if (check.Checked)
                {
                    HidePanel_EnableFunctionButton();

                    string version = GetSelectedVersion();
                    LabelSystemKey.Text = version;
                    string type = DataGrid1.Items[i].Cells[3].Text;

                    if (DisplayInfToPanel(version, type))
                    {
                        LabelTempForType.Text = "EDIT";
                        this.PanelAdd.Visible = true;
                        this.DataGrid1.Visible = false;

                        ButtonPanelAdd_Add.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonPanelAdd_Update", language_value);
                        PagingHelper1.Visible = false;

                        ButtonRestore.Enabled = false;
                        ButtonDelete.Enabled = false;
                        ButtonEdit.Enabled = false;
                        ButtonAdd.Enabled = false;
                    }
                    else { displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value)); }

                    break;
                }
            }

        }

        /// <summary>
        /// Replaces the numeric codes in cell 3 with localized names: 1 for PC, 2 for mobile and 3
        /// for Android mobile. Any other code, such as the 4 that AddItem can store, stays as its
        /// digit; the handlers convert these names back, so lookups must use the same language.
        /// </summary>
        private void ConvertDeviceTypeReadable() 
        {

            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                string type = DataGrid1.Items[i].Cells[3].Text;
                if (type == "1")
                    DataGrid1.Items[i].Cells[3].Text = lclass.displayLanguageXML("header.UCCLIENTPCDEVICE", language_value);
                else if (type == "2")
                    DataGrid1.Items[i].Cells[3].Text = lclass.displayLanguageXML("header.UCCLIENTMOBILEDEVICE", language_value);
                else if (type == "3")
                    DataGrid1.Items[i].Cells[3].Text = lclass.displayLanguageXML("header.UCCLIENTANDROIDMOBILEDEVICE", language_value);
            }

        }

        /// <summary>
        /// Disables the selection checkbox on each row whose cell 2 holds "1", so edit and delete
        /// cannot pick that row; the row's compatibility list is not touched and still gets saved.
        /// </summary>
        private void DisableReadOnlyCheckBox()
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox check = ((CheckBox)DataGrid1.Items[i].FindControl("cmoInfo"));
                string flag = DataGrid1.Items[i].Cells[2].Text;
                if (flag == "1")
                    check.Enabled = false;
            }
        }



        /// <summary>
        /// Deletes every checked row in grid order and stops at the first failure with an alert;
        /// rows removed before it stay removed. When all succeed, a redirect reloads the grid.
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox check = ((CheckBox)DataGrid1.Items[i].FindControl("cmoInfo"));

                if (check.Checked)
                {
                    string version = DataGrid1.Items[i].Cells[1].Text;
                    // Cell 3 holds the localized device name here, which DeleteItem maps back to a
                    // code.
                    string type = DataGrid1.Items[i].Cells[3].Text;
                    if (DeleteItem(version, type)) { }
                    else { displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value)); return; }
                }
            }

            Response.Redirect("m12.VersionCompatibility.aspx");
        }



        /// <summary>
        /// Closes the confirmation panel without changing any data.
        /// </summary>
        protected void ButtonConfirmCancel_Click(object sender, EventArgs e)
        {
            this.PanelConfirm.Visible = false;
        }

        /// <summary>
        /// Removes every row that matches the version and the device code mapped back from its
        /// localized name; true only when at least one row was deleted. An unmatched name leaves
        /// the code empty, which makes the SQL invalid and the result false.
        /// </summary>
        public bool DeleteItem(string version, string type)
        {
            bool bresult = false;
            string deviceType = "";
            if (type == lclass.displayLanguageXML("header.UCCLIENTPCDEVICE", language_value))
                deviceType = "1";
            else if (type == lclass.displayLanguageXML("header.UCCLIENTMOBILEDEVICE", language_value))
                deviceType = "2";
            else if (type == lclass.displayLanguageXML("header.UCCLIENTANDROIDMOBILEDEVICE", language_value))
                deviceType = "3";

            try
            {

                string connectionString;
                connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection DBConnection;
                DBConnection = new NpgsqlConnection(connectionString);
                DBConnection.Open();
                string szQuery = "DELETE FROM versionmatch WHERE client_version = @version and device_type = " + deviceType;
                NpgsqlCommand objQuery = new NpgsqlCommand(szQuery, DBConnection);
                objQuery.Parameters.AddWithValue("@version", version);
                int iResult2 = objQuery.ExecuteNonQuery();
                DBConnection.Close();
                if (iResult2 > 0)
                {
                    bresult = true;
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }


            return bresult;
        }


        /// <summary>
        /// Runs the same delete loop as ButtonDelete_Click after hiding the confirmation panel.
        /// </summary>
        protected void ButtonConfirmOK_Click(object sender, EventArgs e)
        {
            this.PanelConfirm.Visible = false;
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox check = ((CheckBox)DataGrid1.Items[i].FindControl("cmoInfo"));

                if (check.Checked)
                {
                    string version = DataGrid1.Items[i].Cells[1].Text;
                    string type = DataGrid1.Items[i].Cells[3].Text;
                    if (DeleteItem(version, type)) { }
                    else { displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value)); return; }
                }
            }

            Response.Redirect("m12.VersionCompatibility.aspx");
        }



        /// <summary>
        /// Saves the panel. Validators run first, then an empty version is rejected with a message
        /// in the panel label, and the text is trimmed before both the duplicate check and the
        /// write. LabelTempForType chooses between insert and update; success redirects to reload
        /// the grid, while failure keeps the panel open and shows an alert.
        /// </summary>
        protected void ButtonPanelAdd_Add_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid)
            {
                return;
            }

            if (TextBoxVersion.Text == "")
            {
                LabelAddAndEditPanelInfo.Text = lclass.displayLanguageXML("common.INPUTALLVALUE", language_value);
                return;
            }

            TextBoxVersion.Text = TextBoxVersion.Text.Trim();

            if (LabelTempForType.Text == "ADD")
            {
                // The radio index travels as a string from "0" to "3" and is mapped to the stored
                // code inside each callee.
                if (CheckSameVersionExist(TextBoxVersion.Text, 0, this.RadioButtonListDeviceType.SelectedIndex.ToString()))
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.SAMEVERSIONEXIST", language_value));
                }
                else
                {
                    if (AddItem(TextBoxVersion.Text, this.RadioButtonListDeviceType.SelectedIndex.ToString()))
                    {
                        Response.Redirect("m12.VersionCompatibility.aspx");
                    }
                    else { displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value)); }
                }
            }
            else if (LabelTempForType.Text == "EDIT")
            {
                if (CheckSameVersionExist(TextBoxVersion.Text, 1,this.RadioButtonListDeviceType.SelectedIndex.ToString()))
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.SAMEVERSIONEXIST", language_value));
                }
                else
                {
                    string CStype = this.RadioButtonListDeviceType.SelectedIndex.ToString();
                    // Edit mode finds its row by version_key from the checked grid row, not by the
                    // original version text.
                    string version_key = GetSelectedVersionKey();
                    if (UpdateItem(TextBoxVersion.Text, version_key, CStype))
                    {
                        Response.Redirect("m12.VersionCompatibility.aspx");
                    }
                    else { displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value)); }
                }
            }
        }

        /// <summary>
        /// Moves the grid to the page the external pager chose and reloads it, the same as the
        /// grid's own page event.
        /// </summary>
        private void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {

            this.DataGrid1.CurrentPageIndex = e.PageIndex;
            this.BindGrid();
        }

        protected void DataGrid1_PageIndexChanged1(object source, DataGridPageChangedEventArgs e)
        {
        }

        protected void DataGrid1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
