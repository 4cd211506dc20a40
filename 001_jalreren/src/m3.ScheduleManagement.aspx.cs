/*
 * Lets a user pick a public schedule folder and add or remove the users stored as its managers in
 * schedule_manager. On the first request it checks the session user class, sets localized labels,
 * fills DropDownListType with public folders and binds DataGrid1 to the selected folder's
 * managers. Add opens PanelAdd, where DataGrid2 lists other users, optionally filtered by search
 * text; checked rows are inserted through Add, and checked DataGrid1 rows are removed through Del.
 * The grid handlers read the folder key from DropDownListType.SelectedValue and a user key from
 * the hidden third grid column, then rebind with BindGrid or BindGrid2.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;

using Npgsql;

namespace jalreren
{
    public partial class m3_ScheduleManagement : System.Web.UI.Page
    {
        /// <summary>
        /// Set from Session["language"] by Page_Load on every request, postbacks included, before
        /// any event handler uses it to look up a message.
        /// </summary>
        private string language_value;
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();
        private globalClass gclass = new globalClass();

        /// <summary>
        /// Starts at 3 and is replaced on each CheckUserClass call by the value dclass returns for
        /// form "103"; any session user class up to this value is admitted.
        /// </summary>
        private int fclass = 3;

        /// <summary>
        /// Shows every page message as an alert through gclass.Alert rather than writing it into
        /// LabelInfo.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when the session user class is at most the form's class, 0 when it is higher,
        /// and -1 when anything throws, such as a missing Session["userclass"] or a value that is
        /// not an integer. Example: form class 2 and user class 3 give 2 &gt;= 3 false, so the
        /// result is 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int uid = int.Parse (Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("103");
                if (fclass >= uid)
                {
                    // Every case only breaks, so any user class within range reaches the return of
                    // 1.
                    switch (uid)
                    {
                        case 1: //level 3에서는 이용자가 접근가능
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                    }
                    return 1;//Right Access
                }
                else
                {
                    return 0;//Wrong Access
                }
            }
            catch (Exception ex)
            {
                string str_err = (ex.Message + ", StackTrace : " + ex.StackTrace);
                return -1;//Session Close
            }
        }

        /// <summary>
        /// Fills DropDownListType with the public folders, using the folder label as text and
        /// serial_key as value. The entries are collected in a SortedList, so the list is ordered
        /// by label. Two folders with the same name and owner give the same key, so SortedList.Add
        /// throws and the method returns false. It also returns false when no public folder exists
        /// or on any other error, and the drop-down then keeps the items it already had.
        /// </summary>
        private bool BindDropDownList()
        {
            bool blsUpdateDone = false;

            try
            {
                //Create a SortedList.
                SortedList sList = new SortedList();
                string sSql = "";
                string DB_computerkey = Global.global_DBServerIPAddress;

                NpgsqlConnection sqlConnection1 = new NpgsqlConnection(DB_computerkey);
                sqlConnection1.Open();
                sSql = "SELECT serial_key, folder_name, creator_key FROM schedule_folderlist WHERE public_flag = TRUE";

                NpgsqlCommand sqlCmd1 = new NpgsqlCommand(sSql, sqlConnection1);
                NpgsqlDataReader sqlReader1 = sqlCmd1.ExecuteReader();
                if (sqlReader1.HasRows == true)
                {
                    DropDownListType.Items.Clear();
                    while (sqlReader1.Read())
                    {
                        // A creator_key of "1" is labelled "(Admin)" with no name lookup; any
                        // other creator gets the name that GetUserNameFromKey returns, for example
                        // "Team (kim)".
                        if (sqlReader1.GetValue(2).ToString() == "1")
                            sList.Add(sqlReader1.GetString(1) + " (Admin)", sqlReader1.GetValue(0).ToString());
                        else
                        {
                            string uid = dclass.GetUserNameFromKey(sqlReader1.GetValue(2).ToString());
                            sList.Add(sqlReader1.GetString(1) + " (" + uid + ")", sqlReader1.GetValue(0).ToString());
                        }
                    }
                    // Binding a SortedList enumerates DictionaryEntry items, so the "Key" field is
                    // the displayed label and "Value" is the folder serial key.
                    DropDownListType.DataSource = sList;
                    DropDownListType.DataTextField = "Key";
                    DropDownListType.DataValueField = "Value";
                    DropDownListType.DataBind();
                    sqlReader1.Close();
                    sqlConnection1.Close();
                    blsUpdateDone = true;
                }
                else
                {
                    sqlReader1.Close();
                    sqlConnection1.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                string str_err = (ex.Message + ", StackTrace : " + ex.StackTrace);
                return false;
            }
            return blsUpdateDone;
        }
                
        /// <summary>
        /// Runs two queries for one folder: a COUNT that sets VirtualItemCount on DataGrid1 and
        /// PagingHelper1 so the pager knows the total, then the manager rows ordered by user_id.
        /// With zero managers it alerts and hides DataGrid1 but still binds the empty result. The
        /// rows supply user_id and manager_key, which the grid shows in columns 1 and 2; column 2
        /// is hidden in Page_Load and read back as the user key.
        /// </summary>
        private void BindGrid(string folderkey)
        {
            try
            {
                NpgsqlConnection sqlConnection1 = new NpgsqlConnection(Global.global_DBServerIPAddress);
                sqlConnection1.Open();

                NpgsqlCommand sqlCmd1 = new NpgsqlCommand("SELECT COUNT(*) FROM userinf INNER JOIN schedule_manager ON userinf.user_key = schedule_manager.manager_key WHERE schedule_manager.folder_key = :folderkey ", sqlConnection1);
                sqlCmd1.Parameters.AddWithValue("folderkey", folderkey);
                int iCount = int.Parse(sqlCmd1.ExecuteScalar().ToString());
                sqlConnection1.Close();

                DataGrid1.VirtualItemCount = iCount;
                PagingHelper1.VirtualItemCount = iCount;
                if (iCount == 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }

                string DB_computerkey = Global.global_DBServerIPAddress;

                string sSql = "SELECT userinf.user_id, schedule_manager.manager_key FROM userinf INNER JOIN schedule_manager ON userinf.user_key = schedule_manager.manager_key WHERE schedule_manager.folder_key = :folderkey ORDER BY userinf.user_id";
                NpgsqlDataAdapter sqlAdapter1 = new NpgsqlDataAdapter(sSql, DB_computerkey);
                sqlAdapter1.SelectCommand.Parameters.AddWithValue("folderkey", folderkey);
                DataSet ds = new DataSet();
                sqlAdapter1.Fill(ds, "userinf");
                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();
            }
            catch (Exception ex)
            {
                string str_err = (ex.Message + ", StackTrace : " + ex.StackTrace);
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
            }
        }

        /// <summary>
        /// Deletes the single folder and manager pair. Returns true only when at least one row was
        /// removed, and false when nothing matched or the command threw.
        /// </summary>
        public bool Del(string folderkey, string key_value)
        {
            bool blsUpdateDone = false;
            try
            {
                string DB_computerkey = Global.global_DBServerIPAddress;
                NpgsqlConnection sqlConnection1 = new NpgsqlConnection(DB_computerkey);
                sqlConnection1.Open();
                
                string sSql = "DELETE FROM schedule_manager WHERE folder_key = :folderkey AND manager_key = :keyvalue";

                NpgsqlCommand sqlCmd1 = new NpgsqlCommand(sSql, sqlConnection1);
                sqlCmd1.Parameters.AddWithValue("folderkey", folderkey);
                sqlCmd1.Parameters.AddWithValue("keyvalue", key_value);

                int iresult = sqlCmd1.ExecuteNonQuery();
                sqlConnection1.Close();
                if (iresult > 0) blsUpdateDone = true;
            }
            catch (Exception ex)
            {
                string str_err = (ex.Message + ", StackTrace : " + ex.StackTrace);
                return false;
            }
            return blsUpdateDone;
        }

        /******************
         * Main Start     *
         ******************/
        protected void Page_Load(object sender, EventArgs e)
        {
            // A result of 0 leads to the class error page and -1 to the session-closed page;
            // Response.Redirect ends the request, so the code below runs only for a result of 1.
            if (CheckUserClass() == 0)
                Response.Redirect("FormClassError.aspx");
            if (CheckUserClass() == -1)
                Response.Redirect("FormSessionClosed.aspx");

            // Read on every request, because postback handlers also look up messages with
            // language_value.
            language_value = Session["language"].ToString();
            if (!this.IsPostBack)
            {
                // Pressing Enter in the search box raises the ButtonSearch postback, and "return
                // false" cancels the browser's default submit of the form.
                TextBoxSearch.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) + "; return false;}";

                //display label                
                LabelMainTitle.Text = lclass.displayLanguageXML("m3.ScheduleManagement.aspx.LabelMainTitle", language_value);
                LabelSubTitle1.Text = lclass.displayLanguageXML("m3.ScheduleManagement.aspx.LabelSubTitle1", language_value);
                ButtonAdd.Text = lclass.displayLanguageXML("common.ADD", language_value);
                ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE", language_value);
                ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
                ButtonSharedFolderManager.Text = lclass.displayLanguageXML("common.SHAREDSCHEDULE", language_value);
                ButtonPanelAdd_Add.Text = lclass.displayLanguageXML("common.ADD", language_value);
                ButtonPanelAdd_Clear.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonPanelAdd_Clear", language_value);
                ButtonPanelAdd_Cancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
                ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCHUSERID", language_value);
                ButtonConfirmOK.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonConfirmOK", language_value);
                ButtonConfirmCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
                LabelConfirm.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value);
                
                //datagrid label
                DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
                DataGrid2.Columns[1].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);

                // Hides the key column from view; the delete and exclusion code still reads the
                // key from Cells[2].Text of each row.
                DataGrid1.Columns[2].Visible = false; //user_key  
                DataGrid2.Columns[2].Visible = false; //user_key  

                ConfirmButtonExtenderDelete.ConfirmText = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value);
               
                //BindDropDownList
                if (BindDropDownList() == true)
                {
                    // Right after binding, the selected value is the first item of the sorted
                    // list, so the grid shows that folder's managers.
                    if (DropDownListType.Items.Count > 0)
                    {
                        BindGrid(DropDownListType.SelectedValue.ToString());
                    }
                }
                else
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NOPUBLICSCHEDULEDATAEXIST", language_value));
                    DataGrid1.VirtualItemCount = 0;
                    PagingHelper1.VirtualItemCount = 0;
                }
            }
        }
        
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        
        private void InitializeComponent()
        {
            this.PagingHelper1.OnPageIndexChanged += new TaeyoNetLib.PagingHelper.PagingEventHandler(this.PagingHelper1_OnPageIndexChanged);
            this.DataGrid2.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid2_PageIndexChanged);
            this.PagingHelper2.OnPageIndexChanged += new TaeyoNetLib.PagingHelper.PagingEventHandler(this.PagingHelper2_OnPageIndexChanged);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);

        }
        
        /// <summary>
        /// Changing the folder closes the add panel, restores the manager view and buttons, and
        /// returns to the first page before rebinding, so an old page index is not applied to
        /// another folder.
        /// </summary>
        protected void DropDownListType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGrid2.Visible = true;
            PanelAdd.Visible = false;
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;
            ButtonAdd.Enabled = true;
            ButtonDelete.Enabled = true;
            
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            
            BindGrid(DropDownListType.SelectedValue.ToString());
        }
        /// <summary>
        /// Redirecting to the same page discards view state, so the page runs its first-request
        /// path again and shows the first folder.
        /// </summary>
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            Response.Redirect("m3.ScheduleManagement.aspx");
        }
        /// <summary>
        /// Deletes every checked row on the current DataGrid1 page, using the key in column 2. A
        /// failed delete shows an alert, but the loop goes on with the remaining rows. Afterwards
        /// the grid goes back to the first page and is rebound.
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            string foldekey = DropDownListType.SelectedValue.ToString();
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox CBox = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");   
                if (CBox.Checked == true)
                {
                    string key_value = DataGrid1.Items[i].Cells[2].Text;
                    if (Del(foldekey, key_value) == false)
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value));
                    }
                }
            }
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid(DropDownListType.SelectedValue.ToString());
        }
        protected void ButtonConfirmCancel_Click(object sender, EventArgs e)
        {
            PanelConfirm.Visible = false;
        }
        /// <summary>
        /// Hides PanelConfirm, then runs the same deletion loop and rebind as ButtonDelete_Click.
        /// </summary>
        protected void ButtonConfirmOK_Click(object sender, EventArgs e)
        {
            PanelConfirm.Visible = false;
            string foldekey = DropDownListType.SelectedValue.ToString();
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox CBox = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
                if (CBox.Checked == true)
                {
                    string key_value = DataGrid1.Items[i].Cells[2].Text;
                    if (Del(foldekey, key_value) == false)
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value));
                    }
                }
            }
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid(DropDownListType.SelectedValue.ToString());
        }

        /// <summary>
        /// Must add the parameters BindGrid2 wrote into its SQL, apart from folderkey: "search" only when the
        /// text is not empty, plus key0 to keyN-1 for the N rows in DataGrid1. The search text is
        /// upper-cased and wrapped in %, so "kim" becomes "%KIM%" to match Upper(user_id) LIKE.
        /// </summary>
        private void AddSearchParameters(NpgsqlCommand sqlCmd, string searchstring)
        {
            if (searchstring != "")
                sqlCmd.Parameters.AddWithValue("search", "%" + searchstring.ToUpper() + "%");
            // The key parameters come from DataGrid1.Items at the moment of the call, so their
            // number matches the :keyN placeholders BindGrid2 built in the same call.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
                sqlCmd.Parameters.AddWithValue("key" + i, DataGrid1.Items[i].Cells[2].Text);
        }

        /// <summary>
        /// Lists users who may be added as managers of the folder. Users whose id is
        /// 'administrator' or empty are left out, and so is each key shown in DataGrid1 and every
        /// manager already in schedule_manager for the folder. Example: search "kim" with two rows
        /// in DataGrid1 gives "... LIKE :search AND userinf.user_key &lt;&gt; :key0 AND
        /// userinf.user_key &lt;&gt; :key1 AND userinf.user_key NOT IN (...) ORDER BY
        /// userinf.user_id". The count query has the same filters and sets PagingHelper2's total.
        /// Errors show a single alert.
        /// </summary>
        private void BindGrid2(string folderkey, string searchstring)
        {
            try
            {
                string DB_computerkey = Global.global_DBServerIPAddress;
                string sSql = "";
                string sSql_Cnt = "";

                // An empty search string leaves out both the LIKE clause and the :search
                // parameter, so every remaining user is listed.
                if (searchstring != "")
                {
                    sSql = "SELECT userinf.user_id, userinf.user_key FROM userinf WHERE userinf.user_id <> 'administrator' AND userinf.user_id <> '' AND Upper(userinf.user_id) LIKE :search ";
                    sSql_Cnt = "SELECT COUNT(*) FROM userinf WHERE userinf.user_id <> 'administrator' AND userinf.user_id <> '' AND Upper(userinf.user_id) LIKE :search ";
                }
                else
                {
                    sSql = "SELECT userinf.user_id, userinf.user_key FROM userinf WHERE userinf.user_id <> 'administrator' AND userinf.user_id <> '' ";
                    sSql_Cnt = "SELECT COUNT(*) FROM userinf WHERE userinf.user_id <> 'administrator' AND userinf.user_id <> '' ";
                }
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    sSql = sSql + "AND userinf.user_key <> :key" + i + " ";
                    sSql_Cnt = sSql_Cnt + "AND userinf.user_key <> :key" + i + " ";
                }
                // Also excludes every manager of the folder, including those on other grid pages.
                sSql = sSql + "AND userinf.user_key NOT IN (SELECT manager_key FROM schedule_manager WHERE folder_key = :folderkey) ";
                sSql_Cnt = sSql_Cnt + "AND userinf.user_key NOT IN (SELECT manager_key FROM schedule_manager WHERE folder_key = :folderkey) ";
                // Only the row query is ordered; the count query needs no ORDER BY.
                sSql = sSql + "ORDER BY userinf.user_id";

                /********* Get total records ***********/
                NpgsqlConnection sqlConnection2 = new NpgsqlConnection(Global.global_DBServerIPAddress);
                sqlConnection2.Open();

                NpgsqlCommand sqlCmd2 = new NpgsqlCommand(sSql_Cnt, sqlConnection2);
                AddSearchParameters(sqlCmd2, searchstring);
                sqlCmd2.Parameters.AddWithValue("folderkey", folderkey);
                int TotalCount = int.Parse(sqlCmd2.ExecuteScalar().ToString());
                sqlConnection2.Close();
                PagingHelper2.VirtualItemCount = TotalCount;

                NpgsqlDataAdapter sqlAdapter1 = new NpgsqlDataAdapter(sSql, DB_computerkey);
                AddSearchParameters(sqlAdapter1.SelectCommand, searchstring);
                sqlAdapter1.SelectCommand.Parameters.AddWithValue("folderkey", folderkey);
                DataSet ds = new DataSet();
                sqlAdapter1.Fill(ds, "userinf");
                DataGrid2.DataSource = ds;
                DataGrid2.DataBind();
            }
            catch (Exception ex)
            {
                string str_err = (ex.Message + ", StackTrace : " + ex.StackTrace);
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
            }
        }

        /// <summary>
        /// Needs at least one folder. It then hides DataGrid1 and its pager, shows PanelAdd with
        /// DataGrid2 bound to the current search text, and disables Add and Delete. Cancel or a
        /// successful add turns them back on.
        /// </summary>
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            LabelInfo.Text = "";
            if (DropDownListType.Items.Count < 1)
            {
                displayLabelInfo(lclass.displayLanguageXML("error.NOPUBLICSCHEDULEDATAEXIST", language_value));
            }
            else
            {
                PanelAdd.Visible = true;
                DataGrid1.Visible = false;
                DataGrid2.Visible = true;
                BindGrid2(DropDownListType.SelectedValue.ToString(), TextBoxSearch.Text);
                PagingHelper1.Visible = false;
                ButtonAdd.Enabled = false;
                ButtonDelete.Enabled = false;
            }
        }
        /// <summary>
        /// Brings the manager view back without rebinding either grid, so DataGrid1 keeps the rows
        /// it showed before the panel opened.
        /// </summary>
        protected void ButtonPanelAdd_Cancel_Click(object sender, EventArgs e)
        {
            DataGrid2.Visible = true;
            PanelAdd.Visible = false;
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;
            ButtonAdd.Enabled = true;
            ButtonDelete.Enabled = true;
        }

        /// <summary>
        /// Rebinds DataGrid2 with the current search text, so the filter stays in force across
        /// pages.
        /// </summary>
        private void DataGrid2_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            DataGrid2.CurrentPageIndex = e.NewPageIndex;
            BindGrid2(DropDownListType.SelectedValue.ToString(), TextBoxSearch.Text);
        }
        private void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid(DropDownListType.SelectedValue.ToString());
        }
        /// <summary>
        /// Returns true when schedule_manager already holds this folder and manager pair. Add calls
        /// it before its try block, so an error here is not turned into a false result and reaches
        /// the handler that called Add.
        /// </summary>
        private bool CheckSameKeyExist(string folderkey, string keyvalue)
        {
            string DB_computerkey = Global.global_DBServerIPAddress;
            
            NpgsqlConnection sqlConnection1 = new NpgsqlConnection(DB_computerkey);
            sqlConnection1.Open();

            string sSql = "SELECT * FROM schedule_manager WHERE manager_key = :keyvalue AND folder_key = :folderkey";
            
            NpgsqlCommand sqlCmd1 = new NpgsqlCommand(sSql, sqlConnection1);
            sqlCmd1.Parameters.AddWithValue("keyvalue", keyvalue);
            sqlCmd1.Parameters.AddWithValue("folderkey", folderkey);
            NpgsqlDataReader sqlReader1 = sqlCmd1.ExecuteReader();
            
            if (sqlReader1.HasRows == true)
            {
                sqlConnection1.Close();
                return true;//존재하므로 추가할수 없음
            }
            else
            {
                sqlConnection1.Close();
                return false;
            }
        }

        /// <summary>
        /// Alerts SameKeyvalueExist and returns false when the pair already exists. Otherwise it
        /// inserts the pair and returns true only when a row was written. user_id is not part of
        /// the INSERT.
        /// </summary>
        public bool Add(string folderkey, string user_id, string keyvalue)
        {
            bool blsUpdateDone = false;
          
            if (CheckSameKeyExist(folderkey, keyvalue) == true)
            {
                displayLabelInfo(lclass.displayLanguageXML("m3.ScheduleManagement.aspx.SameKeyvalueExist", language_value));
                return false;
            }
            try
            {
                string DB_computerkey = Global.global_DBServerIPAddress;
                NpgsqlConnection sqlConnection1 = new NpgsqlConnection(DB_computerkey);
                sqlConnection1.Open();
                
                string sSql = "INSERT INTO schedule_manager(folder_key, manager_key) VALUES ( ";
                sSql = sSql + ":folderkey , :keyvalue);";

                NpgsqlCommand sqlCmd1 = new NpgsqlCommand(sSql, sqlConnection1);
                sqlCmd1.Parameters.AddWithValue("folderkey", folderkey);
                sqlCmd1.Parameters.AddWithValue("keyvalue", keyvalue);
                int iresult = sqlCmd1.ExecuteNonQuery();
                sqlConnection1.Close();
                if (iresult > 0) blsUpdateDone = true;
            }
            catch (Exception ex)
            {
                string str_err = (ex.Message + ", StackTrace : " + ex.StackTrace);
                return false;
            }
            return blsUpdateDone;
        }
        /// <summary>
        /// Adds each checked DataGrid2 row as a manager, reading the login id from column 1 and the
        /// key from column 2. Each success shows an alert. The first failure alerts and returns,
        /// leaving the panel open, and rows inserted before it stay inserted. When all rows
        /// succeed, the panel closes, DataGrid1 is rebound from the first page and Add and Delete
        /// are enabled again.
        /// </summary>
        protected void ButtonPanelAdd_Add_Click(object sender, EventArgs e)
        {
            string foldekey = DropDownListType.SelectedValue.ToString();
            for (int i = 0; i < DataGrid2.Items.Count; i++)
            {
                CheckBox CBox = (CheckBox)DataGrid2.Items[i].FindControl("cmoInfo2");
                if (CBox.Checked == true)
                {
                    string login_id = DataGrid2.Items[i].Cells[1].Text;
                    string key_value = DataGrid2.Items[i].Cells[2].Text;
                    if (Add(foldekey, login_id, key_value) == true)
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
                    }
                    else
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                        return;//추가시 문제생기면 break
                    }
                }
            }
            PanelAdd.Visible = false;
            DataGrid1.Visible = true;

            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid(DropDownListType.SelectedValue.ToString());
   
            PagingHelper1.Visible = true;

            ButtonAdd.Enabled = true;
            ButtonDelete.Enabled = true;
        }
        /// <summary>
        /// Resets DataGrid2 and its pager to the first page before rebinding, so a smaller result
        /// is not asked for a page past its end.
        /// </summary>
        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            DataGrid2.CurrentPageIndex = 0;
            PagingHelper2.CurrentPageIndex = 0;

            BindGrid2(DropDownListType.SelectedValue.ToString(), TextBoxSearch.Text);
        }
        /// <summary>
        /// Pager events set the grid's page index first and then rebind; the data query itself has
        /// no page limit.
        /// </summary>
        private void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid(DropDownListType.SelectedValue.ToString());
        }
        private void PagingHelper2_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid2.CurrentPageIndex = e.PageIndex;
            BindGrid2(DropDownListType.SelectedValue.ToString(), TextBoxSearch.Text);
        }
        /// <summary>
        /// Only empties the text box; the candidate list changes on the next search or page change.
        /// </summary>
        protected void ButtonPanelAdd_Clear_Click(object sender, EventArgs e)
        {
            TextBoxSearch.Text = "";
        }

        protected void ButtonSharedFolderManager_Click(object sender, EventArgs e)
        {
            Response.Redirect("s6.SharedSchedule.aspx");
        }


    }
}
