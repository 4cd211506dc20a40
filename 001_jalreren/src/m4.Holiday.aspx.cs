/*
 * Lists, adds, edits and deletes the holiday rows of the memorial_day PostgreSQL table, and lets a
 * user work on them only when their session class passes the check for form "104". Page_Load
 * checks rights, reads the language from the session and, on the first request only, fills the
 * labels and binds the grid. The grid and the add panel take turns being visible, and the Label
 * controls LabelTempForType ("ADD" or "EDIT") and LabelSeqNo carry the panel's mode and the row's
 * sequence number across postbacks in view state. Each database helper opens and closes its own
 * connection. Most successful changes end in a redirect to this page, which rebuilds the view from
 * scratch.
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

using System.Text;

namespace jalreren{
    public class m4_Holiday : System.Web.UI.Page
    {

        languageClass   lclass = new languageClass();//language 변환을 위한 class
        dbClass         dclass = new dbClass();//class 이름 받아오기 위한 class
        globalClass     gclass = new globalClass();//alert 표시를 위한 class
        private string    language_value;//language type을 저장하기 위한 변수선언

        /// <summary>
        /// Starts at 2, but CheckUserClass overwrites it on every request with the class the
        /// database gives for form "104" before any comparison uses it.
        /// </summary>
        private int       fclass = 2 ;

        /// <summary>
        /// Protected fields are bound by ID to the controls declared in the page markup, so each
        /// name here must match a control ID there.
        /// </summary>
        protected HtmlForm Form1;
        protected ScriptManager ScriptManager1;
        protected Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonAdd;
        protected Button ButtonDelete;
        protected Button ButtonEdit;
        protected Button ButtonRestore;
        protected DataGrid DataGrid1;
        protected Panel PanelAdd;
        protected Calendar Calendar1;
        protected Label LabelDate;
        protected TextBox TextBoxDate;
        protected RequiredFieldValidator RequiredFieldValidatorDate;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Label LabelHoliday;
        protected TextBox TextBoxHoliday;
        protected RequiredFieldValidator RequiredFieldValidatorHoliday;
        protected Panel Panel3;
        protected Label LabelAddAndEditPanelInfo;
        protected Button ButtonPanelAdd_Add;
        protected Button ButtonPanelAdd_Clear;
        protected Button ButtonPanelAdd_Cancel;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected Label LabelInfo;
        protected ValidationSummary ValidationSummary1;
        protected Label LabelSeqNo;
        protected Label LabelTempForType;
        protected AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;
        protected Panel PanelConfirm;
        protected Label LabelConfirm;
        protected Panel Panel4;
        protected Button ButtonConfirmOK;
        protected Button ButtonConfirmCancel;
        protected Label Label1;
        protected LinkButton btnClose;
        protected Label Labela1;
        protected Label Labela2_2;
        protected Label Labela3_2;
        protected Label Labela4_2;

        /// <summary>
        /// Every message on this page goes to the alert through gclass, not into LabelInfo or
        /// LabelAddAndEditPanelInfo.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert( this, msg );//msg alert
        }

        /// <summary>
        /// Acts only while the add panel is open. It brings back the grid and paging and clears the
        /// stored sequence number, but it leaves the four function buttons as they are.
        /// </summary>
        private void HidePanel_EnableFunctionButton()
        {
            if (PanelAdd.Visible == true)
            {
                PanelAdd.Visible = false;//data add panel의 가시성 불가능
                DataGrid1.Visible = true;//DataGrid1 가시성 가능
                LabelSeqNo.Text = "";//seq no 비우기
                PagingHelper1.Visible = true;//paging가시성 가능
            }
        }

        /// <summary>
        /// Counts the rows first so the grid and the paging helper know the total, then loads every
        /// row, ordered by memorial_date, and binds them all.
        /// </summary>
        private void BindGrid()
        {
            try
            {
                // This connection is used only for the count. The data adapter below opens and
                // closes its own connection from the same connection string.
                NpgsqlConnection wCon = new NpgsqlConnection( Global.global_DBServerIPAddress );
                wCon.Open();

                NpgsqlCommand cmd = new NpgsqlCommand( "SELECT COUNT(*) FROM memorial_day", wCon );//DB에 들어있는 휴일 개수 세기
                // COUNT(*) comes back as a number, so it is turned into a string and parsed back
                // into an int.
                int Cnt = int.Parse(cmd.ExecuteScalar().ToString());

                wCon.Close();

                // With, for example, 25 rows, both controls get 25 and work out the page count
                // from it and the grid's page size.
                DataGrid1.VirtualItemCount = Cnt;
                PagingHelper1.VirtualItemCount = Cnt;

                /*
                 * 휴일이 하나도 없는 경우
                 * error message 표시
                 * dataGrid visual 표시하지 않음
                 */
                if (Cnt == 0)
                {
                    // With zero rows the alert is shown and the grid is hidden, but the fill and
                    // bind below still run on the empty result.
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));;
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }
                string connection_string = Global.global_DBServerIPAddress;
                string strSQL = "SELECT memorial_date, description FROM memorial_day ORDER BY memorial_date";
                NpgsqlDataAdapter dtAdapter = new NpgsqlDataAdapter( strSQL, connection_string );
                DataSet mydtSet = new DataSet();
                // Fill puts the rows into a table named memorial_day inside the DataSet, and the
                // grid binds to that DataSet.
                dtAdapter.Fill( mydtSet, "memorial_day" );

                DataGrid1.DataSource = mydtSet;
                DataGrid1.DataBind();
            }
            catch (Exception err)
            {
                string errorMessage = err.Message + ", StackTrace : " + err.StackTrace;// connecting fail message
                // Any failure, whether in the count, the fill or the bind, ends up here and shows
                // one generic alert; the grid keeps whatever state it had.
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));;
            }
        }

        /*
         * Check the rights of user and return result
         * if the result is 1, it's normal.
         * if the result is 0, it means that user don't have rights.
         * if the result is -1, it means that error occurs.
         */
        private int CheckUserClass()
        {
            try
            {
                // A missing "userclass" session value or one that is not a number throws here, and
                // the catch turns that into -1.
                int wUserID = int.Parse( Session["userclass"].ToString() );
                // A lower class number means more rights: a user passes when their number is at
                // most the form's number. With form class 2, users 1 and 2 pass and user 3 gets 0.
                fclass = dclass.GetClassOfThisForm( "104" );

                // check the rights
                if (wUserID <= fclass)
                {
                    switch (wUserID)
                    {
                        case 1:
                            break;
                        // Class 2 may view the list but loses the add, delete and edit buttons.
                        // Class 1 keeps everything, and any other passing class goes through the
                        // switch with no change.
                        case 2:
                            // Don't allow user to change anymore
                            ButtonAdd.Visible = false;
                            ButtonDelete.Visible = false;
                            ButtonEdit.Visible = false;
                            break;
                    }

                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception err)
            {
                string errorMessage = err.Message + ", StackTrace : " + err.StackTrace;// connecting fail message
                // -1 also covers a failure inside GetClassOfThisForm, so a database error sends
                // the user to the session-closed page too.
                return -1;
            }
        }

        /// <summary>
        /// Runs before the postback event handlers, so language_value is already set for every
        /// button handler on the same request.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            /*
             * User가 해당 권한이 없다는 창 띄우기
             */
            if (CheckUserClass() == 0)
            {
                // Response.Redirect(url) ends the response, so the second check and the code below
                // run only when the first result was not 0.
                Response.Redirect("FormClassError.aspx");
            }
            else
                if (CheckUserClass() == -1)
                {
                    Response.Redirect("FormSessionClosed.aspx");
                }

            // Read on every request, because private fields are not kept between postbacks.
            language_value = Session["language"].ToString();

            /*
             * 처음 열어졌을 경우 label들을 해당 language로 
             * 표시하여 주고, grid를 넓혀준다.
             */
            if (IsPostBack == false)
            {
                // Text set here is kept in view state, so this block runs only on the first
                // request and later postbacks keep the translated text.
                LabelMainTitle.Text = lclass.displayLanguageXML("m4.Holiday.aspx.LabelMainTitle", language_value);
                ButtonAdd.Text = lclass.displayLanguageXML("common.ADD", language_value);
                ButtonDelete.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonDelete", language_value);
                ButtonEdit.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonEdit", language_value);
                ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
                Labela1.Text = lclass.displayLanguageXML("m4.Holiday.aspx.Labela1", language_value);
                Labela2_2.Text = lclass.displayLanguageXML("m4.Holiday.aspx.Labela2_2", language_value);
                Labela3_2.Text = lclass.displayLanguageXML("m4.Holiday.aspx.Labela3_2", language_value);
                Labela4_2.Text = lclass.displayLanguageXML("m4.Holiday.aspx.Labela4_2", language_value);
                ButtonPanelAdd_Add.Text = lclass.displayLanguageXML("common.ADD", language_value);
                ButtonPanelAdd_Clear.Text = lclass.displayLanguageXML("common.CLEAR", language_value);
                ButtonPanelAdd_Cancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
                ButtonConfirmOK.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonConfirmOK", language_value);
                ButtonConfirmCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
                LabelDate.Text = lclass.displayLanguageXML("common.DATEWITHFORMAT", language_value);
                LabelHoliday.Text = lclass.displayLanguageXML("m4.Holiday.aspx.LabelHoliday", language_value);
                ConfirmButtonExtenderDelete.ConfirmText = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value);
                // Column 1 holds the date and column 2 the holiday. The delete, edit and selection
                // code reads those same cell indexes, so moving columns in the markup would break
                // them.
                DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.DATE", language_value);
                DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.HOLIDAY", language_value);
                RegularExpressionValidator1.ErrorMessage = lclass.displayLanguageXML("error.DATEFORMATERROR", language_value);
                RequiredFieldValidatorDate.ErrorMessage = lclass.displayLanguageXML("error.DATEMISSING", language_value);
                RequiredFieldValidatorHoliday.ErrorMessage = lclass.displayLanguageXML("error.HOLIDAYMISSING", language_value);


                // Later requests rebind only through the two page-change handlers or by reloading
                // after a redirect.
                BindGrid();
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Wires the two page-change events before base.OnInit runs the rest of initialisation.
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
            this.PagingHelper1.OnPageIndexChanged += new TaeyoNetLib.PagingHelper.PagingEventHandler(this.PagingHelper1_OnPageIndexChanged);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);

        }
        #endregion

        /// <summary>
        /// The grid's own pager and the paging helper both set CurrentPageIndex and then rebind, so
        /// either control can move the grid to a new page.
        /// </summary>
        private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }


        ////////////////////////////////////////////////////////
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            /*
             * 체크된 항목이 있는 상태에서 delete를 선택한 경우
             * 그리드에서 체크된 항목 전체 삭제
             */
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                // The checkbox is looked up by the ID "cmoInfo" in each grid row; the cast assumes
                // every row has one.
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");

                if (cb.Checked)
                {
                    // On the first checked row found, this inner loop goes through all rows from
                    // the top and deletes each checked one. The redirect then ends the request, so
                    // the outer loop never goes on.
                    for (int j = 0; j < DataGrid1.Items.Count; j++)
                    {
                        cb = (CheckBox)DataGrid1.Items[j].FindControl("cmoInfo");
                        if (cb.Checked)
                        {
                            string selected_date_value = DataGrid1.Items[j].Cells[1].Text;
                            string selected_holiday_value = DataGrid1.Items[j].Cells[2].Text;
                            if (!DeleteItem(selected_date_value, selected_holiday_value))
                            {
                                displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value));;
                                return;
                            }
                        }

                    }
                    // A successful delete reloads the page, which rebinds the grid and clears the
                    // checkboxes.
                    Response.Redirect("m4.Holiday.aspx");
                    return;
                }
            }
        }

        /*
         * delete를 취소해줌
         * 다시 main page로 redirct
         */
        protected void ButtonConfirmCancel_Click(object sender, EventArgs e)
        {
            // The redirect reloads the page anyway, so hiding the panel here matters only if the
            // redirect fails to end the request.
            PanelConfirm.Visible = false;
            Response.Redirect("m4.Holiday.aspx");
        }


        /*
         * 해당 date과 해당 holiday값을 받아와서
         * DB에서 삭제해준다.
         */
        public bool DeleteItem(string date_value, string holiday_value)
        {
            // Returns true only when at least one row was deleted, so a date and description pair
            // that matches nothing gives false.
            bool result = false;

            try
            {
                string connection_string = Global.global_DBServerIPAddress;
                NpgsqlConnection dbConn = new NpgsqlConnection( connection_string );
                dbConn.Open();

                // Rows are matched by their date and description text as shown in the grid cells,
                // not by sequence number, so every row with that exact pair is deleted.
                string deleteSQL = "DELETE FROM memorial_day WHERE memorial_date = @date"
                                                        + " AND description = @description";
                NpgsqlCommand dbCmd = new NpgsqlCommand( deleteSQL, dbConn );
                dbCmd.Parameters.AddWithValue("@date", date_value);
                dbCmd.Parameters.AddWithValue("@description", holiday_value);
                int return_OK = dbCmd.ExecuteNonQuery();
                dbConn.Close();

                if (return_OK > 0)
                {
                    result = true;
                }
            }
            catch (Exception err)
            {
                string errorMessage = err.Message + ", StackTrace : " + err.StackTrace;// connecting fail message
                // A connection or SQL error gives the same false as a delete that matched no rows,
                // and the caller shows one "fail to delete" alert for both.
                return false;
            }

            return result;
        }


        /*
         * delete를 하고, DataGrid1 를 다시 bind 해준다
         * 이함수에서 DataGrid1에 있는 모든 check된 항목에 대해 삭제해줌.
         * main으로 redirect
         */
        protected void ButtonConfirmOK_Click(object sender, EventArgs e)
        {
            // The same one-pass delete as ButtonDelete_Click, but started from the confirm panel.
            PanelConfirm.Visible = false;

            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");

                if (cb.Checked)
                {
                    string selected_date_value = DataGrid1.Items[i].Cells[1].Text;
                    string selected_holiday_value = DataGrid1.Items[i].Cells[2].Text;
                    // Deletes run one by one, each on its own connection, so rows deleted before a
                    // failure stay deleted and the loop stops at the failed row.
                    if (!DeleteItem(selected_date_value, selected_holiday_value))
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value));;
                        return;
                    }
                }
            }
            Response.Redirect("m4.Holiday.aspx");
        }

        /*
         * 체크된 한개의 date를 return하여준다.
         */
        public string GetSelectedDate()
        {
            // Scans from the top and returns the date of the first checked row. If more than one
            // row is checked, only that first one is used.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");

                if (cb.Checked)
                {
                    return DataGrid1.Items[i].Cells[1].Text;
                }
            }
            // An empty string means no row is checked.
            return "";
        }


        /*
         * 체크된 한개의 holiday를 return하여준다.
         */
        public string GetSelectedHoliday()
        {
            // Uses the same scan order as GetSelectedDate, so both return values from the same
            // row.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");

                if (cb.Checked)
                {
                    return DataGrid1.Items[i].Cells[2].Text;
                }
            }
            return "";
        }


        /*
         * data add panel에 해당정보를 넣어준다.
         * 해당 date, holiday 값 비교해서 그 seq값을 구해준다.
         */
        public bool DisplayInfToPanel(string date_value, string holiday_value)
        {
            // Looks the row up again by date and description, fills the panel's text boxes, and
            // puts memorial_seqno into LabelSeqNo for the later UPDATE.
            bool result = false;

            try
            {
                string connection_string = Global.global_DBServerIPAddress;
                NpgsqlConnection dbConn = new NpgsqlConnection( connection_string );
                dbConn.Open();

                // memorial_date is read below with GetString, so it must come back as text.
                string searchSQL = "SELECT memorial_date, description, memorial_seqno FROM memorial_day WHERE memorial_date = @date"
                                                                                        + " AND description = @description";
                NpgsqlCommand dbCmd = new NpgsqlCommand( searchSQL, dbConn );
                dbCmd.Parameters.AddWithValue("@date", date_value);
                dbCmd.Parameters.AddWithValue("@description", holiday_value);
                NpgsqlDataReader dbReader = dbCmd.ExecuteReader();

                // ClearAddPanel runs only when a match exists, so on a miss the panel keeps its
                // earlier contents.
                if (dbReader.HasRows)
                {
                    ClearAddPanel();
                    // If several rows share the same date and description, each one overwrites the
                    // boxes in turn and the last row read wins, including its sequence number.
                    while (dbReader.Read())
                    {
                        TextBoxDate.Text = dbReader.GetString(0);
                        TextBoxHoliday.Text = dbReader.GetString(1);
                        // LabelSeqNo keeps this number in view state until
                        // ButtonPanelAdd_Add_Click passes it to CheckSamedateExist_Update and
                        // UpdateItem.
                        LabelSeqNo.Text = dbReader.GetInt32(2).ToString();
                    }
                    dbReader.Close();
                    dbConn.Close();

                    result = true;
                }
                else
                {
                    dbReader.Close();
                    dbConn.Close();
                    // A miss closes the reader and the connection before returning false, so
                    // nothing is left open on this path.
                    return false;
                }
            }
            catch (Exception err)
            {
                string errorMessage = err.Message + ", StackTrace : " + err.StackTrace;// connecting fail message
                return false;

            }

            return result;
        }


        /*
         * grid의 항목을 선택후 edit 
         */
        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            // Page_Load has already set this value on the same request; it is read again from the
            // session here.
            language_value = Session["language"].ToString();

            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
                /*
                     * grid에 있는님 중 체크가된 항목이 정보를 구한다.
                     */
                if (cb.Checked)
                {
                    // Closes the add panel if it happens to be open, before the panel is refilled
                    // for this row.
                    HidePanel_EnableFunctionButton();

                    /*
                     * 해당정보의 date 와 holiday 정보를 구해서
                     * DB에서 해당항목의 모든 정보를 구해
                     * data add panel에 표시해준다.
                     */
                    string selected_date_value = GetSelectedDate();
                    // Both getters scan again from the top, so they return the first checked row,
                    // the same row this loop stopped at.
                    string selected_holiday_value = GetSelectedHoliday();
                    // Only a true result switches the page into edit mode; a lookup miss or error
                    // just shows an alert and leaves the grid showing.
                    if (DisplayInfToPanel(selected_date_value, selected_holiday_value))
                    {
                        // The panel's single submit button reads this mode to choose the UPDATE
                        // path over the INSERT path.
                        LabelTempForType.Text = "EDIT";
                        PanelAdd.Visible = true;
                        DataGrid1.Visible = false;
                        PagingHelper1.Visible = false;
                        ButtonPanelAdd_Add.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonPanelAdd_Update", language_value);

                        // The four buttons stay disabled until cancel re-enables them or a
                        // redirect reloads the page.
                        ButtonRestore.Enabled = false;
                        ButtonEdit.Enabled = false;
                        ButtonAdd.Enabled = false;
                        ButtonDelete.Enabled = false;
                    }
                    else
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
                    }
                    // Returns after the first checked row whether the edit opened or not, so only
                    // one row is ever edited per click.
                    return;
                }
            }
        }


        /*
         * 데이터를 취소해주는 버튼
         * 다시 main page로 이동
         */
        protected void ButtonPanelAdd_Cancel_Click(object sender, System.EventArgs e)
        {
            // Restores the grid view without a redirect or a rebind. The grid's rows come back
            // from view state, and the mode label keeps its old value until the next add or edit
            // sets it.
            PanelAdd.Visible = false;
            DataGrid1.Visible = true;
            LabelSeqNo.Text = "";
            PagingHelper1.Visible = true;

            ButtonRestore.Enabled = true;
            ButtonEdit.Enabled = true;
            ButtonAdd.Enabled = true;
            ButtonDelete.Enabled = true;
        }


        /*
         * AddPanel 에 텍스트박스 비워주는 함수
         */
        public void ClearAddPanel()
        {
            // Clears the text boxes and moves the calendar back to today's date. The date box is
            // filled only when a new day is picked.
            TextBoxDate.Text = "";
            TextBoxHoliday.Text = "";
            // Only the calendar's selection moves; the date text box stays empty until
            // Calendar1_SelectionChanged fills it.
            Calendar1.SelectedDate = System.DateTime.Now.Date;
        }


        /*
         * 텍스트 박스 비워주는 버튼
         * Clear내용을 삭제해줌
         */
        protected void ButtonPanelAdd_Clear_Click(object sender, System.EventArgs e)
        {
            // Used in both add and edit mode. In edit mode LabelSeqNo is left as it is, so the
            // next update still targets the same row.
            ClearAddPanel();
        }


        /*
         * 해당 date값을 가지고 DB를 검색하여
         * 같은 date가 존재하는지 여부를 확인하여 true or false로 값을 리턴.
         */
        private bool CheckSamedateExist(string d)
        {
            // Returns true when any row already has this date, so at most one holiday per date can
            // be added.
            string connection_string = Global.global_DBServerIPAddress;
            NpgsqlConnection dbConn = new NpgsqlConnection( connection_string );
            dbConn.Open();
            
            // Only whether a row exists matters; the sequence number selected here is never read.
            string searchSQL = "SELECT memorial_seqno FROM memorial_day WHERE memorial_date = @date";
            NpgsqlCommand dbCmd = new NpgsqlCommand( searchSQL, dbConn );
            dbCmd.Parameters.AddWithValue("@date", d);
            NpgsqlDataReader dbReader = dbCmd.ExecuteReader();

            // The reader is not closed here; only the connection is closed, on both branches.
            if (dbReader.HasRows)
            {
                dbConn.Close();
                return true;
            }
            else
            {
                dbConn.Close();
                return false;
            }
        }


        /*
         * 해당 date값을 가지고 DB를 검색하여
         * 같은 date가 존재하는지 여부를 확인하여 true or false로 값을 리턴. (수정시에만 사용)
         */
        private bool CheckSamedateExist_Update(string d, string seq)
        {
            // Like CheckSamedateExist but ignores the row being edited. Editing seq 7 to date
            // "03-05" returns true only if some other row, say seq 9, already has "03-05".
            string connection_string = Global.global_DBServerIPAddress;
            NpgsqlConnection dbConn = new NpgsqlConnection( connection_string );
            dbConn.Open();

            // seq comes from LabelSeqNo as text and is cast to integer by the database. Text that
            // is not a number makes the query throw, and nothing here catches that.
            string searchSQL = "SELECT memorial_seqno FROM memorial_day WHERE memorial_date = @date"
                                                + " AND memorial_seqno <> CAST(@seq AS integer)";
            NpgsqlCommand dbCmd = new NpgsqlCommand( searchSQL, dbConn );
            dbCmd.Parameters.AddWithValue("@date", d);
            dbCmd.Parameters.AddWithValue("@seq", seq);
            NpgsqlDataReader dbReader = dbCmd.ExecuteReader();

            if (dbReader.HasRows)
            {
                dbConn.Close();
                return true;
            }
            else
            {
                dbConn.Close();
                return false;
            }
        }


        /*
         * 해당 날짜와 휴일을 받아
         * add된 상태 혹은 update된 상태의 값을 불러와
         * DB에 추가 혹은 update를 하고
         * main page로 redirect (reloading)
         */
        protected void ButtonPanelAdd_Add_Click(object sender, EventArgs e)
        {
            // The validators for date format and required fields run first. If any fails, the
            // validation summary shows the errors and nothing is written.
            if (!Page.IsValid)
            {
                return;
            }
            else if ((TextBoxDate.Text == "") || (TextBoxHoliday.Text == ""))
            {
                // Unlike the other messages, this one goes to the panel's label and not to an
                // alert.
                LabelAddAndEditPanelInfo.Text = lclass.displayLanguageXML("common.INPUTALLVALUE", language_value);
                return;
            }
            // Only the holiday text is trimmed. The date is passed on exactly as typed or as
            // picked from the calendar.
            TextBoxHoliday.Text = TextBoxHoliday.Text.Trim();
            /*
             * data add panel이 add mode 일경우
             */
            if (LabelTempForType.Text == "ADD")
            {
                // Add mode refuses a date that is already used, before any INSERT.
                if (CheckSamedateExist(TextBoxDate.Text))
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.SAMEDATEEXIST", language_value));
                    return;
                }

                // On success the redirect reloads the page with the new row; on failure the panel
                // stays open with the typed values.
                if (AddItem(TextBoxDate.Text, TextBoxHoliday.Text))
                {
                    Response.Redirect("m4.Holiday.aspx");
                }
                else
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value));
                    return;
                }
            }

            /*
             * data add panel이 Edit mode 일경우
             * LabelSeqNo 텍스트박스 까지 불러옴.
             */
            else if (LabelTempForType.Text == "EDIT")
            {
                // Edit mode refuses the date only if a row other than this one already holds it,
                // so saving with an unchanged date is allowed.
                if (CheckSamedateExist_Update(TextBoxDate.Text, LabelSeqNo.Text))
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.SAMEDATEEXIST", language_value));
                    return;
                }

                // The row to change is chosen by its sequence number from LabelSeqNo, not by its
                // old date or description.
                if (UpdateItem(TextBoxDate.Text, TextBoxHoliday.Text, LabelSeqNo.Text))
                {
                    Response.Redirect("m4.Holiday.aspx");
                }
                else
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                }
            }
        }


        /*
         * add버튼을 누르면
         * DB에 삽입해준다 DB에 insert
         */
        public bool AddItem(string data_value, string holiday_value)
        {
            // Gives true only when the INSERT reports at least one affected row; any exception
            // gives false.
            bool result = false;

            try
            {
                string connection_string = Global.global_DBServerIPAddress;
                NpgsqlConnection dbConn = new NpgsqlConnection( connection_string );
                dbConn.Open();

                string insertSQL;
                // memorial_seqno is not in the column list, so the database must fill it in for
                // new rows.
                insertSQL = "INSERT INTO memorial_day(memorial_date, description) VALUES ( ";

                insertSQL = insertSQL + "@date , @description);";

                NpgsqlCommand dbCmd = new NpgsqlCommand( insertSQL, dbConn );
                dbCmd.Parameters.AddWithValue("@date", data_value);
                dbCmd.Parameters.AddWithValue("@description", holiday_value);
                int return_OK = dbCmd.ExecuteNonQuery();   // insert
                dbConn.Close();

                // A plain single-row INSERT reports 1 on success, so this check passes for a
                // normal insert.
                if (return_OK > 0)
                {
                    result = true;
                }
            }
            catch (Exception err)
            {
                string errorMessage = err.Message + ", StackTrace : " + err.StackTrace;// connecting fail message
                return false;
            }
            return result;
        }


        /*
         * update버튼을 누르면
         * 해당수정사이의 값을 비교하여
         * 수정후의 값을 DB에 update해준다.
         */
        public bool UpdateItem(string date_value, string holiday_value, string seq_value)
        {
            // Gives false both when no row has the given sequence number, which leaves 0 rows
            // updated, and when the update throws.
            bool result = false;

            try
            {
                string connection_string = Global.global_DBServerIPAddress;
                NpgsqlConnection dbConn = new NpgsqlConnection( connection_string );
                dbConn.Open();

                // Date and description are both overwritten, even if only one of them was changed
                // in the panel.
                string updateSQL = "UPDATE memorial_day SET memorial_date = @date, description = @description"
                                                        + " WHERE memorial_seqno = CAST(@seq AS integer)";

                NpgsqlCommand dbCmd = new NpgsqlCommand( updateSQL, dbConn );
                dbCmd.Parameters.AddWithValue("@date", date_value);
                dbCmd.Parameters.AddWithValue("@description", holiday_value);
                // Passed as a string; the SQL cast turns it into the integer key. An empty
                // LabelSeqNo makes the cast fail, and the catch returns false.
                dbCmd.Parameters.AddWithValue("@seq", seq_value);
                int return_OK = dbCmd.ExecuteNonQuery();   // update
                dbConn.Close();

                // The update matches one row at most by sequence number, so a success reports 1
                // affected row.
                if (return_OK > 0)
                {
                    result = true;
                }
            }
            catch (Exception err)
            {
                string errorMessage = err.Message + ", StackTrace : " + err.StackTrace;// connecting fail message
                return false;
            }

            return result;
        }



        protected void ButtonAdd_Click(object sender, System.EventArgs e)
        {
            // Read again from the session, even though Page_Load has already set it on this
            // request.
            language_value = Session["language"].ToString();

            HidePanel_EnableFunctionButton();
            // The mode flag is read by ButtonPanelAdd_Add_Click on the next postback to take the
            // INSERT path.
            LabelTempForType.Text = "ADD";
            PanelAdd.Visible = true;
            DataGrid1.Visible = false;
            // Puts the submit button's text back to "add", because edit mode may have changed it
            // to "update".
            ButtonPanelAdd_Add.Text = lclass.displayLanguageXML("common.ADD", language_value);
            ClearAddPanel();

            /*
             * 페이지네이션(page 표시) 안보이게
             * data add panal visible true, DataGrid1 visible false
             * restore, edit, add, delete 버튼 disable
             */
            PagingHelper1.Visible = false;


            // Disabled so the user cannot start another add, edit or delete while the panel is
            // open; cancel or a redirect re-enables them.
            ButtonRestore.Enabled = false;
            ButtonEdit.Enabled = false;
            ButtonAdd.Enabled = false;
            ButtonDelete.Enabled = false;
        }

        /*
         * reloading main page( holiday 페이지)
         */
        protected void ButtonRestore_Click(object sender, System.EventArgs e)
        {
            // The redirect throws away all view state, so the mode label, the sequence number and
            // the checkboxes all start fresh.
            HidePanel_EnableFunctionButton();
            Response.Redirect("m4.Holiday.aspx");
        }

        /// <summary>
        /// The paging helper's own page-change path: it sets the grid's page and rebinds, just as
        /// DataGrid1_PageIndexChanged does.
        /// </summary>
        private void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid();
        }


        /*
         * 달력에서 선택한 날짜를 텍스트박스에 표시하는 함수
         */
        protected void Calendar1_SelectionChanged(object sender, System.EventArgs e)
        {
            // Only month and day are kept, with invariant formatting; picking month 3, day 5 puts
            // "03-05" in the box, and the year is dropped.
            TextBoxDate.Text = Calendar1.SelectedDate.ToString("MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }

    }


}
