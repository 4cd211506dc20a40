/*
 * Edits or adds one row of multiweblink_parameter, a named parameter with a numeric type that
 * belongs to the list given by list_key in the query string. Page_Load reads type, list_key and
 * param_name from the query string on every request. Type 0 loads the existing row into the form,
 * and type 1 starts with an empty form. ButtonOK_Click then calls UpdateItem or AddItem, and each
 * of them first rejects a name already used in the same list. On success the browser goes back to
 * the list page m24_1 for the same list_key, and the stored type is always the dropdown position
 * plus one.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Npgsql;

namespace jalreren.Menu
{
    public partial class m24_2_MultiWebLink : System.Web.UI.Page
    {
        string Requested_param_name = "";
        /// <summary>
        /// Key of the row being edited, read from column 0 in displayinformation. It is kept in
        /// ViewState because page fields start afresh on every request.
        /// </summary>
        int Requested_sequence_no = 0;
        string Requested_type = "";
        string Requested_list_key = "";

        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();

        protected void Page_Load(object sender, EventArgs e)
        {
            // These are read again on every request, postbacks included, so the OK and Cancel
            // handlers still know the list and the mode.
            Requested_param_name = Request.QueryString["param_name"];
            Requested_type = Request.QueryString["type"];
            Requested_list_key = Request.QueryString["list_key"];

            string Adjective = "";

            // Must be set before DoLanguage or any message lookup, because every translated string
            // is fetched with it.
            language_value = Session["language"].ToString();

            // On a postback this restores the key found on the first load; without it UpdateItem
            // would receive 0.
            if (this.Page.IsPostBack && ViewState["Requested_sequence_no"] != null)
                Requested_sequence_no = (int)ViewState["Requested_sequence_no"];

            if (!this.Page.IsPostBack)
            {
                DoLanguage();

                // Type 0 edits the named row and fills the form from it, and type 1 adds a new
                // row. Any other number leaves the adjective empty.
                switch (Int32.Parse(Requested_type))
                {
                    case 0:
                        Adjective = lclass.displayLanguageXML("common.EDIT", language_value);
                        displayinformation(Requested_param_name);
                        break;
                    case 1:
                        Adjective = lclass.displayLanguageXML("common.ADD", language_value);
                        break;
                }
                // Replaces the plain title set in DoLanguage with the same title followed by the
                // edit or add word in brackets.
                LabelMainTitle.Text = lclass.displayLanguageXML("m24_2.MultiWebLink.aspx.LabelMainTitle", language_value) + " (" + Adjective + ")";
            }
        }

        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        private string language_value;

        /// <summary>
        /// Fills every caption from the language file. The nine dropdown items are relabelled by
        /// position, so their order must match the stored type numbers 1 to 9 used on save.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m24_2.MultiWebLink.aspx.LabelMainTitle", language_value);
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
            RegularExpressionValidator1.ErrorMessage = lclass.displayLanguageXML("error.PNFORMATERROR", language_value);
        }
        /// <summary>
        /// Looks up the row with this name in the current list and copies its key, name and type
        /// into the form, reading columns 0, 2 and 3 of the SELECT * result. Only the first
        /// matching row is used. If no row matches, the form keeps its defaults and the key stays
        /// 0.
        /// </summary>
        private void displayinformation(string param_name)
        {
            try
            {
                string serverinfo = Global.global_DBServerIPAddress;
                NpgsqlConnection myDBConn = new NpgsqlConnection(serverinfo);
                myDBConn.Open();

                string theselectcmd = "SELECT * FROM multiweblink_parameter WHERE param_name=@param_name AND list_key=@list_key;";

                NpgsqlCommand myDBCmd = new NpgsqlCommand(theselectcmd, myDBConn);
                myDBCmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                myDBCmd.Parameters.AddWithValue("@list_key", Int64.Parse(Requested_list_key));
                NpgsqlDataReader dr = myDBCmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The key is also written to ViewState so that Page_Load can restore it on
                        // the OK postback.
                        Requested_sequence_no = dr.GetInt32(0);
                        ViewState["Requested_sequence_no"] = Requested_sequence_no;
                        TextBoxParamName.Text = dr.GetString(2);
                        // Stored types start at 1 and dropdown indices start at 0, so a stored 3
                        // selects index 2.
                        DropDownListParamType.SelectedIndex = dr.GetInt32(3) - 1;
                        dr.Close();
                        myDBConn.Close();
                        break;
                    }
                }
                else
                {
                    dr.Close();
                    myDBConn.Close();
                }
            }
            catch (Exception ee)
            {
                string strErrMsg = ee.Message + ", StackTrace : " + ee.StackTrace;
            }
        }
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            // The trimmed text is written back to the textbox, so both the duplicate check and the
            // saved name use it.
            TextBoxParamName.Text = TextBoxParamName.Text.Trim();

            // Only the exact string "0" takes the update path; every other type value, "1"
            // included, adds a new row.
            if (Requested_type == "0")
            {
                // SelectedIndex + 1 turns the dropdown position back into the stored numbering,
                // e.g. index 2 is saved as 3. On failure the page stays as it is and shows the
                // alert raised inside UpdateItem.
                if (UpdateItem(Requested_sequence_no, TextBoxParamName.Text, DropDownListParamType.SelectedIndex + 1) == true)
                {
                    Response.Redirect("m24_1.MultiWebLink.aspx?list_key=" + Requested_list_key + "&type=0");
                }
                else
                {

                }
            }
            else
            {
                if (AddItem(TextBoxParamName.Text, DropDownListParamType.SelectedIndex + 1) == true)
                {
                    Response.Redirect("m24_1.MultiWebLink.aspx?list_key=" + Requested_list_key + "&type=0");
                }
                else
                {

                }
            }
        }
        /// <summary>
        /// Inserts a parameter into the current list after checking that no row in that list has
        /// the same name. Returns true only when the insert reports at least one affected row. The
        /// check and the insert share one open connection, and any exception becomes a failure
        /// alert and false.
        /// </summary>
        private bool AddItem(string param_name, int param_type)
        {
            bool inserted = false;
            Int32 nextseq = 0;

            try
            {
                string serverinfo = Global.global_DBServerIPAddress;
                NpgsqlConnection myDBConn = new NpgsqlConnection(serverinfo);
                myDBConn.Open();

                Int64 list_key = Int64.Parse(Requested_list_key);

                string theselectcmd = "SELECT * FROM multiweblink_parameter WHERE param_name=@param_name AND list_key=@list_key;";

                NpgsqlCommand myDBCmd = new NpgsqlCommand(theselectcmd, myDBConn);
                myDBCmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                myDBCmd.Parameters.AddWithValue("@list_key", list_key);
                NpgsqlDataReader dr = myDBCmd.ExecuteReader();

                // A match means the name is already taken in this list, so nothing is inserted.
                if (dr.HasRows)
                {
                    dr.Close();
                    myDBConn.Close();
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILDUPPARAMNAME", language_value));
                    return false;
                }
                dr.Close();

                // COUNT(*) returns exactly one row, so the branch below that returns false runs
                // only if the reader reports no rows.
                theselectcmd = "SELECT COUNT(*)::integer AS param_count FROM multiweblink_parameter WHERE list_key=@list_key;";

                myDBCmd = new NpgsqlCommand(theselectcmd, myDBConn);
                myDBCmd.Parameters.AddWithValue("@list_key", list_key);
                dr = myDBCmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        nextseq = dr.GetInt32(0) + 1;
                        dr.Close();
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value));
                        break;
                    }
                }
                else
                {
                    dr.Close();
                    myDBConn.Close();

                    return false;
                }

                // Only list_key, name and type are given. The type is an int built from
                // SelectedIndex + 1 and is written into the statement as a number, while list_key
                // and the name are bound as parameters.
                string theinsertcmd = "INSERT INTO multiweblink_parameter(list_key,param_name,param_value) VALUES (@list_key,@param_name," + param_type.ToString() + ");";

                myDBCmd = new NpgsqlCommand(theinsertcmd, myDBConn);
                myDBCmd.Parameters.AddWithValue("@list_key", list_key);
                myDBCmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                int count = myDBCmd.ExecuteNonQuery();
                myDBConn.Close();

                if (count > 0)
                {
                    inserted = true;
                }
            }
            catch (Exception ee)
            {
                string strErrMsg = ee.Message + ", StackTrace : " + ee.StackTrace;
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value));
                return false;
            }

            return inserted;
        }
        /// <summary>
        /// Renames an existing row and sets its type, finding the row by its key alone, and returns
        /// true when at least one row changed. The duplicate check leaves out the row itself, so
        /// saving under the current name passes: if row 7 is named "a", the check finds no other
        /// "a" in its list and the update goes ahead.
        /// </summary>
        private bool UpdateItem(int sequence_no, string param_name, int param_type)
        {
            bool updated = false;
            string serverinfo;
            string theselectcmd;
            NpgsqlConnection myDBConn;
            NpgsqlCommand myDBCmd;

            try
            {
                serverinfo = Global.global_DBServerIPAddress;
                myDBConn = new NpgsqlConnection(serverinfo);
                myDBConn.Open();

                theselectcmd = "SELECT * FROM multiweblink_parameter WHERE param_key <> " + sequence_no.ToString() + " AND param_name = @param_name AND list_key = @list_key;";

                myDBCmd = new NpgsqlCommand(theselectcmd, myDBConn);
                myDBCmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                myDBCmd.Parameters.AddWithValue("@list_key", Int64.Parse(Requested_list_key));
                NpgsqlDataReader dr = myDBCmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Close();
                    myDBConn.Close();
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILDUPPARAMNAME", language_value));
                    return false;
                }
                dr.Close();

                // The WHERE uses only param_key, so the row's list_key is not changed.
                theselectcmd = "UPDATE multiweblink_parameter SET param_name = @param_name, param_value= " + param_type.ToString() + " WHERE param_key = " + sequence_no.ToString() + ";";

                myDBCmd = new NpgsqlCommand(theselectcmd, myDBConn);
                myDBCmd.Parameters.AddWithValue("@param_name", param_name ?? "");
                int count = myDBCmd.ExecuteNonQuery();
                myDBConn.Close();

                if (count > 0)
                {
                    updated = true;
                }
                
            }
            catch (Exception ee)
            {
                string strErrMsg = ee.Message + ", StackTrace : " + ee.StackTrace;
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                return false;
            }

            return updated;
        }

        /// <summary>
        /// Leaves without saving and returns to the list page for the same list_key.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("m24_1.MultiWebLink.aspx?list_key=" + Requested_list_key + "&type=0");
        }

    }
}
