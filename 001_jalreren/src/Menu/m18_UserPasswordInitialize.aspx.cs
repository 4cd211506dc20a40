/*
 * Lets a user whose class permits it find accounts by first name or login ID and reset a chosen
 * account's password to its own login ID, encrypted when the PasswordEncryption setting is "1".
 * Page_Load first compares the session's user class with the class stored for form "118",
 * redirecting on refusal or a missing session, then reads the session language that every label
 * lookup uses. BindGrid runs a count query and a select with the same filter, so the pager total
 * and the bound rows agree. Every search, page change and reset calls it again with
 * TextBoxSearch's text. A row's initialize button asks for browser confirmation, then
 * DataGrid_ItemCommand writes the new password and rebinds.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TaeyoNetLib;
using Npgsql;
using AjaxControlToolkit;
using System.Collections;

using System.Data;
using System.Data.SqlClient;

using System.Configuration;

namespace jalreren.Menu
{
    public class m18_UserPasswordInitialize : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.DropDownList DropDownListSearch;
        protected System.Web.UI.WebControls.TextBox TextBoxSearch;
        protected System.Web.UI.WebControls.Button ButtonSearch;
        protected System.Web.UI.WebControls.Button ButtonRestore;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected System.Web.UI.WebControls.Literal LiteralUserName;
        protected System.Web.UI.WebControls.TextBox TextBoxSearch_;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Panel PanelConfirm;
        protected System.Web.UI.WebControls.Label LabelConfirm;
        protected System.Web.UI.WebControls.Panel Panel4;
        protected System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected System.Web.UI.WebControls.Button ButtonInitial;
        protected System.Web.UI.WebControls.Button ButtonEncrypt;

        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        /// <summary>
        /// cclass is used only to encrypt the reset password when encryption is enabled.
        /// </summary>
        cryptographicClass cclass = new cryptographicClass();

        /// <summary>
        /// Holds the class required for this form; every CheckUserClass call reloads it, so the
        /// initial 1 is replaced before it is compared.
        /// </summary>
        private int fclass = 1;
        /// <summary>
        /// Set from Session["language"] in Page_Load and passed to every displayLanguageXML lookup,
        /// so it must be set before DoLanguage, BindGrid or the row handlers run.
        /// </summary>
        string language_value;


        /// <summary>
        /// displayLabelInfo : message를 alert로 출력해주는 method.
        /// </summary>
        /// <param name="msg"> 출력하고자하는 message</param>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// CheckUserClass : account의 class 확인하고 session timeout 확인하는 method
        /// </summary>
        /// <returns>현재 account의 class를 return</returns>
        private int CheckUserClass()
        {
            try
            {
                // A missing or non-numeric Session["userclass"] throws here and becomes
                // USER_CLASS_ERROR, which Page_Load treats as a closed session.
                int Mother_number = int.Parse(Session["userclass"].ToString());

                fclass = dclass.GetClassOfThisForm("118");

                // A user class number greater than the form's class is refused: with a form class
                // of 2, class 3 is refused while classes 1 and 2 pass.
                if (fclass < Mother_number)
                    return (int)GlobalVar.USER_CLASS_N;
                else
                {
                    // Every permitted class, USER_CLASS_SL included, ends in USER_CLASS_Y.
                    switch (Mother_number)
                    {
                        case (int)GlobalVar.USER_CLASS_SL:
                            return (int)GlobalVar.USER_CLASS_Y;
                    }
                    return (int)GlobalVar.USER_CLASS_Y;
                }

            }
            catch (Exception ex)
            {
                string error = ex.Message + ", StackTrace : " + ex.StackTrace;
                return (int)GlobalVar.USER_CLASS_ERROR;
            }
        }

        /// <summary>
        /// DoLanguage : XML language 변경하는 method
        /// </summary>
        private void DoLanguage()
        {
            // Labels are looked up by key in the language XML; the confirm button reuses a key
            // from m2.SharedPhonebook.
            LabelMainTitle.Text = lclass.displayLanguageXML("m18.UserPasswordInitialize.aspx.LabelMainTitle", language_value);
            ButtonConfirmOK.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonConfirmOK", language_value);
            ButtonConfirmCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
            ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            LabelConfirm.Text = lclass.displayLanguageXML("m18.UserPasswordInitialize.aspx.LabelConfirm", language_value);
            // Header indexes 1 to 3 must match the column order in the markup; columns 0 and 4 get
            // no header because Page_Load hides them.
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("m18.UserPasswordInitialize.aspx.PasswordInitialize", language_value);

            // The item order fixes the meaning of DropDownListSearch.SelectedIndex in BindGrid:
            // index 0 searches first names, index 1 login IDs.
            ArrayList arraylist = new ArrayList();
            arraylist.Add(lclass.displayLanguageXML("header.FIRSTNAME", language_value));
            arraylist.Add(lclass.displayLanguageXML("header.LOGINID", language_value));

            DropDownListSearch.DataSource = arraylist;
            DropDownListSearch.DataBind();

            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
        }

        /// <summary>
        /// BindGrid : searchstring으로 원하는 조건을 찾은 레코드를 datagrid에 bind 시키는 method
        /// </summary>
        /// <param name="searchstring">찾고자하는 검색의 텍스트</param>
        private void BindGrid(string searchstring)
        {
            string	serverIP;
            string	sqlstring;
            int dataCount;

            try
            {
                serverIP = Global.global_DBServerIPAddress;

                // An empty search lists every account except the 'administrator' login and rows
                // with an empty user_id, ordered by first name.
                if (searchstring == "")
                {
                    sqlstring = "SELECT userinf.user_id, userinf.first_name, userinf.user_key FROM userinf WHERE userinf.user_id <> '' AND userinf.user_id <> 'administrator' ORDER BY userinf.first_name";

                    Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(Global.global_DBServerIPAddress);
                    conn.Open();
                    // The count uses the same WHERE clause as sqlstring, so VirtualItemCount
                    // matches the rows bound below.
                    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("SELECT COUNT(*) FROM userinf WHERE userinf.user_id <> '' AND userinf.user_id <> 'administrator' ", conn);
                    dataCount = int.Parse(command.ExecuteScalar().ToString());
                    conn.Close();

                }
                else
                {
                    // SelectedIndex follows the list built in DoLanguage; any other index falls
                    // back to the first-name search.
                    switch (DropDownListSearch.SelectedIndex)
                    {
                        case 0:
                            sqlstring = "SELECT userinf.user_id, userinf.first_name, userinf.user_key FROM userinf WHERE userinf.user_id <> '' AND Upper(userinf.first_name) LIKE @search AND userinf.user_id <> 'administrator' ORDER BY userinf.first_name";
                            Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(Global.global_DBServerIPAddress);
                            conn.Open();
                            Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("SELECT COUNT(*) FROM userinf WHERE userinf.user_id <> '' AND Upper(userinf.first_name) LIKE @search AND userinf.user_id <> 'administrator' ", conn);
                            // The text is upper-cased and wrapped in % so Upper(column) LIKE
                            // matches case-insensitively anywhere in the value: "kim" becomes
                            // "%KIM%" and matches "Kimberly" as well as "Park Kim".
                            command.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");
                            dataCount = int.Parse(command.ExecuteScalar().ToString());
                            conn.Close();
                            break;
                        case 1:
                            sqlstring = "SELECT userinf.user_id, userinf.first_name, userinf.user_key FROM userinf WHERE userinf.user_id <> '' AND Upper(userinf.user_id) LIKE @search AND userinf.user_id <> 'administrator' ORDER BY userinf.first_name";
                            Npgsql.NpgsqlConnection conn2 = new Npgsql.NpgsqlConnection(Global.global_DBServerIPAddress);
                            conn2.Open();
                            Npgsql.NpgsqlCommand command2 = new Npgsql.NpgsqlCommand("SELECT COUNT(*) FROM userinf WHERE userinf.user_id <> '' AND Upper(userinf.user_id) LIKE @search AND userinf.user_id <> 'administrator' ", conn2);
                            command2.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");
                            dataCount = int.Parse(command2.ExecuteScalar().ToString());
                            conn2.Close();
                            break;
                        default:
                            sqlstring = "SELECT userinf.user_id, userinf.first_name, userinf.user_key FROM userinf WHERE userinf.user_id <> '' AND Upper(userinf.first_name) LIKE @search AND userinf.user_id <> 'administrator' ORDER BY userinf.first_name";
                            Npgsql.NpgsqlConnection conn3 = new Npgsql.NpgsqlConnection(Global.global_DBServerIPAddress);
                            conn3.Open();
                            Npgsql.NpgsqlCommand command3 = new Npgsql.NpgsqlCommand("SELECT COUNT(*) FROM userinf WHERE userinf.user_id <> '' AND Upper(userinf.first_name) LIKE @search AND userinf.user_id <> 'administrator' ", conn3);
                            command3.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");
                            dataCount = int.Parse(command3.ExecuteScalar().ToString());
                            conn3.Close();
                            break;
                    }
                }

                // The grid and PagingHelper1 receive the same total so both work from one page
                // count.
                DataGrid1.VirtualItemCount = dataCount;
                PagingHelper1.VirtualItemCount = dataCount;
                // Zero rows alerts and hides the grid, yet the select below still runs and binds
                // an empty set.
                if (dataCount == 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }



                // The adapter opens its own connection from the connection string; @search is
                // added only for a non-empty search, the only case in which sqlstring contains it.
                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(sqlstring, serverIP);
                if (searchstring != "")
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");
                }
                DataSet dataset = new DataSet();
                // Rows go into a "userinf" table of a new DataSet, and binding the DataSet uses
                // that first table.
                adapter.Fill(dataset, "userinf");

                DataGrid1.DataSource = dataset;
                DataGrid1.DataBind();
                // Button captions are set after DataBind because the row buttons exist only once
                // the items are created.
                DoLanguageToButton();
            }
            catch (Exception ex)
            {
                // A failure in the count, the select or the binding shows one generic database
                // message.
                string error = ex.Message + ", StackTrace : " + ex.StackTrace;
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
            }
        }

      

        /// <summary>
        /// Sets the caption of the ButtonUserInitial template button in each bound row; the cast
        /// assumes every item contains that control.
        /// </summary>
        private void DoLanguageToButton()
        {

            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                Button b = (Button)DataGrid1.Items[i].FindControl("ButtonUserInitial");
                b.Text = lclass.displayLanguageXML("common.INITIALIZE", language_value);
            }
            
        }

        /// <summary>
        /// Page_Load : 권한을 확인하고 datagrid를 bind 하거나 redirect 하는 method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (ConfigurationManager.AppSettings["PasswordEncryption"] == "1")
            {
                ButtonEncrypt.Visible = false;
            }
            else
            {
                ButtonEncrypt.Visible = false;
            }

            // Response.Redirect ends the current response, so a refused or expired user never
            // reaches the language and grid code below.
            if (CheckUserClass() == (int)GlobalVar.USER_CLASS_N)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == (int)GlobalVar.USER_CLASS_ERROR)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }

            // Session["language"] must exist; without it ToString throws and the page fails.
            language_value = Session["language"].ToString();

            if (!this.Page.IsPostBack)
            {		  // if 1st access,
                DoLanguage();
                // Columns 0 and 4 are hidden from view; DataGrid_ItemCommand still reads column
                // 4's cell as the account passed to UpdatePassword.
                DataGrid1.Columns[0].Visible = false;
                DataGrid1.Columns[4].Visible = false;
                // TextBoxSearch is empty on first load, so the unfiltered query runs.
                BindGrid(TextBoxSearch.Text);   // Default SQL statement
            }

            // Enter in the search box posts back as ButtonSearch and returns false so the browser
            // does not also submit the form its default way.
            TextBoxSearch.Attributes["onkeypress"] =
        " if( event.keyCode == 13 ){" +
        this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) +
        "; return false;}";

        }

        #region Web Form Designer generated code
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
            this.DataGrid1.ItemCommand += new DataGridCommandEventHandler(this.DataGrid_ItemCommand);
            this.DataGrid1.PageIndexChanged += new DataGridPageChangedEventHandler(this.DataGrid_PageIndexChanged);
            this.PagingHelper1.OnPageIndexChanged += new PagingHelper.PagingEventHandler(this.PagingHelper1_OnPageIndexChanged);
        }

        #endregion

        /// <summary>
        /// DataGrid_ItemCommand : datagrid에서 선택한 사용자의 password를 초기화하는 method
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void DataGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            string cmd = e.CommandName;
            // Pager clicks also raise ItemCommand with "Page"; the page-changed handlers deal with
            // them.
            if (cmd == "Page") return;


            // Only the row's PasswordInitial button resets a password; the cast expects
            // CommandSource to be a Button.
            if (((Button)e.CommandSource).CommandName == "PasswordInitial")
            {
               
                // Label1, Label2 and LiteralUserName keep this row's login ID, column 4 value and
                // name; ButtonConfirmOK_Click reads Label1 and Label2 later.
                Label1.Text = e.Item.Cells[1].Text;    // user_id
                Label2.Text = e.Item.Cells[4].Text;
                LiteralUserName.Text = e.Item.Cells[2].Text;
                
               
                // The reset password is the account's own login ID: with the setting at "1" it
                // goes through EncryptPassword with the integer PasswordEncryptionKey, otherwise
                // the plain ID is stored.
                string pwd;
                if (ConfigurationManager.AppSettings["PasswordEncryption"] == "1")
                {
                    // A missing or non-numeric PasswordEncryptionKey makes int.Parse throw, and
                    // this handler does not catch it.
                    pwd = cclass.EncryptPassword(Label1.Text, int.Parse(ConfigurationManager.AppSettings["PasswordEncryptionKey"]));
                }
                else
                {
                    pwd = Label1.Text;
                }

                // UpdatePassword returns whether the write succeeded; the alert names the account
                // in either case.
                if (dclass.UpdatePassword(pwd, Label2.Text))
                {
                    displayLabelInfo(LiteralUserName.Text + " " + lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
               
                }
                else
                {
                    displayLabelInfo(LiteralUserName.Text + " " + lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                }
                

                // Rebinding with the current search text keeps the same filter and shows the list
                // after the update.
                BindGrid(TextBoxSearch.Text);
               
            }
            
        }

        /// <summary>
        /// DataGrid_PageIndexChanged : datagrid에서 page가 변경되면 datagrid를 bind시키는 method
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void DataGrid_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // Only the grid's page index changes here; PagingHelper1 keeps its own.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid(TextBoxSearch.Text);
        }
      protected void ButtonConfirmCancel_Click(object sender, System.EventArgs e)
        {
            // Only hides the panel; no data changes.
            PanelConfirm.Visible = false;
        }

        protected void ButtonConfirmOK_Click(object sender, System.EventArgs e)
        {
            // Repeats the reset from DataGrid_ItemCommand for whatever Label1 and Label2 hold from
            // an earlier row command, and unlike that path it does not rebind the grid.
            PanelConfirm.Visible = false;

            string pwd;
            if (ConfigurationManager.AppSettings["PasswordEncryption"] == "1")
            {
                pwd = cclass.EncryptPassword(Label1.Text, int.Parse(ConfigurationManager.AppSettings["PasswordEncryptionKey"]));
            }
            else
            {
                pwd = Label1.Text;
            }

            if (dclass.UpdatePassword(pwd, Label2.Text))
            {
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
            }

        }

        /// <summary>
        /// ButtonSearch_Click : datagrid에서 원하는 조건을 찾아주는 method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonSearch_Click(object sender, System.EventArgs e)
        {
            // Both indexes return to 0 because the new filter may have fewer pages than the one
            // being viewed.
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            BindGrid(TextBoxSearch.Text);
        }

        /// <summary>
        /// PagingHelper1_OnPageIndexChanged : paging하는 method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PagingHelper1_OnPageIndexChanged(object sender, PagingEventArgs e)
        {
            // The pager's index drives the grid's, and the search text is reapplied so paging
            // stays within the current filter.
            DataGrid1.CurrentPageIndex = e.PageIndex;

            BindGrid(TextBoxSearch.Text);
        }


        protected void ButtonEncrypt_Click(object sender, System.EventArgs e)
        {
        }

        protected void ButtonInitial_Click(object sender, System.EventArgs e)
        {
        }
        protected void DataGrid_ItemCreated(Object sender, DataGridItemEventArgs e)
        {
            // ItemCreated also runs for header, footer and pager items, which lack the button,
            // hence the null check.
            Button okButton = (Button)e.Item.FindControl("ButtonUserInitial");
            if (okButton != null)
            {
                // confirm() returns false on Cancel, and returning that from onClick stops the
                // postback, so DataGrid_ItemCommand runs only after the user agrees.
                okButton.Attributes.Add("onClick", "return confirm('" + lclass.displayLanguageXML("m18.UserPasswordInitialize.aspx.LabelConfirm", language_value) + "')");
            }
        }

        protected void ButtonRestore_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("m18.UserPasswordInitialize.aspx");
        }
    }
}
