/*
 * Serves an edit-or-add form for one row of the weblink_parameter table, which pairs a parameter
 * name with a numeric type chosen from a drop-down list. The type query value picks the mode: 0
 * loads the row named by the param_name query value and later updates it, and 1 starts blank and
 * later inserts. Page_Load fills the localized text only on the first request. It also keeps the
 * loaded row's sequence number in ViewState so the OK postback can still address that row.
 * ButtonOK_Click trims the name, calls UpdateItem or AddItem, and returns to m22.WebLink.aspx when
 * the call reports success.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaeyoNetLib;
using Npgsql;

namespace jalreren.Menu
{
    public class m22_1_WebLink : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonOK;
        protected Button ButtonCancel;
        protected Label LabelParamName;
        protected TextBox TextBoxParamName;
        protected RequiredFieldValidator RequiredFieldValidatorBoxParamName;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Label LabelParamType;
        protected DropDownList DropDownListParamType;

        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();

        /// <summary>
        /// Sends every user-facing message to gclass.Alert, passing this page along with the text.
        /// </summary>
        private void displayLabelInfo(String msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// ASP.NET creates a new page instance for each request, so these fields start at their
        /// initial values and Page_Load refills them.
        /// </summary>
        String Requested_param_name = "";
        String Requested_type = "";
        int Requested_sequence_no = 0;
        String language_value;

        /// <summary>
        /// Runs on every request, including postbacks, so the query values are read again each
        /// time; ButtonOK_Click relies on Requested_type being set on postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Requested_param_name = Request.QueryString["param_name"];
            Requested_type       = Request.QueryString["type"];

            String tmp = "";

            // Session["language"] must be set, because calling ToString on a missing session entry
            // throws NullReferenceException.
            language_value = Session["language"].ToString();

            // Only a postback restores the sequence number that displayinformation saved; without
            // it, Requested_sequence_no would stay 0 and UpdateItem would target sequence_no 0.
            if (this.Page.IsPostBack && ViewState["Requested_sequence_no"] != null)
                Requested_sequence_no = (int)ViewState["Requested_sequence_no"];

            if (this.Page.IsPostBack == false)
            {
                DoLanguage();

                // int.Parse throws unless the type query value is an integer string; any value
                // other than 0 or 1 leaves tmp empty, so the title ends in " ()".
                switch (int.Parse(Requested_type))
                {
                    case 0:
                        tmp = lclass.displayLanguageXML("common.EDIT", language_value);
                        displayinformation(Requested_param_name);
                        break;
                    case 1:
                        tmp = lclass.displayLanguageXML("common.ADD", language_value);
                        break;
                }

                // Replaces the title that DoLanguage set, appending the mode word in brackets,
                // such as the base title followed by " (" plus the EDIT text plus ")".
                LabelMainTitle.Text = lclass.displayLanguageXML("m22_1.WebLink.aspx.LabelMainTitle", language_value) + " (" + tmp + ")";
            }
        }

        /// <summary>
        /// Writes localized text into the drop-down by position, so the markup must already supply
        /// at least nine items; if index 8 is missing, ArgumentOutOfRangeException is thrown.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m22_1.WebLink.aspx.LabelMainTitle", language_value);
            ButtonOK.Text = lclass.displayLanguageXML("common.OK", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.EXIT", language_value);
            LabelParamName.Text = lclass.displayLanguageXML("header.PARAMNAME", language_value);
            LabelParamType.Text = lclass.displayLanguageXML("header.PARAMTYPE", language_value);
            DropDownListParamType.Items[0].Text = lclass.displayLanguageXML("m22.WebLink.aspx.Label1", language_value);
            DropDownListParamType.Items[1].Text = lclass.displayLanguageXML("header.LOGINID", language_value);
            DropDownListParamType.Items[2].Text = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            DropDownListParamType.Items[3].Text = lclass.displayLanguageXML("header.NICKNAME", language_value);
            DropDownListParamType.Items[4].Text = lclass.displayLanguageXML("header.DESKTOPPHONE", language_value);
            DropDownListParamType.Items[5].Text = lclass.displayLanguageXML("header.CELLPHONE", language_value);
            DropDownListParamType.Items[6].Text = lclass.displayLanguageXML("header.EMAIL", language_value);
            DropDownListParamType.Items[7].Text = lclass.displayLanguageXML("header.OFFICENAME", language_value);
            DropDownListParamType.Items[8].Text = lclass.displayLanguageXML("header.DEPARTMENT", language_value);
            (RegularExpressionValidator1 as RegularExpressionValidator).ErrorMessage = lclass.displayLanguageXML("error.PNFORMATERROR", language_value);
        }

        /// <summary>
        /// Copies the first row whose param_name matches into the form, reading column 0 as the
        /// sequence number, column 1 as the name and column 2 as the type. If no row matches, the
        /// form stays blank. Any exception is caught, so the page still renders.
        /// </summary>
        private void displayinformation(String param_name)
        {
            try
            {
                String conStr = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(conStr);

                conn.Open();

                String cmdStr = "SELECT * FROM weblink_parameter WHERE param_name=@param_name;";
                NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);
                cmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    // Only the first matching row is used, because the loop closes the reader and
                    // the connection and then breaks.
                    while (dr.Read())
                    {
                        Requested_sequence_no        = dr.GetInt32(0);
                        ViewState["Requested_sequence_no"] = Requested_sequence_no;

                        TextBoxParamName.Text        = dr.GetString(1);
                        // Stored types start at 1 while drop-down indexes start at 0, so a stored
                        // value of 3 selects index 2; this mirrors the +1 in ButtonOK_Click.
                        DropDownListParamType.SelectedIndex = dr.GetInt32(2)-1;

                        dr.Close();
                        conn.Close();
                        break;
                    }
                }
                else
                {
                    dr.Close();
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                String exStr = ex.Message + ", StackTrace : " + ex.StackTrace;
            }
        }

        /// <summary>
        /// Runs after Page_Load on the postback, so Requested_type and Requested_sequence_no are
        /// already in place.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            // Trimming comes before the duplicate checks, so "abc " and "abc" count as the same
            // name, and the trimmed text is what gets stored.
            TextBoxParamName.Text = TextBoxParamName.Text.Trim();

            if (Requested_type == "0")
            {
                // On a false result there is no redirect and the user's input stays on the page.
                if (UpdateItem(Requested_sequence_no, TextBoxParamName.Text, DropDownListParamType.SelectedIndex + 1))
                    Response.Redirect("m22.WebLink.aspx");
            }
            else
            {
                if (AddItem(TextBoxParamName.Text, DropDownListParamType.SelectedIndex + 1))
                    Response.Redirect("m22.WebLink.aspx");
            }
        }

        /// <summary>
        /// Uses one connection for three steps: reject a name that already exists, compute the next
        /// sequence number, then insert. Returns true only when the insert reports at least one
        /// affected row.
        /// </summary>
        private Boolean AddItem(String param_name, int param_type)
        {
            bool isSucess = false;

            int tmp_sequence = 0;
    
            try
            {
                String conStr = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(conStr);

                conn.Open();

                String cmdStr = "SELECT * FROM weblink_parameter WHERE param_name=@param_name;";
                NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);
                cmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // A single existing row with the same name is enough to stop the add with the
                // duplicate-name alert.
                if (dr.HasRows)
                {
                    dr.Close();
                    conn.Close();

                    displayLabelInfo(lclass.displayLanguageXML("common.FAILDUPPARAMNAME", language_value));

                    return false;
                }
                else
                {
                    dr.Close();
                }

                // COALESCE turns the MAX of an empty table into 0, so the query returns one row
                // even when the table holds none.
                cmdStr = "SELECT COALESCE(MAX(sequence_no), 0)::integer FROM weblink_parameter;";
                cmd = new NpgsqlCommand(cmdStr, conn);
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The new number is the current maximum plus one: if the highest
                        // sequence_no is 7 the new row gets 8, and in an empty table it gets 1.
                        tmp_sequence = dr.GetInt32(0)+1;
                        dr.Close();

                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value));

                        break;
                    }
                }
                else
                {
                    dr.Close();
                    conn.Close();

                    return false;
                }

                cmdStr = "INSERT INTO weblink_parameter(sequence_no, param_name,param_value) VALUES (@sequence_no,@param_name,@param_value);";
                cmd = new NpgsqlCommand(cmdStr, conn);
                cmd.Parameters.AddWithValue("@sequence_no", tmp_sequence);
                cmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                // param_type arrives as SelectedIndex + 1, so it runs from 1 up to the number of
                // drop-down items.
                cmd.Parameters.AddWithValue("@param_value", param_type);
                int returnedValue = cmd.ExecuteNonQuery();

                conn.Close();

                // A count of zero leaves isSucess false, so ButtonOK_Click does not redirect.
                if (returnedValue > 0)
                {
                    isSucess = true;
                }
            }
            catch (Exception ex)
            {
                String exStr = ex.Message + ", StackTrace : " + ex.StackTrace;

                // Any exception during the open, either query or the insert shows the add-failure
                // alert and returns false.
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value));

                return false;
            }

            return isSucess;
        }

        /// <summary>
        /// Changes the name and type of the row with the given sequence number, after checking that
        /// no other row already uses the new name.
        /// </summary>
        private Boolean UpdateItem(int sequence_no, String param_name, int param_type)
        {
            bool isSucess = false;

            try
            {
                String conStr = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(conStr);

                conn.Open();

                //중복 확인
                String cmdStr = "SELECT * FROM weblink_parameter WHERE sequence_no <> @sequence_no AND param_name = @param_name;";
                // Leaving out the row's own sequence number lets a save that keeps the same name
                // pass the duplicate check.
                NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);
                cmd.Parameters.AddWithValue("@sequence_no", sequence_no);
                cmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Close();
                    conn.Close();

                    displayLabelInfo(lclass.displayLanguageXML("common.FAILDUPPARAMNAME", language_value));

                    return false;
                }
                dr.Close();

                // If no row has this sequence number, ExecuteNonQuery returns 0 and the method
                // returns false without an alert.
                cmdStr = "UPDATE weblink_parameter SET param_name = @param_name, param_value= @param_value WHERE sequence_no = @sequence_no;";
                cmd = new NpgsqlCommand(cmdStr, conn);
                cmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                cmd.Parameters.AddWithValue("@param_value", param_type);
                cmd.Parameters.AddWithValue("@sequence_no", sequence_no);
                int returnedValue = cmd.ExecuteNonQuery();

                conn.Close();

                if (returnedValue > 0)
                {
                    isSucess = true;
                }
            }
            catch (Exception ex)
            {
                String exStr = ex.Message + ", StackTrace : " + ex.StackTrace;

                // Any exception in the update path shows the update-failure alert and returns
                // false.
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));

                return false;
            }

            return isSucess;
        }

        /// <summary>
        /// Returns to the list page without any database work.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("m22.WebLink.aspx");
        }
    }
}
