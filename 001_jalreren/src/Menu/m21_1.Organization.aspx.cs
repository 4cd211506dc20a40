/*
 * Runs a form page that either renames one organization entry or adds up to ten new entries under
 * a parent, chosen by the integer query value type (0 edit, 1 add). Page_Load copies the query
 * values and the session language into fields on every request, and on first load fills the title,
 * button texts, parent label and name box. ButtonOK_Click trims the input, checks each name
 * against existing rows with sameGroupNameExist, then calls UpdateItem or AddItem, each of which
 * opens its own Npgsql connection. Any clash stops the whole operation and is reported through an
 * alert, while success redirects back to the organization list page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;

namespace jalreren.Menu
{
    public class m21_1_Organization : System.Web.UI.Page
    {

        /// <summary>
        /// Query value parent_key. In edit mode it is the department_key of the row being renamed,
        /// and in add mode it is the parent_key stored on each new row. Both uses parse it with
        /// int.Parse.
        /// </summary>
        private String parent_key = "";
        private string language_value;
        /// <summary>
        /// In edit mode this is the current name, prefilled into the name box. In add mode it is
        /// the parent's name shown in the label.
        /// </summary>
        private String parent_name = "";
        /// <summary>
        /// 0 selects edit and 1 selects add. Any other integer matches no case, so the switch
        /// blocks in Page_Load and ButtonOK_Click do nothing.
        /// </summary>
        private String Requested_type = "";
        /// <summary>
        /// In edit mode this is the name of the edited entry's parent. "★" marks an entry with no
        /// parent, and UpdateItem skips the key lookup for it.
        /// </summary>
        private String parent_parent_name = "";

        private globalClass gclass = new globalClass();
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();

        protected HtmlForm Form1;
        protected ScriptManager ScriptManager1;
        protected Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonOK;
        protected Button ButtonCancel;
        protected Label LabelParentName;
        protected TextBox TextBoxGroupName;
        protected Panel PanelAdd;
        protected TextBox TextBoxAdd1;
        protected TextBox TextBoxAdd2;
        protected TextBox TextBoxAdd3;
        protected TextBox TextBoxAdd4;
        protected TextBox TextBoxAdd5;
        protected TextBox TextBoxAdd6;
        protected TextBox TextBoxAdd7;
        protected TextBox TextBoxAdd8;
        protected TextBox TextBoxAdd9;
        protected Label LabelInfo;

        /// <summary>
        /// Every message goes to gclass.Alert on this page, not to LabelInfo.
        /// </summary>
        private void displayLabelInfo(String msg)
        {
            gclass.Alert(this, msg);

        }

        /// <summary>
        /// A new page instance serves each request, so the fields are refilled here on postbacks
        /// too, because the click handlers read them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Requested_type = Request.QueryString["type"];
            parent_key = Request.QueryString["parent_key"];

            
            parent_name = Request.QueryString["parent_name"];
            parent_parent_name = Request.QueryString["ppname"];

            // The session must already hold a language value before this page is requested.
            language_value = Session["language"].ToString();
            string TYPE = "";

            

            // This runs only on first load, so a postback keeps the text the user typed instead of
            // restoring the query values.
            if (!this.Page.IsPostBack)
            {
                // The type query value must be an integer string, or int.Parse throws before
                // anything is shown.
                switch (int.Parse(Requested_type))
                {

                    case 0: /* edit*/

                        TYPE = lclass.displayLanguageXML("common.EDIT", language_value);
                        // In edit mode the label shows the parent of the entry being edited. It is
                        // HTML-encoded because it comes straight from the query string.
                        LabelParentName.Text = HttpUtility.HtmlEncode(parent_parent_name);
                        TextBoxGroupName.Text = parent_name;

                        // The nine extra name boxes are used only when adding.
                        PanelAdd.Visible = false;
                        break;

                    case 1:/*add*/

                        TYPE = lclass.displayLanguageXML("common.ADD", language_value);
                        LabelParentName.Text = HttpUtility.HtmlEncode(parent_name);
                       
                        PanelAdd.Visible = true;

                        break;
                }

                // The title joins the localized page title with the mode, giving for example
                // "<title text> (<EDIT text>)".
                LabelMainTitle.Text = lclass.displayLanguageXML("m21_1.Organization.aspx.LabelMainTitle", language_value) + " (" + TYPE + ")";
                ButtonOK.Text = lclass.displayLanguageXML("common.OK", language_value);
                ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

                // init the Focus for input
                TextBoxGroupName.Focus();

            }

        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            // This leaves without saving anything the user typed.
            Response.Redirect("m21.Organization.aspx");
        }


        // add direct name 
        public bool AddItem(String newname)
        {
            // AddItem returns false without touching the database when the name already exists
            // anywhere in the organization table, not only under this parent. It also returns
            // false when the insert throws, and returns true only when the insert reports at least
            // one row.
            bool bAnswer = false;

            Boolean bSame = sameGroupNameExist(newname);
            if (bSame == true) return false; // item same , could not add !


            try
            {
                // The global value is passed to NpgsqlConnection as the complete connection
                // string.
                String dbconnStr = Global.global_DBServerIPAddress;
                NpgsqlConnection npgsqlconn = new NpgsqlConnection(dbconnStr);
                npgsqlconn.Open();

                String sqlstr = "INSERT INTO organization(office_department, parent_key) VALUES ( ";
                sqlstr = sqlstr + "@newname , @parent_key);";

                NpgsqlCommand npgsqlcmd = new NpgsqlCommand(sqlstr, npgsqlconn);
                npgsqlcmd.Parameters.AddWithValue("@newname", newname);
                // The new row's parent is the key from the query string, so every name added in
                // one click goes under the same parent.
                npgsqlcmd.Parameters.AddWithValue("@parent_key", int.Parse(parent_key));

                int iAffectedCount = npgsqlcmd.ExecuteNonQuery();

                npgsqlconn.Close();

                if (iAffectedCount > 0)
                {
                    bAnswer = true;
                }
            }
            catch (Exception esql)
            {
                // Exceptions from connecting, from parsing parent_key or from the insert all end
                // here and give false.
                String SQLError = esql.Message + ", StackTrace : " + esql.StackTrace;
                return false;
            }

            return bAnswer;
        }
        // query department_key 
        private String getDeparmentKeyFromGroupName(String gname)
        {

            // This looks up the department_key of a row whose office_department equals gname and
            // returns it as a string. It returns "" when no row matches or when an exception is
            // thrown, so callers treat "" as failure.
            try
            {
                String dbconnStr = Global.global_DBServerIPAddress;
                NpgsqlConnection npgsqlconn = new NpgsqlConnection(dbconnStr);
                npgsqlconn.Open();

                String sqlstr = "SELECT department_key FROM organization WHERE office_department = @gname";
                NpgsqlCommand npgsqlcmd = new NpgsqlCommand(sqlstr, npgsqlconn);
                npgsqlcmd.Parameters.AddWithValue("@gname", gname);
                NpgsqlDataReader dr = npgsqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    // The return inside the loop means only the first matching row's key is used.
                    while (dr.Read())
                    {
                        String dkey = dr.GetInt32(0).ToString();
                        dr.Close();
                        npgsqlconn.Close();
                        return dkey;
                    }

                }
                else
                {
                    dr.Close();
                    npgsqlconn.Close();
                    return "";
                }
            }
            catch (Exception esql)
            {
                String SQLError = esql.Message + ", StackTrace : " + esql.StackTrace;
                return "";
            }
            return "";
        }

        /// <summary>
        /// UpdateItem renames the row whose department_key is serialkey. It first resolves the
        /// parent's key from parent_parent_name, unless that name is "★", where ppkey stays "-1".
        /// An empty result stops the update. The resolved key only gates the update and is not
        /// written to the row.
        /// </summary>
        public bool UpdateItem(string serialkey, String newname)
        {
            bool bAnswer = false;


            string ppkey = "-1";
            if (parent_parent_name != "★")
            {
                ppkey = getDeparmentKeyFromGroupName(parent_parent_name);
            }

            if (ppkey == "")
            {
                return false; // query database error ! 
            }

            // The edited row itself also counts as a match. For example, saving "Sales" unchanged
            // as "Sales" returns false and shows the failure message.
            Boolean bSame = sameGroupNameExist(newname);
            if (bSame == true) return false; // item same , could not update !

            try
            {
                string dbconnStr = Global.global_DBServerIPAddress;
                NpgsqlConnection npgsqlconn = new NpgsqlConnection(dbconnStr);
                npgsqlconn.Open();

                // When no row has this key, zero rows are affected and the method returns false.
                string sqlstr = "UPDATE organization SET office_department = @newname WHERE department_key = @serialkey";
                NpgsqlCommand npgsqlcmd = new NpgsqlCommand(sqlstr, npgsqlconn);
                npgsqlcmd.Parameters.AddWithValue("@newname", newname);
                npgsqlcmd.Parameters.AddWithValue("@serialkey", int.Parse(serialkey));

                int iAffectedCount = npgsqlcmd.ExecuteNonQuery();
                npgsqlconn.Close();

                if (iAffectedCount > 0)
                {
                    bAnswer = true;
                }
            }
            catch (Exception esql)
            {
                String SQLError = esql.Message + ", StackTrace : " + esql.StackTrace;
                return false;
            }
            return bAnswer;
        }

        // while renamed, same department has existed, so , avoid changed and notify user to re-rename
        private Boolean sameGroupNameExist(String gname)
        {

            // This returns true as soon as any row has an office_department equal to gname,
            // compared as the database compares text. It returns false when no row matches, and an
            // exception also gives false, which counts as not a duplicate.
            try
            {
                String dbconnStr = Global.global_DBServerIPAddress;
                NpgsqlConnection npgsqlconn = new NpgsqlConnection(dbconnStr);
                npgsqlconn.Open();

                String sqlstr = "SELECT * FROM organization WHERE office_department = @gname";
                NpgsqlCommand npgsqlcmd = new NpgsqlCommand(sqlstr, npgsqlconn);
                npgsqlcmd.Parameters.AddWithValue("@gname", gname);
                NpgsqlDataReader dr = npgsqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        String dkey = dr.GetInt32(0).ToString();
                        dr.Close();
                        npgsqlconn.Close();
                        return true;
                    }

                }
                else
                {
                    dr.Close();
                    npgsqlconn.Close();
                    return false;
                }
            }
            catch (Exception esql)
            {
                String SQLError = esql.Message + ", StackTrace : " + esql.StackTrace;
                return false;
            }
            return false;
        }
        protected void ButtonOK_Click(object sender, EventArgs e)
        {

            bool bAnswer = false;
            String StrMessage, StrItem;
            // Only the main name box must be filled. In add mode, empty extra boxes are simply
            // skipped.
            if (TextBoxGroupName.Text == "")
            {
                displayLabelInfo( lclass.displayLanguageXML("common.INPUTALLVALUE", language_value));
            }
            else
            {

                switch (int.Parse(Requested_type))
                {

                    case 0:/* edit */

                        // The trimmed value is written back, so the box and the database get the
                        // same text.
                        TextBoxGroupName.Text = TextBoxGroupName.Text.Trim();
                        // In edit mode parent_key holds the key of the row being renamed, not of
                        // its parent.
                        bAnswer = UpdateItem(parent_key, TextBoxGroupName.Text);
                        if (bAnswer == false)
                        {
                            String errmsg = lclass.displayLanguageXML("common.FAILDUPDEPARTMENTNAME", language_value)+"(" + TextBoxGroupName.Text + ")";
                            displayLabelInfo( errmsg);
                        }
                        else
                        {
                            // The redirect happens only on success. On failure the page stays,
                            // with the typed name still in the box.
                            Response.Redirect("m21.Organization.aspx");
                        }
                        break;
                        
                    case 1:/* add*/

                        StrItem = "";
                        StrMessage = "";
                        
                        // All boxes are trimmed before checking, so the duplicate check and the
                        // inserts see the same text.
                        TextBoxGroupName.Text = TextBoxGroupName.Text.Trim();
                        TextBoxAdd1.Text = TextBoxAdd1.Text.Trim();
                        TextBoxAdd2.Text = TextBoxAdd2.Text.Trim();
                        TextBoxAdd3.Text = TextBoxAdd3.Text.Trim();
                        TextBoxAdd4.Text = TextBoxAdd4.Text.Trim();
                        TextBoxAdd5.Text = TextBoxAdd5.Text.Trim();
                        TextBoxAdd6.Text = TextBoxAdd6.Text.Trim();
                        TextBoxAdd7.Text = TextBoxAdd7.Text.Trim();
                        TextBoxAdd8.Text = TextBoxAdd8.Text.Trim();
                        TextBoxAdd9.Text = TextBoxAdd9.Text.Trim();

                        // test any Item Name is same ! 
                        if ((StrMessage = TextBoxGroupName.Text) != "")
                        {
                            if(sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if ((StrMessage = TextBoxAdd1.Text) != "")
                        {
                            if (sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if ((StrMessage = TextBoxAdd2.Text) != "")
                        {
                            if (sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if ((StrMessage = TextBoxAdd3.Text) != "")
                        {
                            if (sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if ((StrMessage = TextBoxAdd4.Text) != "")
                        {
                            if (sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if ((StrMessage = TextBoxAdd5.Text) != "")
                        {
                            if (sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if ((StrMessage = TextBoxAdd6.Text) != "")
                        {
                            if (sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if ((StrMessage = TextBoxAdd7.Text) != "")
                        {
                            if (sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if ((StrMessage = TextBoxAdd8.Text) != "")
                        {
                            if (sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if ((StrMessage = TextBoxAdd9.Text) != "")
                        {
                            if (sameGroupNameExist(StrMessage)) StrItem = StrItem + "," + StrMessage;
                        }

                        if (StrItem != "")
                        {
                            // Substring(1, Length - 1) drops the leading comma. ",Sales,HR"
                            // becomes "Sales,HR", so the message ends with "(Sales,HR)".
                            String errmsg = lclass.displayLanguageXML("common.FAILDUPDEPARTMENTNAME", language_value)+"(" + StrItem.Substring(1, StrItem.Length - 1) + ")";
                            displayLabelInfo(errmsg);
                        }
                        else
                        {

                            // Inserts start only after no box matched an existing name, so a
                            // single clash blocks all of them. Each AddItem then runs its own
                            // check and connection, in box order: the main name, then Add1 to
                            // Add9.
                            if ((StrMessage = TextBoxGroupName.Text) != "")
                            {
                                AddItem(StrMessage);
                            }
                            if ((StrMessage = TextBoxAdd1.Text) != "")
                            {
                                AddItem(StrMessage);
                            }

                            if ((StrMessage = TextBoxAdd2.Text) != "")
                            {
                                AddItem(StrMessage);
                            }

                            if ((StrMessage = TextBoxAdd3.Text) != "")
                            {
                                AddItem(StrMessage);
                            }

                            if ((StrMessage = TextBoxAdd4.Text) != "")
                            {
                                AddItem(StrMessage);
                            }

                            if ((StrMessage = TextBoxAdd5.Text) != "")
                            {
                                AddItem(StrMessage);
                            }

                            if ((StrMessage = TextBoxAdd6.Text) != "")
                            {
                                AddItem(StrMessage);
                            }

                            if ((StrMessage = TextBoxAdd7.Text) != "")
                            {
                                AddItem(StrMessage);
                            }

                            if ((StrMessage = TextBoxAdd8.Text) != "")
                            {
                                AddItem(StrMessage);
                            }

                            if ((StrMessage = TextBoxAdd9.Text) != "")
                            {
                                AddItem(StrMessage);
                            }

                            // The redirect follows the inserts, whatever each AddItem returned.
                            Response.Redirect("m21.Organization.aspx");
                        }

                        break;
                        
                }
            }


        }
    }
}
