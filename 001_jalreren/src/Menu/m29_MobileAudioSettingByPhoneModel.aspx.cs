/*
 * Lists the rows of the mobile_audio_by_model table in a paged, sortable grid, with a text filter,
 * links to an edit or add page, and deletion of checked rows or of the whole table. Page_Load
 * checks the session's user class on every request. On the first load it sets the captions and
 * binds the unfiltered list through BindGrid_Search, which every search, paging and sort handler
 * also calls. State that must survive postbacks lives in controls: LabelTempForSort keeps the last
 * sort key and LabelTempForType tells ButtonConfirmOK_Click which delete to run. Deletions end in
 * a redirect to m29.MobileAudioSettingByPhoneModel.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Npgsql;

namespace jalreren.Menu
{
    public class m29_MobileAudioSettingByPhoneModel : System.Web.UI.Page
    {
        /// <summary>
        /// Set from Session["language"] in Page_Load before any caption or bind call. DoLanguage,
        /// BindGrid_Search and the event handlers, which run after Page_Load, all read it, so they
        /// rely on that order.
        /// </summary>
        private string language_value;

        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Button ButtonRefresh;
        protected System.Web.UI.WebControls.RadioButton RadioButtonAllModels;
        protected System.Web.UI.WebControls.RadioButton RadioButtonSelectModel;
        protected System.Web.UI.WebControls.TextBox TextBoxUser;
        protected System.Web.UI.WebControls.Button ButtonSearch;
        protected System.Web.UI.WebControls.Button ButtonQuery;
        protected System.Web.UI.WebControls.Button ButtonAdd;
        protected System.Web.UI.WebControls.Button ButtonDelete;
        protected System.Web.UI.WebControls.Button ButtonDeleteAll;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.CheckBox CheckBoxAll;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected System.Web.UI.WebControls.Label LabelTempForSort;
        protected System.Web.UI.WebControls.BulletedList BulletedList1;
        protected System.Web.UI.WebControls.Label LabelTempForType;
        protected System.Web.UI.WebControls.Panel PanelResult;
        protected System.Web.UI.WebControls.TextBox TextBoxResult;
        protected System.Web.UI.WebControls.Button ButtonResult;
        protected System.Web.UI.WebControls.Panel PanelConfirm;
        protected System.Web.UI.WebControls.Label LabelConfirm;
        protected System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Button ButtonConfirmOK;

        /// <summary>
        /// Only a default; CheckUserClass overwrites it on every call with the level returned for
        /// form "322".
        /// </summary>
        private int fclass = 1;
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();
        private globalClass gclass = new globalClass();
        private int iPage = 0;
        private string command = "";

        public m29_MobileAudioSettingByPhoneModel()
        {
        }

        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when the form's level is at least the user's level, so lower userclass numbers
        /// pass more forms. It returns 0 when the form's level is lower, and -1 when the session
        /// value is missing or not an integer, because ToString or int.Parse then throws. Example:
        /// userclass 2 with form level 3 gives 1; userclass 4 with the same form gives 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("322");
                if (fclass >= userclass)
                {
                    return 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Runs only on the first request; the captions then persist through view state on
        /// postbacks. Column 0 is not relabelled. Columns 1 and 2 hold the model name and
        /// description, the same cells that DataGrid_ItemCommand and the delete loop read.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m29.MobileAudioSettingByModel.aspx.LabelMainTitle", language_value);
            RadioButtonAllModels.Text = lclass.displayLanguageXML("header.ALLMODELS", language_value);
            RadioButtonSelectModel.Text = lclass.displayLanguageXML("header.SEARCHMODEL", language_value);
            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            ButtonAdd.Text = lclass.displayLanguageXML("common.ADD", language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE", language_value);
            ButtonDeleteAll.Text = lclass.displayLanguageXML("common.DELETEALL", language_value);
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.MODELNAME", language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.MODELDESCRIPTION", language_value);
            CheckBoxAll.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.SelectAllThisPage", language_value);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            command = Request.QueryString["command"];

            // A result of 0 sends the user to the class error page and -1 (no usable session) to
            // the session-closed page; only 1 goes on to render.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                language_value = Session["language"].ToString();

                // Attached on every request, so the browser asks before either delete button posts
                // back. Returning false from confirm cancels the postback, and this dialog is the
                // only confirmation both delete paths get.
                ButtonDelete.Attributes.Add("OnClick", "return confirm('" + lclass.displayLanguageXML("m29.MobileAudioSettingByPhoneModel.aspx.LabelConfirmDelete", language_value) + "');");
                ButtonDeleteAll.Attributes.Add("OnClick", "return confirm('" + lclass.displayLanguageXML("m29.MobileAudioSettingByPhoneModel.aspx.LabelConfirmDeleteAll", language_value) + "');");

                if (!this.Page.IsPostBack)
                {
                    DoLanguage();
                    BindGrid_Search("", "");
                }

                // Pressing Enter in the filter box fires ButtonSearch's postback, and "return
                // false" stops the browser's own form submission.
                TextBoxUser.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) + "; return false;}";
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            DataGrid1.ItemCommand += new DataGridCommandEventHandler(DataGrid_ItemCommand);
        }

        /// <summary>
        /// Paging and sorting commands return early because DataGrid1_PageIndexChanged and
        /// DataGrid1_SortCommand handle them. The command source is then cast to Button, so any
        /// other command must come from a Button. An Edit click sends the row's rendered name and
        /// description, from cells 1 and 2, in the query string of the edit page.
        /// </summary>
        private void DataGrid_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            string commandName = e.CommandName;

            if (commandName == "Page") return;
            if (commandName == "Sort") return;

            if (((Button)e.CommandSource).CommandName == "Edit")
            {
                string modelName = e.Item.Cells[1].Text;
                string modelDescription = e.Item.Cells[2].Text;
                Response.Redirect("m29_1.MobileAudioSettingByPhoneModel.aspx?model_name=" + modelName + "&model_description=" + modelDescription);
            }
        }

        /// <summary>
        /// Maps the sort key to one of three fixed ORDER BY clauses, so only those strings reach
        /// the SQL text. "model_description" sorts by description; an empty key, "model_name" or
        /// any other value sorts by name. The filter is upper-cased and wrapped in %, so "ab"
        /// becomes "%AB%" and matches "xAbc" in either column.
        /// </summary>
        private void BindGrid_Search(string sortExpression, string searchstring)
        {
            LabelInfo.Text = "";

            if (sortExpression == "")
            {
                sortExpression = "ORDER BY model_name";
            }
            else if (sortExpression == "model_name")
            {
                sortExpression = "ORDER BY model_name ";
            }
            else if (sortExpression == "model_description")
            {
                sortExpression = "ORDER BY model_description";
            }
            else
            {
                sortExpression = "ORDER BY model_name ";
            }

            try
            {
                NpgsqlConnection conn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                conn.Open();

                NpgsqlCommand cmd;
                if (searchstring.Length > 0)
                {
                    cmd = new NpgsqlCommand("SELECT COUNT(*) FROM mobile_audio_by_model WHERE (Upper(model_name) like :search OR Upper(model_description) like :search)", conn);
                    cmd.Parameters.AddWithValue("search", "%" + searchstring.ToUpper() + "%");
                }
                else
                {
                    cmd = new NpgsqlCommand("SELECT COUNT(*) FROM mobile_audio_by_model ", conn);
                }

                int count = int.Parse(cmd.ExecuteScalar().ToString());
                conn.Close();

                // The grid and the PagingHelper get the same total so their page counts agree.
                DataGrid1.VirtualItemCount = count;
                PagingHelper1.VirtualItemCount = count;

                // An empty result raises a client alert and hides the grid and the select-all box;
                // a later non-empty bind shows them again.
                if (count == 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                    CheckBoxAll.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                    CheckBoxAll.Visible = true;
                }

                // When the grid's page index is past the pager's, a filtered list takes the
                // pager's index and an unfiltered list goes back to the first page. Example: grid
                // at 5 and pager at 2 gives 2 with a filter and 0 without.
                if (DataGrid1.CurrentPageIndex > PagingHelper1.CurrentPageIndex)
                {
                    if (searchstring.Length != 0)
                    {
                        DataGrid1.CurrentPageIndex = PagingHelper1.CurrentPageIndex;
                    }
                    else
                    {
                        DataGrid1.CurrentPageIndex = 0;
                    }
                }

                string connString = Global.global_DBServerIPAddress;
                NpgsqlCommand selectCmd;
                if (searchstring.Length > 0)
                {
                    // The connection is left closed here; the data adapter opens it for Fill and
                    // closes it again afterwards.
                    selectCmd = new NpgsqlCommand("SELECT model_name, model_description FROM mobile_audio_by_model WHERE (Upper(model_name) like :search OR Upper(model_description) like :search) " + sortExpression, new NpgsqlConnection(connString));
                    selectCmd.Parameters.AddWithValue("search", "%" + searchstring.ToUpper() + "%");
                }
                else
                {
                    selectCmd = new NpgsqlCommand("SELECT model_name, model_description FROM mobile_audio_by_model " + sortExpression, new NpgsqlConnection(connString));
                }

                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(selectCmd);
                DataSet ds = new DataSet();
                adapter.Fill(ds);

                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();

                // The Edit buttons are found by ID and captioned after DataBind, because binding
                // recreates the rows and their controls.
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    Button buttonEdit = (Button)DataGrid1.Items[i].FindControl("ButtonEdit");
                    buttonEdit.Text = lclass.displayLanguageXML("common.EDIT", language_value);
                }
            }
            catch (Exception ex)
            {
                // Failures in either query are caught and not shown, so the page renders with the
                // grid in whatever state it had reached.
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
            }
        }

        /// <summary>
        /// Only enables the filter box and its button; the grid is not rebound until a search runs.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;
        }

        /// <summary>
        /// The filter is cleared before rebinding so the grid lists every model again.
        /// </summary>
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            TextBoxUser.Text = "";
            TextBoxUser.Enabled = false;
            ButtonSearch.Enabled = false;
            BindGrid_Search("", TextBoxUser.Text);
        }

        /// <summary>
        /// Rebinds in the default name order rather than the key kept in LabelTempForSort, which
        /// PagingHelper1_OnPageIndexChanged uses.
        /// </summary>
        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid_Search("", TextBoxUser.Text);
        }

        /// <summary>
        /// Reuses the sort key stored by DataGrid1_SortCommand and the current filter text, so
        /// paging keeps both.
        /// </summary>
        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid_Search(LabelTempForSort.Text, TextBoxUser.Text);
        }

        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("r1_6.LoginUserLog.aspx");
        }

        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            BindGrid_Search("", TextBoxUser.Text);
        }

        /// <summary>
        /// Both page indexes are reset first, so a new filter starts on page one and the index
        /// check in BindGrid_Search has nothing to correct.
        /// </summary>
        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search("", TextBoxUser.Text);
        }

        /// <summary>
        /// Behaves like a search: back to page one of the current filter, in the default sort.
        /// </summary>
        protected void ButtonRefresh_Click1(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search("", TextBoxUser.Text);
        }

        protected void DataGrid1_ItemCreated(object sender, DataGridItemEventArgs e)
        {
        }

        protected void DataGrid1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void DataGrid1_SelectedIndexChanged1(object sender, EventArgs e)
        {
        }

        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            iPage = 0;
            BindGrid_Search(e.SortExpression.ToString(), TextBoxUser.Text);
            // Stored after binding so that later paging through PagingHelper1 keeps this sort.
            LabelTempForSort.Text = e.SortExpression.ToString();
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("m29_1.MobileAudioSettingByPhoneModel.aspx?&command=NewAdd");
        }

        /// <summary>
        /// Acts only when at least one row is checked. The first checked row found calls
        /// ButtonConfirmOK_Click once, and that method then deletes every checked row. With nothing
        /// checked, the postback changes nothing.
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox chk = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
                if (chk.Checked)
                {
                    PanelResult.Visible = false;
                    LabelTempForType.Text = "DELETE";
                    ButtonConfirmOK_Click(sender, e);
                    return;
                }
            }
        }

        /// <summary>
        /// Deletes the rows whose model_name equals the key through a bound parameter, sending null
        /// as an empty string. The count from ExecuteNonQuery is at least zero, so true means the
        /// statement ran, even if no row matched. False means it threw.
        /// </summary>
        public bool DeleteItem(string result_key)
        {
            bool result = false;
            string connString = Global.global_DBServerIPAddress;
            try
            {
                NpgsqlConnection conn = new NpgsqlConnection(connString);
                conn.Open();
                string sql = "DELETE FROM mobile_audio_by_model WHERE model_name = :model_name";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("model_name", result_key ?? "");
                int rows = cmd.ExecuteNonQuery();
                conn.Close();
                if (rows >= 0)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
            return result;
        }

        /// <summary>
        /// Removes every row of the table; the return value follows the same rule as DeleteItem.
        /// </summary>
        public bool DeleteItemAll()
        {
            bool result = false;
            string connString = Global.global_DBServerIPAddress;
            try
            {
                NpgsqlConnection conn = new NpgsqlConnection(connString);
                conn.Open();
                string sql = "DELETE FROM mobile_audio_by_model";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
                int rows = cmd.ExecuteNonQuery();
                conn.Close();
                if (rows >= 0)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
            return result;
        }

        /// <summary>
        /// Hides the confirm panel and the grid while deleting, and LabelTempForType chooses the
        /// branch. "DELETE" removes each checked row by its cell 1 text, and the redirect follows
        /// whatever each delete returned. "DELETEALL" clears the table; on failure it alerts and
        /// returns without redirecting. Response.Redirect ends the request, so a successful
        /// DELETEALL never reaches the last line.
        /// </summary>
        protected void ButtonConfirmOK_Click(object sender, EventArgs e)
        {
            PanelConfirm.Visible = false;
            PanelResult.Visible = true;
            DataGrid1.Visible = false;
            TextBoxResult.Text = "";

            if (LabelTempForType.Text == "DELETE")
            {
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    CheckBox chk = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
                    if (chk.Checked)
                    {
                        string modelName = DataGrid1.Items[i].Cells[1].Text;
                        DeleteItem(modelName);
                    }
                }
            }
            else if (LabelTempForType.Text == "DELETEALL")
            {
                TextBoxResult.Visible = false;
                CheckBoxAll.Visible = false;
                if (DeleteItemAll())
                {
                    Response.Redirect("m29.MobileAudioSettingByPhoneModel.aspx");
                }
                else
                {
                    gclass.Alert(this, lclass.displayLanguageXML("common.FAILTODELETE", language_value));
                    return;
                }
            }

            Response.Redirect("m29.MobileAudioSettingByPhoneModel.aspx");
        }

        /// <summary>
        /// The panel and label set here are hidden again by ButtonConfirmOK_Click in the same
        /// request. The browser confirm attached in Page_Load is what actually asks the user.
        /// </summary>
        protected void ButtonDeleteAll_Click(object sender, EventArgs e)
        {
            LabelConfirm.Text = lclass.displayLanguageXML("m29.MobileAudioSettingByPhoneModel.aspx.LabelConfirmDeleteAll", language_value);
            PanelConfirm.Visible = true;
            LabelTempForType.Text = "DELETEALL";
            ButtonConfirmOK_Click(sender, e);
        }

        /// <summary>
        /// Copies the select-all state to the row checkbox of every item currently in
        /// DataGrid1.Items.
        /// </summary>
        protected void CheckBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox chk = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
                chk.Checked = CheckBoxAll.Checked;
            }
        }

        protected void TextBoxResult_TextChanged(object sender, EventArgs e)
        {
        }

        protected void ButtonResult_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only hides the panel; LabelTempForType keeps its last value.
        /// </summary>
        protected void ButtonConfirmCancel_Click(object sender, EventArgs e)
        {
            PanelConfirm.Visible = false;
        }

        /// <summary>
        /// The redirect starts a fresh request, so the filter, sort and page index held in controls
        /// are not carried over.
        /// </summary>
        protected void ButtonReload_Click(object sender, EventArgs e)
        {
            Response.Redirect("m29.MobileAudioSettingByPhoneModel.aspx");
        }
    }
}
