/*
 * Edits one row of multiweblink_list, chosen by the list_key query-string value, and shows that
 * row's entries from multiweblink_parameter in a grid. Page_Load first checks the session user
 * class against the class of form "122", then reads list_key and type. Type 0 loads the row and
 * its parameter grid for editing. Type 1 shows an empty form for adding and hides the grid
 * buttons. Save updates or inserts and returns to m24.MultiWebLink.aspx. Adding and editing a
 * parameter go to m24_2.MultiWebLink.aspx, and deleting one reloads this page with the same
 * list_key. Each database method opens its own Npgsql connection from
 * Global.global_DBServerIPAddress.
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
    public partial class m24_1_MultiWebLink : System.Web.UI.Page
    {
        /// <summary>
        /// Raw query-string text, set again on every request including postbacks; the database
        /// methods turn it into a number with int.Parse, so a missing or non-numeric value throws
        /// there.
        /// </summary>
        private string Requested_param_key = "";
        private string Requested_type = "";
        private globalClass gclass = new globalClass();
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();

        string language_value;
        /// <summary>
        /// Starting value only; CheckUserClass replaces it with the class that dclass reports for
        /// form "122".
        /// </summary>
        int fclass = 5;

        private int CheckUserClass()
        {
            try
            {
                // Returns 1 when the session's user class number is less than or equal to the
                // form's class, 0 when it is greater, and -1 on any exception, such as a missing
                // "userclass" session entry. Example: user class 2 with form class 3 gives 1; user
                // class 4 with form class 3 gives 0.
                int int_user_class = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("122");

                if (int_user_class <= fclass)
                {
                    switch (int_user_class)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                    }
                    return 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                String temp11 = ex.Message.ToString() + ", StackTrace : " + ex.StackTrace.ToString();
                return -1;
            }
        }

        private void displayLabelInfo(string msg)
        {
            // Every user-facing error or notice on this page goes through this one call to
            // gclass.Alert with the current page.
            gclass.Alert(this, msg);
        }

        private void DoLanguage()
        {
            // Fills every caption from lclass.displayLanguageXML using language_value, so
            // Page_Load must set language_value before calling this. Some keys are shared with
            // other pages (m22, m2).
            LabelMainTitle.Text = lclass.displayLanguageXML("m24_1.MultiWebLink.aspx.LabelMainTitle", language_value);
            ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
            ButtonAdd.Text = lclass.displayLanguageXML("common.ADD", language_value);
            ButtonEdit.Text = lclass.displayLanguageXML("common.EDIT", language_value);
            ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE", language_value);

            LabelName.Text = lclass.displayLanguageXML("m22.WebLink.aspx.Subject", language_value);
            LabelURL.Text = lclass.displayLanguageXML("m22.WebLink.aspx.URL", language_value);
            Label_URL_Image.Text = lclass.displayLanguageXML("m24_1.MultiWebLink.aspx.Label_URL_Image", language_value);
            CheckBox_URL_Image.Text = lclass.displayLanguageXML("m24_1.MultiWebLink.aspx.CheckBox_URL_Image", language_value);

            // Assumes the grid has at least four columns; indexes 1 and 3 receive the parameter
            // name and type headers.
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.PARAMNAME", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.PARAMTYPE", language_value);

            ConfirmButtonExtenderDelete.ConfirmText = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value);

        }

        private void ClearInformation()
        {
            // Resets the four edit fields so that values left from a previous fill do not survive
            // a new read.
            TextBoxName.Text = "";
            TextBoxURL.Text = "";
            TextBox_URL_Image.Text = "";
            CheckBox_URL_Image.Checked = false;
        }

        // Method to display Information
        public bool DisplayInformation()
        {
            // SELECT * is read by position (1 title, 2 URL, 3 image flag, 4 image URL), so this
            // depends on the table's column order. If several rows matched, the last one read
            // would remain in the fields. Returns true when a row was found. It returns false when
            // no row matched, or when any step throws, for example GetString on a NULL column; in
            // that case the fields may be partly filled.
            bool displayResult = false;

            try
            {
                string strConnection = Global.global_DBServerIPAddress;
                NpgsqlConnection myConnection = new NpgsqlConnection(strConnection);
                myConnection.Open();
                String strsql = "SELECT * FROM multiweblink_list WHERE list_key=@list_key";
                NpgsqlCommand myCommand = new NpgsqlCommand(strsql, myConnection);
                myCommand.Parameters.AddWithValue("@list_key", int.Parse(Requested_param_key));
                NpgsqlDataReader myReader = myCommand.ExecuteReader();
                // With no matching row the fields are left as they were and false is returned.
                if (myReader.HasRows)
                {
                    ClearInformation();
                    while (myReader.Read())
                    {
                        TextBoxName.Text = myReader.GetString(1);
                        TextBoxURL.Text = myReader.GetString(2);
                        TextBox_URL_Image.Text = myReader.GetString(4);
                        CheckBox_URL_Image.Checked = myReader.GetBoolean(3);
                    }
                    myReader.Close();
                    myConnection.Close();
                    displayResult = true;
                }
                else
                {
                    myReader.Close();
                    myConnection.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                String temp11 = ex.Message.ToString() + ", StackTrace : " + ex.StackTrace.ToString();
                return false;
            }

            return displayResult;
        }

        private void ChangeDropDownListLanguage_(DropDownList ddl, Label lbl)
        {
            // Maps the selected value 1 to 9 onto a localized label text, for example 7 gives the
            // "header.EMAIL" text. Any other number leaves the label unchanged, and a non-numeric
            // value throws.
            switch (int.Parse(ddl.SelectedValue))
            {
                case 1:
                    lbl.Text = lclass.displayLanguageXML("m22.WebLink.aspx.Label1", language_value);
                    break;
                case 2:
                    lbl.Text = lclass.displayLanguageXML("header.LOGINID", language_value);
                    break;
                case 3:
                    lbl.Text = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
                    break;
                case 4:
                    lbl.Text = lclass.displayLanguageXML("header.NICKNAME", language_value);
                    break;
                case 5:
                    lbl.Text = lclass.displayLanguageXML("header.DESKTOPPHONE", language_value);
                    break;
                case 6:
                    lbl.Text = lclass.displayLanguageXML("header.CELLPHONE", language_value);
                    break;
                case 7:
                    lbl.Text = lclass.displayLanguageXML("header.EMAIL", language_value);
                    break;
                case 8:
                    lbl.Text = lclass.displayLanguageXML("header.OFFICENAME", language_value);
                    break;
                case 9:
                    lbl.Text = lclass.displayLanguageXML("header.DEPARTMENT", language_value);
                    break;
            }
        }

        // DataGrid Binding
        private void BindGrid()
        {
            try
            {
                String strConnection = Global.global_DBServerIPAddress;
                // Rows are ordered by param_key, so the grid shows parameters in the order they
                // were keyed, filtered to the current list_key.
                string strSQL = "SELECT param_name,param_value FROM multiweblink_parameter WHERE list_key=@list_key ORDER BY param_key;";
                NpgsqlDataAdapter myCommand = new NpgsqlDataAdapter(strSQL, strConnection);
                myCommand.SelectCommand.Parameters.AddWithValue("@list_key", int.Parse(Requested_param_key));
                DataSet myDataSet = new DataSet();
                myCommand.Fill(myDataSet, "multiweblink_parameter");

                DataGrid1.DataSource = myDataSet;
                DataGrid1.DataBind();

                // This runs after DataBind because the template controls inside each item exist
                // only once the grid has been bound.
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    DropDownList ddl = (DropDownList)DataGrid1.Items[i].FindControl("DropDownList1");
                    // On any change in the browser, the list's selectedIndex is set back to the
                    // index it had when bound. This keeps the dropdown at its stored value.
                    ddl.Attributes.Add("onChange", "javascript:this.selectedIndex='" + ddl.SelectedIndex.ToString() + "';");

                    Label lbl11 = (Label)DataGrid1.Items[i].FindControl("LabelCategory");
                    ChangeDropDownListLanguage_(ddl, lbl11);
                }
            }
            catch (Exception ex)
            {
                String temp11 = ex.Message.ToString() + ", StackTrace : " + ex.StackTrace.ToString();
                // Any failure in the query or binding leaves the grid as it was and only shows a
                // "fail to get DB information" alert.
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));

            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect ends the request, so a user below the form's class or with a
            // broken session never reaches the code below.
            int userClassResult = CheckUserClass();
            if (userClassResult == 0) Response.Redirect("FormClassError.aspx");
            if (userClassResult == -1) Response.Redirect("FormSessionClosed.aspx");

            // Read on every request, because the click handlers rely on these values during
            // postbacks.
            Requested_param_key = Request.QueryString["list_key"];
            Requested_type = Request.QueryString["type"];

            String Label_MainTitle = "";

            // A missing "language" session entry throws here, after the class check has already
            // passed.
            language_value = Session["language"].ToString();

            if (!Page.IsPostBack)
            {
                // Captions and data are set only on the first request; on postbacks the controls
                // keep what view state restored.
                DoLanguage();

                // Non-numeric type throws. A value other than 0 or 1 leaves Label_MainTitle empty,
                // so the title ends with " ()".
                switch (int.Parse(Requested_type))
                {
                    case 0: // Edit page
                        Label_MainTitle = lclass.displayLanguageXML("common.EDIT", language_value);

                        DisplayInformation();
                        BindGrid();
                        break;

                    case 1: // Add page
                        Label_MainTitle = lclass.displayLanguageXML("common.ADD", language_value);

                        ButtonAdd.Visible = false;
                        ButtonEdit.Visible = false;
                        ButtonDelete.Visible = false;

                        break;
                }

                // Overwrites the title set by DoLanguage with a mode suffix, for example the main
                // title followed by " (Add)" when type is 1.
                LabelMainTitle.Text = lclass.displayLanguageXML("m24_1.MultiWebLink.aspx.LabelMainTitle", language_value) + " (" + Label_MainTitle + ")";
            }
        }

        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            // Redirecting to the same page with the same query string makes a fresh non-postback
            // request, so unsaved edits are dropped and the row is reloaded.
            Response.Redirect("m24_1.MultiWebLink.aspx" + "?list_key=" + Requested_param_key + "&type=" + Requested_type);
        }

        private bool AddItem()
        {

            // Inserts a new list row from the trimmed form values without a list_key, and returns
            // true only when at least one row is reported inserted.
            bool result = false;

            try
            {
                string strConnection = Global.global_DBServerIPAddress;
                NpgsqlConnection myConnection = new NpgsqlConnection(strConnection);
                myConnection.Open();

                string strSQL = "INSERT INTO multiweblink_list(list_title, list_url, list_url_image_type, list_url_image_url) VALUES " +
                    "(@list_title, @list_url, @list_url_image_type, @list_url_image_url);";

                NpgsqlCommand myCommand = new NpgsqlCommand(strSQL, myConnection);
                myCommand.Parameters.AddWithValue("@list_title", TextBoxName.Text);
                myCommand.Parameters.AddWithValue("@list_url", TextBoxURL.Text);
                myCommand.Parameters.AddWithValue("@list_url_image_type", CheckBox_URL_Image.Checked);
                myCommand.Parameters.AddWithValue("@list_url_image_url", TextBox_URL_Image.Text);

                int resultNumber = myCommand.ExecuteNonQuery();
                myConnection.Close();

                if (resultNumber > 0)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                String temp11 = ex.Message.ToString() + ", StackTrace : " + ex.StackTrace.ToString();
                // On an exception this shows FAILTOADD itself, and ButtonSave_Click then shows
                // FAILTOADD again for the false result.
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value));
                return false;
            }

            return result;
        }

        // Method to Update All Information
        private bool UpdateAllInformation()
        {
            // Rewrites all four columns of the row with the current list_key. It returns false
            // when no row has that key (zero rows affected) or when anything throws.
            bool modifyResult = false;
            try
            {
                string strConnection = Global.global_DBServerIPAddress;
                NpgsqlConnection myConnection = new NpgsqlConnection(strConnection);
                myConnection.Open();
                string strsql = "UPDATE multiweblink_list SET list_url_image_type=@list_url_image_type, list_url_image_url=@list_url_image_url, list_title = " +
                    "@list_title, list_url = @list_url WHERE list_key=@list_key;";
                NpgsqlCommand myCommand = new NpgsqlCommand(strsql, myConnection);
                myCommand.Parameters.AddWithValue("@list_url_image_type", CheckBox_URL_Image.Checked);
                myCommand.Parameters.AddWithValue("@list_url_image_url", TextBox_URL_Image.Text);
                myCommand.Parameters.AddWithValue("@list_title", TextBoxName.Text);
                myCommand.Parameters.AddWithValue("@list_url", TextBoxURL.Text);
                myCommand.Parameters.AddWithValue("@list_key", int.Parse(Requested_param_key));
                int updateResultNumber = myCommand.ExecuteNonQuery();
                myConnection.Close();

                if (updateResultNumber > 0)
                {
                    modifyResult = true;
                }
            }
            catch (Exception ex)
            {
                String temp11 = ex.Message.ToString() + ", StackTrace : " + ex.StackTrace.ToString();
                return false;
            }

            return modifyResult;
        }

        // Save button click Event
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // The required-field validators for name and URL must pass before anything is trimmed
            // or saved.
            if (!this.Page.IsValid) return;

            // The trimmed values are written back into the text boxes, so the page shows exactly
            // what is stored.
            TextBoxName.Text = TextBoxName.Text.Trim();
            TextBoxURL.Text = TextBoxURL.Text.Trim();
            TextBox_URL_Image.Text = TextBox_URL_Image.Text.Trim();

            // An image-type link requires a non-empty image URL after trimming; for example, a URL
            // that is only spaces is refused here.
            if (CheckBox_URL_Image.Checked == true)
            {
                if (TextBox_URL_Image.Text == "")
                {
                    displayLabelInfo(lclass.displayLanguageXML("m24_1.MultiWebLink.aspx.URLIMAGENEED", language_value));
                    return;
                }
            }

            // A plain string compare: only the exact text "0" updates, and any other value,
            // including a missing type, inserts a new row.
            if (Requested_type == "0")
            {
                if (UpdateAllInformation() == true)
                {
                    Response.Redirect("m24.MultiWebLink.aspx");
                }
                else
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                }
            }
            else
            {
                // Insert info
                if (AddItem() == true)
                {
                    Response.Redirect("m24.MultiWebLink.aspx");
                }
                else
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value));
                }
            }
        }

        // Method to Delete Individual Item
        public bool DeleteParam(string param_name)
        {
            // Matches on both param_name and list_key, so every parameter with that name under the
            // current list is removed. Returns true when at least one row was deleted.
            bool result = false;

            try
            {
                string strConnection = Global.global_DBServerIPAddress;
                NpgsqlConnection myConnection = new NpgsqlConnection(strConnection);

                myConnection.Open();
                string strsql = "DELETE FROM multiweblink_parameter WHERE param_name = @param_name AND list_key = @list_key;";
                NpgsqlCommand myCommand = new NpgsqlCommand(strsql, myConnection);
                myCommand.Parameters.AddWithValue("@param_name", param_name);
                myCommand.Parameters.AddWithValue("@list_key", int.Parse(Requested_param_key));
                int resultNumber = myCommand.ExecuteNonQuery();
                myConnection.Close();

                if (resultNumber > 0)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                String temp11 = ex.Message.ToString() + ", StackTrace : " + ex.StackTrace.ToString();
                return false;
            }

            return result;
        }

        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            // Deletes the parameter of each checked row, using the text of cell 1 as its name. A
            // failed delete shows an alert but the loop goes on, and the page is then always
            // reloaded in edit mode (type=0).
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox RetCheckBox = ((CheckBox)DataGrid1.Items[i].FindControl("cmoInfo"));

                if (RetCheckBox.Checked == true)
                {
                    String param_name = DataGrid1.Items[i].Cells[1].Text;

                    if (DeleteParam(param_name) == true)
                    {
                    }
                    else
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value));
                    }
                }
            }

            Response.Redirect("m24_1.MultiWebLink.aspx" + "?list_key=" + Requested_param_key + "&type=0");
        }

        // Pointer next page
        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            // Only the first checked row is used. Its cell 1 text is passed unchanged as
            // param_name to the parameter page in edit mode.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox RetCheckBox = ((CheckBox)DataGrid1.Items[i].FindControl("cmoInfo"));

                if (RetCheckBox.Checked == true)
                {
                    String param_name = DataGrid1.Items[i].Cells[1].Text;
                    Response.Redirect("m24_2.MultiWebLink.aspx" + "?param_name=" + param_name + "&type=0" + "&list_key=" + Requested_param_key);
                    return;
                }
            }
        }

        // Parameter count getter.
        private int checkParameterCount()
        {
            // Counts the parameter rows stored for the current list_key. There is no try block
            // here, so a database or parse error propagates to ButtonAdd_Click.
            NpgsqlConnection myConnection = new NpgsqlConnection(Global.global_DBServerIPAddress);
            myConnection.Open();
            NpgsqlCommand myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM multiweblink_parameter WHERE list_key=@list_key", myConnection);
            myCommand.Parameters.AddWithValue("@list_key", int.Parse(Requested_param_key));
            int count = int.Parse(myCommand.ExecuteScalar().ToString());
            myConnection.Close();

            return count;
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            // At most ten parameters per list: with 10 already stored the add is refused; with 9
            // the user goes on to the add page.
            if (checkParameterCount() >= 10)
            {
                displayLabelInfo(lclass.displayLanguageXML("m22.WebLink.aspx.Error1", language_value));
                return;
            }

            // An empty param_name with type=1 opens the parameter page for adding under this
            // list_key.
            Response.Redirect("m24_2.MultiWebLink.aspx" + "?param_name=" + "" + "&type=1" + "&list_key=" + Requested_param_key);
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Leaves without saving and returns to the list page.
            Response.Redirect("m24.MultiWebLink.aspx");
        }
    }
}
