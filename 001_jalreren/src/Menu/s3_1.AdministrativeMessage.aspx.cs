/*
 * Shows stored messages from admin_message in a paged grid, deletes chosen or all messages
 * together with their admin_message_link rows, and resends a row's subject and contents through a
 * gateway. Page_Load checks the session user class against form "202". It adds browser confirm
 * prompts to both delete buttons and binds the grid on the first request. Both paging events set
 * the page index and rebind. The resend path starts in DataGrid1_ItemCommand, which reads the
 * clicked row's controls and hands them to ButtonSendClick. That method checks lengths, connects a
 * UCServerInterface to the gateway address kept in session, builds and sends an admin message, and
 * reports the reply code.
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
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace jalreren.Menu
{
    public partial class s3_1_AdministrativeMessage : System.Web.UI.Page
    {
        /// <summary>
        /// Starting value only; CheckUserClass replaces it with the class reported for form "202".
        /// </summary>
        int fclass = 2;

        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();
        private globalClass gclass = new globalClass();

        string language_value;

        private int CheckUserClass()
        {
            try
            {
                // Returns 1 when the user class number is less than or equal to the form's class,
                // 0 when it is greater, and -1 on any exception, such as a missing session entry.
                int int_user_class = Int32.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("202");

                if (int_user_class <= fclass)
                {
                    switch (int_user_class)
                    {
                        case 1:
                            break;
                        case 2:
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

        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("s3_1.AdministrativeMessage.aspx.LabelMainTitle", language_value);
            ButtonAdd.Text = lclass.displayLanguageXML("common.NEWMESSAGE", language_value);
            ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE", language_value);
            ButtonDeleteAll.Text = lclass.displayLanguageXML("common.DELETEALL", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
        }



        protected void Page_Load(object sender, EventArgs e)
        {
            // Each call reads the session and asks dclass for the form class again.
            // Response.Redirect ends the request, so a failing check stops the page here.
            if (CheckUserClass() == 0) Response.Redirect("FormClassError.aspx");
            if (CheckUserClass() == -1) Response.Redirect("FormSessionClosed.aspx");

            language_value = Session["language"].ToString();

            // When the browser confirm dialog returns false, the click is cancelled and no
            // postback reaches the delete handlers.
            ButtonDelete.Attributes.Add("OnClick", "return confirm('" + lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value) + "');");
            ButtonDeleteAll.Attributes.Add("OnClick", "return confirm('" + lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirmDeleteAll", language_value) + "');");

            if (!Page.IsPostBack)
            {
                DoLanguage();
                BindGrid();
            }
        }

        // Drop down list Change language
        private void ChangeDropDownListLanguage(DropDownList ddl)
        {
            // Rewrites the visible text of each item: value 0 gets the "all users" text, value 1
            // gets the "login user" text, and other values keep their text. A non-numeric item
            // value throws.
            for (int i = 0; i < ddl.Items.Count; i++)
            {
                String new_text = ddl.Items[i].Text;

                switch (int.Parse(ddl.Items[i].Value))
                {
                    case 0:
                        new_text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
                        break;
                    case 1:
                        new_text = lclass.displayLanguageXML("radiobtn.LOGINUSER", language_value);
                        break;
                }

                ddl.Items[i].Text = new_text;
            }
        }

        private void ChangeDropDownListLanguage_(DropDownList ddl, Label lbl)
        {
            // Sets the label to the localized text for the selected value 0 or 1. Other values
            // leave the label as it is.
            switch (int.Parse(ddl.SelectedValue))
            {
                case 0:
                    lbl.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
                    break;
                case 1:
                    lbl.Text = lclass.displayLanguageXML("radiobtn.LOGINUSER", language_value);
                    break;
            }
        }

        // DataGrid
        private void BindGrid()
        {
            try
            {
                // The row count feeds VirtualItemCount on both the grid and PagingHelper1, which
                // use it to size the paging controls.
                NpgsqlConnection myConnection_count = new NpgsqlConnection(Global.global_DBServerIPAddress);
                myConnection_count.Open();
                NpgsqlCommand myCommand_count = new NpgsqlCommand("SELECT COUNT(*) FROM admin_message", myConnection_count);
                int count = int.Parse(myCommand_count.ExecuteScalar().ToString());
                myConnection_count.Close();

                DataGrid1.VirtualItemCount = count;
                PagingHelper1.VirtualItemCount = count;


                String strConnection = Global.global_DBServerIPAddress;
                // Newest messages first, as message_key is sorted descending. The full result set
                // is bound on every call.
                string strSQL = "SELECT dateinf, timeinf, subject, contents, destination, message_key FROM admin_message ORDER BY message_key DESC";
                NpgsqlDataAdapter myCommand = new NpgsqlDataAdapter(strSQL, strConnection);
                DataSet myDataSet = new DataSet();
                myCommand.Fill(myDataSet, "admin_message");

                DataGrid1.DataSource = myDataSet;
                DataGrid1.DataBind();

                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {

                    // Template captions are set per item after DataBind, because the item controls
                    // exist only once the grid is bound.
                    Label lblDATETIMETemplate = (Label)DataGrid1.Items[i].FindControl("LabelTemplateDateTime");
                    lblDATETIMETemplate.Text = lclass.displayLanguageXML("header.DATENTIME", language_value);

                    Label lblSUBJECTTemplate = (Label)DataGrid1.Items[i].FindControl("LabelTemplate");
                    lblSUBJECTTemplate.Text = lclass.displayLanguageXML("common.SUBJECT", language_value);

                    Label lblTEXTTemplate = (Label)DataGrid1.Items[i].FindControl("LabelTemplateContents");
                    lblTEXTTemplate.Text = lclass.displayLanguageXML("common.CONTENTS", language_value);

                    Button btnSENDTemplate = (Button)DataGrid1.Items[i].FindControl("ButtonSend");
                    btnSENDTemplate.Text = lclass.displayLanguageXML("common.SEND", language_value);

                    DropDownList ddl = (DropDownList)DataGrid1.Items[i].FindControl("DropDownListCategory");
                    // Like the parameter grid on the other page, any change in the browser is
                    // snapped back to the bound index.
                    ddl.Attributes.Add("onChange", "javascript:this.selectedIndex='" + ddl.SelectedIndex.ToString() + "';");

                    ChangeDropDownListLanguage(ddl);


                    Label lbl11 = (Label)DataGrid1.Items[i].FindControl("LabelCategory");
                    ChangeDropDownListLanguage_(ddl, lbl11);

                }

            }
            catch (Exception ex)
            {
                // Failures are swallowed without an alert, leaving the grid as it was.
                String temp11 = ex.Message.ToString() + ", StackTrace : " + ex.StackTrace.ToString();

            }
        }

        // Item add
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("s3.AdministrativeMessage.aspx");
        }


        // paging
        protected void DataGrid1_PageIndexChanged(Object source, DataGridPageChangedEventArgs e)
        {
            // The index must be set before BindGrid so that the rebind shows the chosen page.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;

            //Grid Bind
            BindGrid();
        }

        // paging
        protected void PagingHelper1_OnPageIndexChanged(Object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;

            //Grid Bind
            BindGrid();
        }

        // Method to Delete Individual Item
        public bool DeleteItem(String msg_key)
        {
            // Parses the key as a long, so a non-numeric key returns false. The message row is
            // deleted first. Only when at least one row was removed are the link rows for that key
            // deleted, on a second connection. True is returned even if no link rows matched.
            // False is returned when no message matched or when either step threw.
            bool result = false;
            String strConnection = Global.global_DBServerIPAddress;
            NpgsqlConnection myConnection;

            string strsql;

            NpgsqlCommand myCommand;
            int resultNumber;

            try
            {
                myConnection = new NpgsqlConnection(strConnection);
                myConnection.Open();

                strsql = "DELETE FROM admin_message WHERE message_key = @message_key";
                myCommand = new NpgsqlCommand(strsql, myConnection);
                myCommand.Parameters.AddWithValue("@message_key", long.Parse(msg_key));
                resultNumber = myCommand.ExecuteNonQuery();
                myConnection.Close();

                if (resultNumber > 0)
                {
                    try
                    {
                        resultNumber = 0;

                        myConnection = new NpgsqlConnection(strConnection);
                        myConnection.Open();

                        strsql = "DELETE FROM admin_message_link WHERE message_key = @message_key";
                        myCommand = new NpgsqlCommand(strsql, myConnection);
                        myCommand.Parameters.AddWithValue("@message_key", long.Parse(msg_key));
                        resultNumber = myCommand.ExecuteNonQuery();
                        myConnection.Close();
                    }
                    catch (Exception ex)
                    {
                        String temp11 = ex.Message.ToString() + ", StackTrace : " + ex.StackTrace.ToString();
                        return false;
                    }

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

        //Method to delete item
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            // The outer loop only detects whether any row is checked. The inner loop then deletes
            // every checked row, using cell 1 as the message key. The first failure shows an alert
            // and stops without redirecting. If nothing is checked, nothing happens.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox RetCheckBox = ((CheckBox)DataGrid1.Items[i].FindControl("cmoInfo"));

                if (RetCheckBox.Checked == true)
                {
                    for (int j = 0; j < DataGrid1.Items.Count; j++)
                    {
                        RetCheckBox = ((CheckBox)DataGrid1.Items[j].FindControl("cmoInfo"));

                        if (RetCheckBox.Checked == true)
                        {
                            String msg_key = DataGrid1.Items[j].Cells[1].Text.ToString();

                            if (DeleteItem(msg_key) == true)
                            {
                            }
                            else
                            {
                                gclass.Alert(this, lclass.displayLanguageXML("common.FAILTODELETE", language_value));
                                return;
                            }
                        }
                    }

                    Response.Redirect("s3_1.AdministrativeMessage.aspx");
                    return;
                }
            }
        }

        // Delete History
        public bool DeleteItemAll()
        {

            // Empties admin_message and then, when that removed at least one row,
            // admin_message_link. On an already empty table zero rows are affected, so this
            // returns false and the caller shows the delete-failed alert.
            bool result = false;
            String strConnection = Global.global_DBServerIPAddress;
            NpgsqlConnection myConnection;

            string strsql;

            NpgsqlCommand myCommand;
            int resultNumber;

            try
            {
                myConnection = new NpgsqlConnection(strConnection);
                myConnection.Open();

                strsql = "DELETE FROM admin_message";
                myCommand = new NpgsqlCommand(strsql, myConnection);
                resultNumber = myCommand.ExecuteNonQuery();
                myConnection.Close();

                if (resultNumber > 0)
                {
                    try
                    {
                        resultNumber = 0;

                        myConnection = new NpgsqlConnection(strConnection);
                        myConnection.Open();

                        strsql = "DELETE FROM admin_message_link";
                        myCommand = new NpgsqlCommand(strsql, myConnection);
                        resultNumber = myCommand.ExecuteNonQuery();
                        myConnection.Close();
                    }
                    catch (Exception ex)
                    {
                        String temp11 = ex.Message.ToString() + ", StackTrace : " + ex.StackTrace.ToString();
                        return false;
                    }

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

        // Delete All button
        protected void ButtonDeleteAll_Click(object sender, EventArgs e)
        {
            // Only a successful delete reloads the page; otherwise the current grid stays with an
            // alert.
            if (DeleteItemAll() == true)
            {
                Response.Redirect("s3_1.AdministrativeMessage.aspx");
            }
            else
            {
                gclass.Alert(this, lclass.displayLanguageXML("common.FAILTODELETE", language_value));
            }
        }

        // Restore button Click Event
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // A redirect to this page makes a fresh first request, so the grid is rebound from the
            // database.
            Response.Redirect("s3_1.AdministrativeMessage.aspx");
        }

        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        // Send button
        protected void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Casts the command source to Button, so a command raised by any other control type
            // throws here.
            if (((Button)e.CommandSource).CommandName == "ResendMessage")
            {
                int nIndex = e.Item.ItemIndex;

                // 현재 DataGrid
                Label LabelTextTemplateDate = (Label)DataGrid1.Items[nIndex].FindControl("LabelTextTemplateDate");
                Label LabelTextTemplateTime = (Label)DataGrid1.Items[nIndex].FindControl("LabelTextTemplateTime");
                TextBox TextBoxTemplateSubject = (TextBox)DataGrid1.Items[nIndex].FindControl("TextBoxTemplateSubject");
                TextBox TextBoxTemplateContents = (TextBox)DataGrid1.Items[nIndex].FindControl("TextBoxTemplateContents");
                DropDownList DropDownListCategory = (DropDownList)DataGrid1.Items[nIndex].FindControl("DropDownListCategory");

                bool all_user = false;
                // The category value "1" sends true as the destination flag; every other value
                // sends false.
                if (DropDownListCategory.SelectedValue == "1") all_user = true;
                else all_user = false;

                ButtonSendClick(LabelTextTemplateDate.Text, LabelTextTemplateTime.Text, TextBoxTemplateSubject.Text, TextBoxTemplateContents.Text, all_user);
            }
        }

        private void ButtonSendClick(String lbl1, String lbl2, String lbl3, String lbl4, bool ddl)
        {
            // Both subject and contents must be non-empty. Subject may be up to 80 characters and
            // contents up to 255; for example, an 81-character subject is rejected before any
            // connection is made.
            if ((lbl3.Length == 0) || (lbl4.Length == 0) )
            {
                displayLabelInfo(lclass.displayLanguageXML("error.NOTEXISTSUBJECTCONTENTS", language_value));
            }
            else
            {
                if ((lbl3.Length > 80) || (lbl4.Length > 255))
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.OUTOFBOUNDSUBJECTCONTENTS", language_value));
                }
                else
                {
                    // Session values are read and the port is parsed with Int16.Parse before the
                    // try block, so a missing entry, a non-numeric port or one above 32767 throws
                    // out of this method.
                    String gatewayip = Session["gatewayip"].ToString();
                    String gatewayport = Session["gatewayport"].ToString();

                    UCServerInterface WS_gw = new UCServerInterface(gatewayip, Int16.Parse(gatewayport));

                    try
                    {
                        bool onConnect = WS_gw.Connect();

                        if (onConnect == true)
                        {
                            // The message is built in a fixed sequence: head, then each parameter,
                            // then AddAdminMsgEOM, and only then SendAdminReq.
                            WS_gw.MakeAdminMsgHead(MSGID.ADMIN_MSG, 0);

                            // Date and time come from the server clock at send time, formatted as
                            // yyyy-MM-dd and HH:mm:ss, not from the row being resent.
                            DateTime dt = DateTime.Now;
                            WS_gw.AddAdminMsgPara((ushort)MSGID.DATEINF, dt.ToString("yyyy-MM-dd"));
                            WS_gw.AddAdminMsgPara((ushort)MSGID.TIMEINF, dt.ToString("HH:mm:ss"));

                            WS_gw.AddAdminMsgPara(MSGID.SUBJECT, lbl3);
                            WS_gw.AddAdminMsgPara(MSGID.CONTENTS, lbl4);
                            WS_gw.AddAdminMsgPara(MSGID.AU_DESTINATION, ddl);
                            // The sender is identified by the session's client key, parsed as an
                            // unsigned 32-bit number.
                            WS_gw.AddAdminMsgPara(MSGID.USERKEY, UInt32.Parse(Session["clientkey"].ToString()));
                            WS_gw.AddAdminMsgEOM();
                            int req_result = WS_gw.SendAdminReq();

                            // A positive send result leads to reading the reply; zero or less
                            // shows the send-failed message.
                            if (req_result > 0)
                            {
                                int recv_result = WS_gw.RecvAdminInd();

                                if (recv_result > 0)
                                {
                                    UInt16 rValue = WS_gw.GetAdminMsgParaInt16(MSGID.RESULT);
                                    
                                    // A RESULT value of 0 in the reply means success; any other
                                    // value shows the localized send-fail text.
                                    if (rValue == 0)
                                    {
                                        UInt32 rMsgKey = WS_gw.GetAdminMsgParaInt32(MSGID.A_MSG_KEY);
                                        displayLabelInfo(lclass.displayLanguageXML("s3_1.AdministrativeMessage.aspx.SendOK", language_value));
                                        WS_gw.Close();
                                    }
                                    else
                                    {
                                        displayLabelInfo(lclass.displayLanguageXML("s3_1.AdministrativeMessage.aspx.SendFail", language_value));
                                    }
                                }
                            }
                            else
                            {
                                displayLabelInfo(lclass.displayLanguageXML("error.MSGSENDFAIL", language_value));
                            }
                            WS_gw.Close();
                        }
                        else
                        {
                            displayLabelInfo(lclass.displayLanguageXML("error.GWCONNECTFAIL", language_value));
                        }
                    }
                    catch
                    {
                        // Any exception raised while talking to the gateway is reported as a
                        // single sync-failure alert.
                        displayLabelInfo(lclass.displayLanguageXML("error.SYNCDATAFAIL", language_value));
                    }
                }
            }
        }

    }
}
