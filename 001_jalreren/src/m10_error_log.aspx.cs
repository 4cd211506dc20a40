/*
 * Shows and saves fault-log settings: a paged grid of logoption rows (code, item, report, save,
 * category) and the fault log file name and size from serveroamoption. Page_Load first compares
 * the session user level with this form's required level and redirects when access is denied or
 * the session is unusable. Only on first load does it localize the page, bind the grid and fill
 * the file fields. ButtonSave_Click goes through the grid rows and writes each row's radio and
 * drop-down choices back by code and item, then saves the file size, stopping at the first
 * failure. Paging events from the grid or the pager set the new page index and rebind.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Npgsql;
using TaeyoNetLib;

namespace jalreren
{
    /// <summary>
    /// Code-behind for the fault-log settings page; the protected fields are its server controls.
    /// </summary>
    public class m10_FaultMsgLog : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm Form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonRestore;
        protected Button ButtonSave;
        protected DataGrid DataGrid1;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected Label LabelInfo;
        protected ValidationSummary ValidationSummary1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Button ButtonBrowse2;
        protected Button ButtonBrowse1;
        protected Label LabelMBytes;
        protected Label LabelBackupFileName;
        protected Label LabelTitle11;
        protected Label LabelTitle10;
        protected Label LabelTitle9;
        protected Label LabelSubTitle4;
        protected Label LabelSubTitle5;
        protected Label LabelLogFileName;
        protected TextBox TextBoxFileSize;

        globalClass gclass = new globalClass();
        /// <summary>
        /// dclass supplies the required user level for this form in CheckUserClass.
        /// </summary>
        dbClass dclass = new dbClass();
        languageClass lclass = new languageClass();

        private void displayLabelInfo(String msg)
        {
            gclass.Alert(this, msg);
        }


        /// <summary>
        /// Grid columns by index are 0 code, 1 item, 2 category, 3 report and 4 save.
        /// ButtonSave_Click also reads cells 0 and 1 as code and item, so this order must match the
        /// grid markup.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m10.FaultMsgLog.aspx.LabelMainTitle", language_value);
            ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonBrowse1.Text = lclass.displayLanguageXML("common.BROWSE", language_value);
            ButtonBrowse2.Text = lclass.displayLanguageXML("common.BROWSE", language_value);
            LabelSubTitle4.Text = lclass.displayLanguageXML("common.PROPERTY", language_value);
            LabelSubTitle5.Text = lclass.displayLanguageXML("common.VALUE", language_value);
            LabelMBytes.Text = lclass.displayLanguageXML("common.MBYTES", language_value);
            LabelTitle9.Text = lclass.displayLanguageXML("m10.FaultMsgLog.aspx.LabelTitle9", language_value);
            LabelTitle10.Text = lclass.displayLanguageXML("m10.FaultMsgLog.aspx.LabelTitle10", language_value);
            LabelTitle11.Text = lclass.displayLanguageXML("m10.FaultMsgLog.aspx.LabelTitle11", language_value);

            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.CATEGORY", language_value);
            DataGrid1.Columns[0].HeaderText = lclass.displayLanguageXML("header.FAULTCODE", language_value);
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.FAULTITEM", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.REPORTING", language_value);
            DataGrid1.Columns[4].HeaderText = lclass.displayLanguageXML("header.SAVING", language_value);

            RequiredFieldValidator1.ErrorMessage = lclass.displayLanguageXML("error.NEEDTOENTERVALUE", language_value);
            RegularExpressionValidator1.ErrorMessage = lclass.displayLanguageXML("error.LOGFILESIZEERROR", language_value);
        }

        /// <summary>
        /// Counts the rows first to set VirtualItemCount on both the grid and the pager. When the
        /// count is zero it shows an alert and hides the grid. It then fills a DataSet through an
        /// adapter that opens its own connection from the connection string. Any exception shows
        /// the FAILTOGETDBINFORMATION alert.
        /// </summary>
        private void BindGrid() 
        {
            try
            {
                String conStr = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(conStr);

                conn.Open();

                String cmdStr = "SELECT COUNT(*) FROM logoption";
                NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);
                // COUNT returns bigint, so the result is converted by passing its text through
                // int.Parse; a count too large for int would throw and end in the catch.
                int tmp_count = int.Parse(cmd.ExecuteScalar().ToString());

                conn.Close();

                DataGrid1.VirtualItemCount = tmp_count;
                PagingHelper1.VirtualItemCount = tmp_count;

                if (tmp_count == 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }

                String conStr2 = Global.global_DBServerIPAddress;
                // ORDER BY code keeps the row order the same on each bind, so a given page index
                // always shows the same rows.
                String cmdStr2 = "SELECT code, item, report, save, category FROM logoption ORDER BY code";
                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(cmdStr2.ToString(), conStr2);
                DataSet ds = new DataSet();
                adapter.Fill(ds, "logoption");
                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();
            }
            catch (Exception ex)
            {
                String exStr = ex.Message + ", StackTrace : " + ex.StackTrace;

                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
            }
        }

        /// <summary>
        /// Empties both fields before the values from the database are written.
        /// </summary>
        void ClearInformation()
        {
            LabelLogFileName.Text = "";
            TextBoxFileSize.Text = "";
        }

        /// <summary>
        /// Only the first serveroamoption row is read. Returns true when a row exists, and false
        /// when the table is empty or an exception is caught. Page_Load does not use the result.
        /// </summary>
        public Boolean DisplayInformation()
        {
            bool returnValue = false;

            try
            {
                String conStr = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(conStr);

                conn.Open();

                String cmdStr = "SELECT faultlog_filename, faultlog_filesize FROM serveroamoption";
                NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    ClearInformation();

                    while (dr.Read())
                    {
                        String LogFileName = dr.GetString(0);
                        // The size is read as an int and shown as text; UpdateInformationLog
                        // parses it back with int.Parse.
                        String LogFileSize = dr.GetInt32(1).ToString();

                        LabelLogFileName.Text = LogFileName;
                        TextBoxFileSize.Text  = LogFileSize;
                        break;
                    }

                    dr.Close();
                    conn.Close();

                    returnValue = true;
                }
                else
                {
                    dr.Close();
                    conn.Close();

                    return false;
                }
            }
            catch (Exception ex)
            {
                String exStr = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return returnValue;

        }

        /// <summary>
        /// Defaults to 2 until CheckUserClass replaces it with the level that dclass returns for
        /// this form.
        /// </summary>
        int fclass = 2;

        /// <summary>
        /// Returns 1 when the session user level number is at most fclass, 0 when it is higher, and
        /// -1 when the session value is missing or not numeric or the lookup throws. For example,
        /// with fclass 2, level 3 returns 0 and level 2 returns 1 but hides Save, so the page
        /// becomes view-only for that user.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userlevel = int.Parse(Session["userclass"].ToString());

                //m10_FaultMsgLog
                fclass = dclass.GetClassOfThisForm("110");

                if (userlevel <= fclass)
                {
                    switch (userlevel)
                    {
                        case 1:
                            break;
                        case 2:
                            //일반 사용자인경우
                            ButtonSave.Visible = false;
                            break;
                    }

                    return 1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                String exStr = ex.Message + ", StackTrace : " + ex.StackTrace;

                return -1;
            }
        }

        /// <summary>
        /// Set from the session on every Page_Load; DoLanguage and every alert read it.
        /// </summary>
        String language_value;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // The access check runs before the session language is read, so a missing session
            // redirects instead of failing on Session["language"]; Response.Redirect ends the
            // request.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }


            language_value = Session["language"].ToString();

            if (this.Page.IsPostBack == false)
            {
                DoLanguage();

                BindGrid();
                DisplayInformation();
            }
        }

        /// <summary>
        /// Wires the paging events before base.OnInit, so they are attached for every request.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: 이 호출은 ASP.NET Web Form 디자이너에 필요합니다.
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.PagingHelper1.OnPageIndexChanged += new TaeyoNetLib.PagingHelper.PagingEventHandler(this.PagingHelper1_OnPageIndexChanged);

        }

        /// <summary>
        /// Sets the new page and rebinds; the grid pages using the VirtualItemCount set in
        /// BindGrid.
        /// </summary>
        private void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }

        public void RadioButtonList2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Reloading the page through a redirect discards unsaved edits and shows the stored values
        /// again, as on a first load.
        /// </summary>
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            Response.Redirect("m10.FaultMsgLog.aspx");
        }

        /// <summary>
        /// v1 is report, v2 is save and ddl is category; the row is matched on both code and item.
        /// Returns true only if at least one row changed, and false on an exception with no alert,
        /// leaving the caller to report it.
        /// </summary>
        public Boolean UpdateInformation(String v1, String v2, String code_, String item_, String ddl)
        {
            bool returnValue = false;

            try
            {
                String conStr = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(conStr);

                conn.Open();

                String cmdStr = "UPDATE logoption SET report = @report, " +
                                                          "save = @save, " +
                                                          "category = @category WHERE code = @code AND item = @item";
                NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);
                cmd.Parameters.AddWithValue("@report", v1 ?? "");
                cmd.Parameters.AddWithValue("@save", v2 ?? "");
                cmd.Parameters.AddWithValue("@category", ddl ?? "");
                cmd.Parameters.AddWithValue("@code", code_ ?? "");
                cmd.Parameters.AddWithValue("@item", item_ ?? "");
                int tmp_result = cmd.ExecuteNonQuery();

                conn.Close();

                if (tmp_result > 0)
                {
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                String exStr = ex.Message + ", StackTrace : " + ex.StackTrace;

                return false;
            }

            return returnValue;
        }

    
        /// <summary>
        /// The update has no WHERE clause, so every serveroamoption row gets the size. Non-numeric
        /// text makes int.Parse throw, which returns false, and an empty table also returns false.
        /// </summary>
        public Boolean UpdateInformationLog()
        {
            bool returnValue = false;
            try
            {
                String conStr = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(conStr);
                conn.Open();
                String cmdStr = "UPDATE serveroamoption SET faultlog_filesize = @filesize";
                NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);
                cmd.Parameters.AddWithValue("@filesize", int.Parse(TextBoxFileSize.Text));
                int tmp_result = cmd.ExecuteNonQuery();
                conn.Close();
                if (tmp_result > 0)
                {
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                String exStr = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return returnValue;
        }


        /// <summary>
        /// Returns at once when the page validators fail. Only the rows on the current grid page
        /// are saved, and the FindControl names must match the grid's template controls. It stops
        /// at the first failed row, so earlier rows stay updated. The file size is saved only after
        /// all rows succeed, and the success alert is shown only when everything succeeded.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid == false) { return; }

            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                DropDownList category = (DropDownList)DataGrid1.Items[i].FindControl("DropDownListCategory");
                RadioButtonList report = (RadioButtonList)DataGrid1.Items[i].FindControl("RadioButtonList1");
                RadioButtonList save = (RadioButtonList)DataGrid1.Items[i].FindControl("RadioButtonList2");

                string report_ = report.SelectedValue.ToString();
                string save_ = save.SelectedValue.ToString();
                string code_ = DataGrid1.Items[i].Cells[0].Text;
                string item_ = DataGrid1.Items[i].Cells[1].Text;
                string ddl = category.SelectedValue.ToString();

                if (UpdateInformation(report_, save_, code_, item_, ddl) == false)
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                    return;
                }
            }
            if (UpdateInformationLog() == false)
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                return;
            }

            displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
        }

        protected void ButtonBrowse1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the pager the same way as the grid's own page change: set the index, then
        /// rebind.
        /// </summary>
        private void PagingHelper1_OnPageIndexChanged(object sender, PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid();
        }

    }
}
