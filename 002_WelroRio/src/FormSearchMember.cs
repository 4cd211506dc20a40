/*
 * Runs a member search screen over three sources, chosen by category: Shared (a server search
 * through the main form's web handler, with the page count taken as the total divided by 100),
 * Outlook (device contacts copied into a local table and then filtered), and LDAP (a proxy search
 * whose matches arrive one row per callback). All three feed the same grid, whose DataSource is
 * switched to the matching table, and ChangeListColumns adds or removes the checkbox and status
 * columns to fit. Server and LDAP results come back through delegates and are moved onto the UI
 * thread before the grid is bound. A 5-second timer stops a server search that has not answered.
 * The two-argument constructor builds the full search screen, and the three-argument one builds a
 * picker whose OK menu hands back the chosen member through public fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;

namespace WelroRio
{
    public partial class FormSearchMember : Form
    {
        /// <summary>
        /// Output of the picker mode: menuItemOKforIMandFS_Click sets this to the selected row's
        /// user_key as hex text, and the Cancel menu resets it to empty.
        /// </summary>
        public string selectedMemberHexKey = "";
        /// <summary>
        /// Output of the picker mode: the selected row's first_name, or empty after Cancel.
        /// </summary>
        public string selectedMemberName = "";
        /// <summary>
        /// Output of the picker mode: the selected row's user_id, set only by the OK menu.
        /// </summary>
        public string selectedUserID = "";

        /// <summary>
        /// Last query sent for the current category. The Shared search compares it with the text
        /// box to choose between a new search and the next page, and switching category empties it
        /// so the next search starts fresh. For LDAP it stores the built "CN=*...*" filter rather
        /// than the raw text.
        /// </summary>
        private string                      strSearchInput = string.Empty;
        /// <summary>
        /// Write-only. If a caller sets it before the form loads, FormSearchMember_Load sees a
        /// non-empty value and runs a Shared search at once.
        /// </summary>
        public string InputSearch
        {
            set
            {
                strSearchInput = value;
                this.txtbxInputSearch.Text = strSearchInput;
            }
        }
        /// <summary>
        /// Picker or default mode. It decides which constructor path set up the menus, and whether
        /// a cell click also turns the OK menu on or off.
        /// </summary>
        private SEARCH_MEMBER_FORM_TYPE     searchMemberFormType;
        /// <summary>
        /// Shared search results. The web handler fills Tables[0] through a ref argument and a
        /// callback, and the grid binds to that table's DefaultView.
        /// </summary>
        private System.Data.DataSet         dbSearchResult = null;
        /// <summary>
        /// LDAP results, built up one row per RcvLdapProxySearchResult callback. Only the
        /// two-argument constructor creates it, so it stays null in picker mode.
        /// </summary>
        private System.Data.DataTable       dtLDAPSearchResult = null;
        /// <summary>
        /// All device contacts, loaded once in FormSearchMember_Load. Each Outlook search filters
        /// this table.
        /// </summary>
        private System.Data.DataTable       dtOutlook = null;     
        /// <summary>
        /// Holds the rows that matched the latest Outlook filter. It is created lazily with
        /// dtOutlook's schema, and the grid and the detail lookup read from it.
        /// </summary>
        private System.Data.DataTable       dtSearchOutlook = null;

        /// <summary>
        /// Active source: 0 Shared, 1 Outlook, 2 LDAP. SetCategory keeps it in step with the
        /// radio-style buttons.
        /// </summary>
        private int                         iCategory = 0;
        /// <summary>
        /// Paging state for Shared searches. iTotalCount comes from the count query, iTotalPageNum
        /// is derived from it, and iCurrentPageNum is the zero-based page most recently requested.
        /// </summary>
        private int                         iTotalCount = 0;
        private int                         iTotalPageNum = 0;
        private int                         iCurrentPageNum = 0;

        private FormMain                    frmMainWnd = null;
        private FormUserInfoShared          frmSharedUserInfo = null;
        private FormUserInfoOutlook         frmUserInfoElse = null;

        private UCClientHandler             welroRioHandler;

        /// <summary>
        /// Callback handed to the LDAP proxy request. It is created once and reused for later
        /// searches.
        /// </summary>
        private OnRcvLdapProxySearchInd     delLdapSearchResult = null;
        /// <summary>
        /// Callback the web handler calls with a Shared result DataSet. It is created once and then
        /// reused.
        /// </summary>
        private OnGetAllUserSearchResult    delegateUserSearch = null;
         
        /// <summary>
        /// Picker-mode constructor. It hides the Outlook, LDAP and select-all buttons, sets the
        /// width of the checkbox and detail columns to 0, uses the OK/Cancel menu, and builds no
        /// LDAP table.
        /// </summary>
        public FormSearchMember(FormMain frmMain, UCClientHandler ucsClientHandler, SEARCH_MEMBER_FORM_TYPE smft)
        {
            InitializeComponent();

            frmMainWnd = frmMain;
            welroRioHandler = ucsClientHandler;
            searchMemberFormType = smft;

            // Images must be set after InitializeComponent has created the buttons and columns.
            InitFormControlAndImage();
            this.rescoImgBtnLDAP.Visible = false;
            this.rescoImgBtnOutlook.Visible = false;
            this.rescoImgBtnListAllCheck.Visible = false;

            // Full-row selection and the "...Sel" styles show which single row is picked, since
            // the checkbox column is collapsed in this mode.
            rescoGridSearch.FullRowSelect = true;
            columnIMStatus.SelectionStyle = "StatusIconCellSel";
            columnPhoneStatus.SelectionStyle = "StatusIconCellSel";
            columnName.SelectionStyle = "NameTextCellSel";
            columnMulti.MinimumWidth = 0;
            columnMulti.Width = 0;
            columnDetailInfo.Width = 0;
            
            this.Menu = this.mainMenuSearchMForIMandFS;
            // Stays off until a cell click selects a row whose second grid column is non-zero; see
            // rescoGridSearchCell_Click.
            this.menuItemOKforIMandFS.Enabled = false;
            SetCategory(0);
            
            MakeOutlookTable("OutlookTable");

            // Picker mode uses its own title string, and the rest of the labels match the default
            // constructor.
            this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmsearch_forim_title");
            this.rescoImgBtnShared.TextDefault = FormMain.multiLang.GetStringByID("common_shared");
            this.rescoImgBtnOutlook.TextDefault = FormMain.multiLang.GetStringByID("common_outlook");
            this.columnName.HeaderText = FormMain.multiLang.GetStringByID("frmsearch_field_name");
            this.columnDetailInfo.HeaderText = FormMain.multiLang.GetStringByID("frmsearch_field_detail");
            this.menuItemSelect.Text = FormMain.multiLang.GetStringByID("common_select");
            this.menuItemClose.Text = FormMain.multiLang.GetStringByID("common_close");
            this.menuItemOKforIMandFS.Text = FormMain.multiLang.GetStringByID("common_ok");
            
        }

        /// <summary>
        /// Default-mode constructor: the full search screen with Close/Select menu, starting on the
        /// Shared category, with both the LDAP and Outlook tables built.
        /// </summary>
        public FormSearchMember(FormMain frmMain, UCClientHandler ucsClientHandler)
        {
            InitializeComponent();

            frmMainWnd = frmMain;
            welroRioHandler = ucsClientHandler;
            searchMemberFormType = SEARCH_MEMBER_FORM_TYPE.SEARCH_MEMBER_FORM_DEFALT;
            
            InitFormControlAndImage();
            this.Menu = this.mainMenuSearchM;
            SetCategory(0);

            MakeLDAPUserInfoTable("ldapsearchresult");
            MakeOutlookTable("OutlookTable");

            this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmsearch_title");
            this.rescoImgBtnShared.TextDefault = FormMain.multiLang.GetStringByID("common_shared");
            this.rescoImgBtnOutlook.TextDefault = FormMain.multiLang.GetStringByID("common_outlook");
            this.columnName.HeaderText = FormMain.multiLang.GetStringByID("frmsearch_field_name");
            this.columnDetailInfo.HeaderText = FormMain.multiLang.GetStringByID("frmsearch_field_detail");
            this.menuItemSelect.Text = FormMain.multiLang.GetStringByID("common_select");
            this.menuItemClose.Text = FormMain.multiLang.GetStringByID("common_close");
            this.menuItemOKforIMandFS.Text = FormMain.multiLang.GetStringByID("common_ok");

        }

        /// <summary>
        /// Sets the runtime images for the title bar, the three radio-style category buttons (each
        /// with unselected and selected images), the search button and the select-all checkbox. The
        /// status columns share the main form's image lists, so icon indexes match the main window.
        /// </summary>
        private void InitFormControlAndImage()
        {
            this.rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;

            this.rescoImgBtnShared.ImageVgaDefault = Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnShared.ImageVgaPressed = Properties.Resources.bt_radio_select;
            this.rescoImgBtnLDAP.ImageVgaDefault = Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnLDAP.ImageVgaPressed = Properties.Resources.bt_radio_select;
            this.rescoImgBtnOutlook.ImageVgaDefault = Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnOutlook.ImageVgaPressed = Properties.Resources.bt_radio_select;

            this.rescoImgBtnSearch.ImageVgaDefault = Properties.Resources.icon_search_normal;
            this.rescoImgBtnSearch.ImageVgaPressed = Properties.Resources.icon_search_touch;
            this.rescoImgBtnListAllCheck.ImageVgaDefault = Properties.Resources.checkbox_normal;
            this.rescoImgBtnListAllCheck.ImageVgaPressed = Properties.Resources.checkbox_select;

            this.columnIMStatus.ImageList = FormMain.imgListIM;
            this.columnPhoneStatus.ImageList = FormMain.imgListPhone;
        }

        /// <summary>
        /// Builds the Outlook contact schema. The column names match the grid's DataMember names
        /// (isselected, first_name), so the table can be bound straight to the grid.
        /// </summary>
        private void MakeOutlookTable(string strTableName)
        {
            // The table is created only once. Reset then drops any earlier columns and rows so the
            // schema can be rebuilt without duplicate column names.
            if (dtOutlook == null)
            {
                dtOutlook = new System.Data.DataTable(strTableName);
            }
            dtOutlook.Reset();
            
            System.Data.DataColumn dc;
            // serialkey auto-increments 0, 1, 2... as contacts are added. It is the key the
            // Outlook detail view uses to find a row again after filtering.
            dc = new DataColumn("serialkey");
            dc.DataType = Type.GetType("System.Int32");
            dc.AllowDBNull = true;
            dc.AutoIncrementSeed = 0;		//자동 증가될 값의 시작값..
            dc.AutoIncrementStep = 1;		//자동 증가될 값..
            dc.AutoIncrement = true;		//자동 증가 여부
            dtOutlook.Columns.Add(dc);

            // isselected is non-null with default 0, so rows added without it still bind cleanly
            // to the checkbox column.
            dc = new DataColumn("isselected");
            dc.DataType = Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("full_name");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("first_name");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("last_name");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("nickname");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("office_name");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("office_department");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("home_telephone");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("office_telephone");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("cellular_phone");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);

            dc = new System.Data.DataColumn("email_address1");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtOutlook.Columns.Add(dc);
             
        }

        /// <summary>
        /// Copies every Pocket Outlook contact into dtOutlook, one row each. The session is
        /// disposed by the using block even when an error occurs.
        /// </summary>
        private void TransmitOutlookToTable()
        {
            using (Microsoft.WindowsMobile.PocketOutlook.OutlookSession os = new Microsoft.WindowsMobile.PocketOutlook.OutlookSession())
            {
                try
                {
                    if (os.Contacts.Items.Count > 0)
                    {
                        System.Data.DataRow dr = null;
                        string strName = string.Empty;
                        foreach (Microsoft.WindowsMobile.PocketOutlook.Contact c in os.Contacts.Items)
                        {
                            dr = dtOutlook.NewRow();
                            dr["isselected"] = 0;
                            // Joins first and last name with a space and trims. For example, an
                            // empty FirstName and a LastName of "Lee" gives " Lee", which becomes
                            // "Lee". The same text goes into full_name and first_name, because the
                            // grid displays first_name.
                            strName = c.FirstName + " " + c.LastName;
                            dr["full_name"] = strName.Trim();
                            dr["first_name"] = strName.Trim();
                            dr["last_name"] = c.LastName;
                            dr["nickname"] = c.Nickname;
                            dr["office_name"] = c.CompanyName;
                            dr["office_department"] = c.Department;
                            dr["office_telephone"] = c.BusinessTelephoneNumber;
                            dr["home_telephone"] = c.HomeTelephoneNumber;
                            dr["cellular_phone"] = c.MobileTelephoneNumber;
                            dr["email_address1"] = c.Email1Address;
                            dtOutlook.Rows.Add(dr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as the contacts store being unavailable, is shown as a
                    // message. Rows added before the failure stay in the table.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
               

        }

        /// <summary>
        /// Builds the LDAP result schema, a subset of the Outlook columns. serialkey here has no
        /// auto-increment; RcvLdapProxySearchResult fills it with the row count.
        /// </summary>
        public void MakeLDAPUserInfoTable(string strTableName)
        {
            if (dtLDAPSearchResult == null)
            {
                dtLDAPSearchResult = new System.Data.DataTable(strTableName);
            }
            dtLDAPSearchResult.Reset();

            System.Data.DataColumn dc;
            dc = new DataColumn("serialkey");
            dc.DataType = Type.GetType("System.Int32");
            dc.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(dc);

            dc = new DataColumn("isselected");
            dc.DataType = Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dtLDAPSearchResult.Columns.Add(dc);

            dc = new System.Data.DataColumn("first_name");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(dc);

            dc = new System.Data.DataColumn("nickname");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(dc);

            dc = new System.Data.DataColumn("office_name");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(dc);

            dc = new System.Data.DataColumn("office_department");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(dc);

            dc = new System.Data.DataColumn("office_telephone");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(dc);

            dc = new System.Data.DataColumn("cellular_phone");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(dc);

            dc = new System.Data.DataColumn("email_address1");
            dc.DataType = Type.GetType("System.String");
            dc.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(dc);

        }

        /// <summary>
        /// Binds the Shared results to the grid. It can be called from the web handler's callback
        /// thread.
        /// </summary>
        public void UpdateGridWithSearchResult()
        {
            // InvokeRequired is true off the grid's creating thread. The method then re-runs
            // itself on the UI thread through Invoke and returns, so grid members are only touched
            // on that thread.
            if (this.rescoGridSearch.InvokeRequired == true)
            {
                this.rescoGridSearch.Invoke(new OnUpdateGridWithSearchResult(UpdateGridWithSearchResult), new object[] { });
                return;
            }

            rescoGridSearch.Rows.Clear();
            // Binds the DefaultView of the first table, so the grid follows that table's rows.
            this.rescoGridSearch.DataSource = this.dbSearchResult.Tables[0].DefaultView;
            rescoGridSearch.Update();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Callback for a Shared search page. It stops the timeout timer, fills empty status cells
        /// with 0, adds the checkbox column, and rebinds the grid.
        /// </summary>
        public void OnReceiveUserSearchResult(System.Data.DataSet dbSearchResult)
        {
            try
            {
                // Turning the timer off first stops timerFunction_Tick from aborting a search that
                // has already answered.
                this.timerFunction.Enabled = false;
                this.dbSearchResult = dbSearchResult;
                // Both checks guard the Rows access: a DataSet with no tables, or a table with no
                // rows, goes to the "no item" message instead.
                if (this.dbSearchResult.Tables.Count > 0 && this.dbSearchResult.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in dbSearchResult.Tables[0].Rows)
                    {
                        // DBNull status values become 0 so the status columns always hold an index
                        // for their image lists.
                        if (dr["im_status"] == System.DBNull.Value)
                        {
                            dr["im_status"] = 0;
                        }
                        if (dr["phone_status"] == System.DBNull.Value)
                        {
                            dr["phone_status"] = 0;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(FormMain.multiLang.GetStringByID("frmsearch_msg_noitem"));
                }
                // The server table has no isselected column. This adds one (Int32, default 0) so
                // columnMulti has data to bind to.
                System.Data.DataColumn dcv = new DataColumn("isselected");
                dcv.DataType = Type.GetType("System.Int32");
                dcv.AllowDBNull = false;
                dcv.DefaultValue = 0;
                dbSearchResult.Tables[0].Columns.Add(dcv);

                this.UpdateGridWithSearchResult();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs even after an exception, so the wait cursor set by the search path is
                // always cleared.
                Cursor.Current = Cursors.Default;
            }   
        }

        /// <summary>
        /// Loads the Outlook contacts once for this form. If InputSearch was set beforehand, it
        /// runs page 0 of a Shared search right away.
        /// </summary>
        private void FormSearchMember_Load(object sender, EventArgs e)
        {
            rescoImgBtnListAllCheck.Location = new Point(6, 5);
            // A fresh DataSet is needed for the ref argument that the web handler fills.
            this.dbSearchResult = new DataSet();
            TransmitOutlookToTable();

            if (strSearchInput.Length > 0)
            {
                if (dbSearchResult != null)
                {
                   dbSearchResult.Clear();
                }
                rescoGridSearch.Rows.Clear();

                if (strSearchInput.Length > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The 5000 ms timer acts as a timeout: if OnReceiveUserSearchResult has not
                    // stopped it by then, timerFunction_Tick aborts the call.
                    timerFunction.Enabled = true;
                    // The count query comes first. Its result decides the number of pages, and a
                    // false return skips the data request.
                    if (frmMainWnd.WebHandler.GetAllUserInfoCountFromSearchStr(strSearchInput, ref iTotalCount))
                    {
                        if (delegateUserSearch == null)
                        {
                            delegateUserSearch = new OnGetAllUserSearchResult(this.OnReceiveUserSearchResult);
                        }

                        // Pages of 100 rounded up. For example, 250 matches gives 250/100 = 2, and
                        // the remainder 50 raises it to 3 pages. Here 50 matches gives 1 page.
                        iTotalPageNum = iTotalCount / 100;
                        if ((iTotalCount % 100) > 0)
                        {
                            iTotalPageNum++;
                        }

                        iCurrentPageNum = 0;
                        // Requests page 0. The result arrives through delegateUserSearch.
                        frmMainWnd.WebHandler.GetAllUserInfoFromSearchStrWithOffSet(strSearchInput, iCurrentPageNum, ref dbSearchResult, delegateUserSearch);
                    }
                }
            }

        }
         
        /// <summary>
        /// Only one category is checked at a time: Shared for 0, Outlook for 1, LDAP for 2. Any
        /// other value unchecks all three and is still stored.
        /// </summary>
        private void SetCategory(int iSet)
        {
            this.rescoImgBtnShared.Checked = (iSet == 0);
            this.rescoImgBtnOutlook.Checked = (iSet == 1);
            this.rescoImgBtnLDAP.Checked = (iSet == 2);
            this.iCategory = iSet;
        }

        /// <summary>
        /// Switching to Shared shows the select-all checkbox and clears the grid. Paging and the
        /// remembered query are reset only when the category actually changes, so pressing Shared
        /// again keeps the current paging.
        /// </summary>
        private void rescoImgBtnShared_MouseDown(object sender, MouseEventArgs e)
        {
            rescoImgBtnListAllCheck.Visible = true;
            rescoGridSearch.Rows.Clear();
            if (this.iCategory != 0)
            {
                iTotalCount = 0;
                iTotalPageNum = 0;
                iCurrentPageNum = 0;
                this.strSearchInput = string.Empty;
            }
            SetCategory(0);
        }

        /// <summary>
        /// Switching to Outlook clears the grid. It resets the Shared paging and the remembered
        /// query only when coming from another category.
        /// </summary>
        private void rescoImgBtnOutlook_MouseDown(object sender, MouseEventArgs e)
        {
            // The select-all checkbox is used only with Shared, so it is unchecked and hidden
            // here.
            this.rescoImgBtnListAllCheck.Checked = false;
            rescoImgBtnListAllCheck.Visible = false;
            this.rescoGridSearch.Rows.Clear();
            if (this.iCategory != 1)
            {
                iTotalCount = 0;
                iTotalPageNum = 0;
                iCurrentPageNum = 0;
                this.strSearchInput = string.Empty;
            } 
            SetCategory(1);
        }

        /// <summary>
        /// Switching to LDAP follows the same pattern as Outlook: hide select-all, clear the grid,
        /// reset state only on a real category change.
        /// </summary>
        private void rescoImgBtnLDAP_MouseDown(object sender, MouseEventArgs e)
        {
            this.rescoImgBtnListAllCheck.Checked = false;
            rescoImgBtnListAllCheck.Visible = false;
            this.rescoGridSearch.Rows.Clear();
            if (this.iCategory != 2)
            {
                iTotalCount = 0;
                iTotalPageNum = 0;
                iCurrentPageNum = 0;
                this.strSearchInput = string.Empty;
            }
                
            SetCategory(2);
        }

        /// <summary>
        /// Close menu of the default mode: clears the grid and releases the Shared result set
        /// before closing. The Closing handler then disposes the rest.
        /// </summary>
        private void FormCloseMenu_Click(object sender, EventArgs e)
        {
            rescoGridSearch.Rows.Clear();
            if (dbSearchResult != null)
            {
                this.dbSearchResult.Reset();
                this.dbSearchResult.Dispose();
            }
             
            this.Close();
        }

        /// <summary>
        /// Only Shared results respond to cell clicks. The click flips the value in the first grid
        /// column between 0 and 1, and in picker mode it also turns the OK menu on or off.
        /// </summary>
        private void rescoGridSearchCell_Click(object sender, Resco.Controls.SmartGrid.CellEventArgs e)
        {
            if (iCategory == 0)
            {
                try
                {
                    // Uses the grid's selected cell rather than the event arguments to find the
                    // row. A negative index means no row is selected, and nothing is done.
                    int iIndex = this.rescoGridSearch.SelectedCell.RowIndex;

                    if (iIndex >= 0)
                    {
                        // Any non-zero value becomes 0 and 0 becomes 1. The cast expects an int in
                        // that cell.
                        this.rescoGridSearch.Cells[iIndex, 0].Data = ((int)this.rescoGridSearch.Cells[iIndex, 0].Data != 0) ? 0 : 1;
                        if (searchMemberFormType == SEARCH_MEMBER_FORM_TYPE.SEARCH_MEMBER_FORM_IM_OR_FS)
                        {
                            // The OK menu is enabled only when the selected row's second grid
                            // column holds a non-zero value.
                            if ((int)this.rescoGridSearch.Cells[iIndex, 1].Data == 0)
                            {
                                this.menuItemOKforIMandFS.Enabled = false;
                            }
                            else
                            {
                                this.menuItemOKforIMandFS.Enabled = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        // List의 특정열의 CheckBox 상태를 모두 (Check) or (UnCheck) 
        private void rescoImgBtnAllListCheckBox_Check(object sender, EventArgs e)
        {

            // Sets the first-column cell of every grid row to the same state as the select-all
            // button.
            if (this.rescoImgBtnListAllCheck.Checked)
            {
                for (int i = 0; i < this.rescoGridSearch.Rows.Count; i++)
                {
                    this.rescoGridSearch.Cells[i, 0].Data = true;
                }
            }
            else
            {
                for (int i = 0; i < this.rescoGridSearch.Rows.Count; i++)
                {
                    this.rescoGridSearch.Cells[i, 0].Data = false;
                }
            }
        }

        /// <summary>
        /// Disposes the buttons, grid, image contents, data tables and any open detail form when
        /// the form closes, and nulls the fields so later callbacks see null.
        /// </summary>
        private void FormSearchMember_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.rescoImgBtnTitle.Dispose();
            this.rescoImgBtnShared.Dispose();
            this.rescoImgBtnOutlook.Dispose();
            this.rescoImgBtnLDAP.Dispose();
            this.rescoImgBtnSearch.Dispose();
             
            rescoGridSearch.Rows.Clear();
            this.rescoGridSearch.Dispose(); 

            this.imgListIM.Images.Clear();
            this.imgListPhone.Images.Clear();
            this.imgListDetail.Images.Clear();

            if (dbSearchResult != null)
            {
                dbSearchResult.Dispose();
                dbSearchResult = null;
            }
            
            // The LDAP table is disposed only when it holds rows. The field is set to null in
            // every case, so RcvLdapProxySearchResult then skips its work.
            if (dtLDAPSearchResult != null)
            {
                if (dtLDAPSearchResult.Rows.Count > 0)
                {
                    dtLDAPSearchResult.Rows.Clear();
                    dtLDAPSearchResult.Dispose();
                }
                dtLDAPSearchResult = null;
            }

            if (dtOutlook != null)
            {
                if (dtOutlook.Rows.Count > 0)
                {
                    dtOutlook.Rows.Clear();
                }
                dtOutlook.Dispose();
                dtOutlook = null;
            }
             
            // Detail forms opened from this screen are disposed together with it.
            if (frmSharedUserInfo != null)
            {
                frmSharedUserInfo.Dispose();
            }
            frmSharedUserInfo = null;

            if (frmUserInfoElse != null)
            {
                frmUserInfoElse.Dispose();
            }
            frmUserInfoElse = null;
        }

        /// <summary>
        /// Escapes user text for use inside a quoted DataTable.Select LIKE pattern. A quote is
        /// doubled, and [, ], % and * are each wrapped in brackets so they match literally. For
        /// example, O'Neil becomes O''Neil and 50% becomes 50[%].
        /// </summary>
        private static string EscapeFilterLikeValue(string strValue)
        {
            StringBuilder strEscaped = new StringBuilder(strValue.Length);
            foreach (char ch in strValue)
            {
                switch (ch)
                {
                    case '\'':
                        strEscaped.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        strEscaped.Append('[').Append(ch).Append(']');
                        break;
                    default:
                        strEscaped.Append(ch);
                        break;
                }
            }
            return strEscaped.ToString();
        }

        /// <summary>
        /// Runs a search in the active category. Text that is blank after trimming is rejected with
        /// a message, and the remembered query is cleared.
        /// </summary>
        private void rescoImgBtnSearch_Click(object sender, EventArgs e)
        {
            // Disabling the input panel hides the on-screen keyboard before results are shown.
            this.inputPanel1.Enabled = false;
            if (txtbxInputSearch.Text.Trim().Length <= 0)
            {
                MessageBox.Show(FormMain.multiLang.GetStringByID("frmsearch_msg_error_inputcontent"));
                strSearchInput = string.Empty;
                return;
            }

            // Adjusts the grid columns to the category first, so the binding below finds the
            // expected columns.
            ChangeListColumns(this.iCategory);
            
            switch (iCategory)
            {
                case 0: //Shared
                    Cursor.Current = Cursors.WaitCursor;
                    
                    this.rescoGridSearch.Rows.Clear();
                    if (dbSearchResult != null)
                    {
                        this.dbSearchResult.Clear();
                    }

                    if (delegateUserSearch == null)
                    {
                        delegateUserSearch = new OnGetAllUserSearchResult(this.OnReceiveUserSearchResult);
                    }

                    // The same trimmed text as last time means the next page is wanted. For
                    // example, with 3 pages, repeat searches request pages 1 and then 2. After
                    // that (2+1) < 3 is false and no request is sent, while the grid and results
                    // were already cleared above.
                    if (this.strSearchInput == this.txtbxInputSearch.Text.Trim())
                    {
                        if ((iCurrentPageNum + 1) < iTotalPageNum)
                        {
                            iCurrentPageNum = iCurrentPageNum + 1;
                            frmMainWnd.WebHandler.GetAllUserInfoFromSearchStrWithOffSet(strSearchInput, iCurrentPageNum, ref dbSearchResult, delegateUserSearch);
                            this.timerFunction.Enabled = true;
                        }
                    }
                    else
                    {                        
                        this.strSearchInput = this.txtbxInputSearch.Text.Trim();

                        if (frmMainWnd.WebHandler.GetAllUserInfoCountFromSearchStr(strSearchInput, ref iTotalCount))
                        {
                            if (delegateUserSearch == null)
                            {
                                delegateUserSearch = new OnGetAllUserSearchResult(this.OnReceiveUserSearchResult);
                            }

                            // Unlike the Load path, rounding up happens only when at least one
                            // full page exists. For example, 250 matches gives 3 pages, while 50
                            // matches gives 0 pages. Page 0 is still requested below, but a repeat
                            // search then sends nothing because (0+1) < 0 is false.
                            iTotalPageNum = iTotalCount / 100;
                            if (iTotalPageNum > 0)
                            {
                                if ((iTotalCount % 100) > 0)
                                {
                                    iTotalPageNum++;
                                }
                            }

                            iCurrentPageNum = 0;
                            frmMainWnd.WebHandler.GetAllUserInfoFromSearchStrWithOffSet(strSearchInput, iCurrentPageNum, ref dbSearchResult, delegateUserSearch);
                            this.timerFunction.Enabled = true;
                        }
                    }
                    break;
                case 1: //Outlook
                    try
                    {
                        StringBuilder strBuilder = new StringBuilder();

                        if (dtSearchOutlook == null)
                        {
                            // The matches table takes dtOutlook's schema through Clone, so
                            // imported rows keep their serialkey for the detail lookup.
                            dtSearchOutlook = new System.Data.DataTable();
                            dtSearchOutlook = dtOutlook.Clone();
                        }
                        dtSearchOutlook.Rows.Clear();

                        rescoGridSearch.Rows.Clear();
                        Cursor.Current = Cursors.WaitCursor;
                        // Filtering runs on every search, including a repeat of the last Outlook
                        // query; the grid was cleared above.
                        strSearchInput = txtbxInputSearch.Text.Trim();
                        // With no contacts loaded, no filter runs and the grid stays empty.
                        if (dtOutlook.Rows.Count > 0)
                        {
                            // Every column is tested with a contains match ('%text%') joined by
                            // OR. The filter checks eight of the name, office and phone columns,
                            // but not home_telephone or email_address1.
                            string strFilterValue = EscapeFilterLikeValue(strSearchInput);
                            strBuilder.AppendFormat("full_name LIKE '%{0}%' OR ", strFilterValue);
                            strBuilder.AppendFormat("first_name LIKE '%{0}%' OR ", strFilterValue);
                            strBuilder.AppendFormat("last_name LIKE '%{0}%' OR ", strFilterValue);
                            strBuilder.AppendFormat("nickname LIKE '%{0}%' OR ", strFilterValue);
                            strBuilder.AppendFormat("office_name LIKE '%{0}%' OR ", strFilterValue);
                            strBuilder.AppendFormat("office_department LIKE '%{0}%' OR ", strFilterValue);
                            strBuilder.AppendFormat("office_telephone LIKE '%{0}%' OR ", strFilterValue);
                            strBuilder.AppendFormat("cellular_phone LIKE '%{0}%'", strFilterValue);

                            // Select returns the matching rows of dtOutlook. ImportRow copies each
                            // one into dtSearchOutlook, so the source table is left untouched.
                            System.Data.DataRow[] dr = dtOutlook.Select(strBuilder.ToString());
                            if (dr.Length > 0)
                            {
                                for (int i = 0; i < dr.Length; i++)
                                {
                                    dtSearchOutlook.ImportRow(dr[i]);
                                }

                                // The grid is rebound only when something matched. With no match
                                // it stays cleared and no message is shown.
                                rescoGridSearch.DataSource = dtSearchOutlook;
                                rescoGridSearch.Update();
                            }

                        }
                        
                        
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    { 
                        Cursor.Current = Cursors.Default;
                    }
                        
                    break;
                case 2: //LDAP                    
                    
                    // Searches through the LDAP server chosen in the main form. An empty server
                    // name means none is configured, and a message is shown instead.
                    LDAPInfo stLdapInfo = frmMainWnd.SelectedLDAPInfo;
                    if (stLdapInfo.strServerName != "")
                    {
                            // Clearing the old results before sending matters because new rows are
                            // appended one callback at a time.
                            this.dtLDAPSearchResult.Rows.Clear();
                            rescoGridSearch.Rows.Clear();
                            if (delLdapSearchResult == null)
                            {
                                delLdapSearchResult = new OnRcvLdapProxySearchInd(this.RcvLdapProxySearchResult);
                            }

                            // A login flag of 1 sends the anonymous flag as true. Any other value
                            // sends false with the stored login ID and password.
                            bool iAnon = (stLdapInfo.iLoginFlag == 1)? true:false;
                            // The user text is wrapped as CN=*text*, without escaping, and that
                            // filter string is what gets sent.
                            this.strSearchInput = string.Format("CN=*{0}*", txtbxInputSearch.Text.Trim());
                            welroRioHandler.SendCliLDAPProxySearchReq(delLdapSearchResult, stLdapInfo.iSerialKey, iAnon, stLdapInfo.strLoginID, stLdapInfo.strLoginPswd, this.strSearchInput);
                            Cursor.Current = Cursors.WaitCursor;
                    }
                    else
                    {
                        MessageBox.Show(FormMain.multiLang.GetStringByID("frmsearch_msg_noldap_server"));
                    }
                    break;
                default:
                    break;
            }
         }

        /// <summary>
        /// LDAP callback, called once per matching entry. A result code of 0 adds a row, and any
        /// other code is ignored. The grid is rebound only when the entry's current offset equals
        /// the total count.
        /// </summary>
        public void RcvLdapProxySearchResult(int iResult, LDAPSearchInfo stLdapResult)
        {
            // Null once the form has closed, or in picker mode, so late callbacks do nothing.
            if (dtLDAPSearchResult != null)
            {
                try
                {
                    if (iResult == 0)
                    {
                        DataRow newRow = dtLDAPSearchResult.NewRow();
                        newRow["isselected"] = 0;
                        // The serialkey is the row count before the add, so entries are numbered
                        // 0, 1, 2... in order of arrival. The LDAP detail view looks rows up by
                        // this number.
                        newRow["serialkey"] = dtLDAPSearchResult.Rows.Count;
                        newRow["first_name"] = stLdapResult.strName;
                        newRow["office_name"] = stLdapResult.strOfficeName;
                        newRow["office_department"] = stLdapResult.strOfficeDepart;
                        newRow["office_telephone"] = stLdapResult.strOfficePhone;
                        newRow["cellular_phone"] = stLdapResult.strCellPhone;
                        newRow["email_address1"] = stLdapResult.strEmail;
                        dtLDAPSearchResult.Rows.Add(newRow);

                        if (stLdapResult.iTotalNum == stLdapResult.iCurOffset)
                        {
                            OnUpdateLDAPSearchedResult();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The wait cursor set when the request was sent is cleared here, because a
                    // failed row never reaches the final rebind.
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Binds the finished LDAP table to the grid, moving onto the UI thread first when called
        /// from the callback thread.
        /// </summary>
        private void OnUpdateLDAPSearchedResult()
        {
            if (this.rescoGridSearch.InvokeRequired == true)
            {
                this.rescoGridSearch.Invoke(new OnUpdateLDAPSearchedInfoResult(OnUpdateLDAPSearchedResult), new object[] { });
                return;
            }

            // An empty result leaves the grid as it was; only the cursor is reset.
            if (dtLDAPSearchResult.Rows.Count > 0)
            {
                rescoGridSearch.Rows.Clear();
                this.rescoGridSearch.DataSource = this.dtLDAPSearchResult;
                this.rescoGridSearch.Update();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fits the grid columns to a category. Shared needs the checkbox and IM/phone status
        /// columns at positions 0 to 2, and Outlook and LDAP drop them. The name column absorbs the
        /// width difference, so the total stays the same.
        /// </summary>
        private void ChangeListColumns(int iCategory)
        {
            switch (iCategory)
            {
                case 0: //Shared
                    bool bNeedChangeWidth = false;
                    // IndexOf < 0 means the column was removed by an earlier Outlook or LDAP
                    // search. It is re-inserted at its fixed position.
                    if (this.rescoGridSearch.Columns.IndexOf(this.columnMulti) < 0)
                    {
                        this.rescoGridSearch.Columns.Insert(0, columnMulti);
                        bNeedChangeWidth = true;

                    }

                    if (this.rescoGridSearch.Columns.IndexOf(this.columnIMStatus) < 0)
                    {
                        this.rescoGridSearch.Columns.Insert(1, columnIMStatus);
                    }

                    if (this.rescoGridSearch.Columns.IndexOf(this.columnPhoneStatus) < 0)
                    {
                        this.rescoGridSearch.Columns.Insert(2, columnPhoneStatus);
                    }

                    // The name column is resized only when the checkbox column was re-inserted, so
                    // repeated Shared searches do not shrink it again. For example, with the
                    // designer widths, 368 - 45 - 45 - 45 = 233.
                    if (bNeedChangeWidth == true)
                    {
                        int iColumnIndex = rescoGridSearch.Columns.IndexOf(columnName);
                        rescoGridSearch.Columns[iColumnIndex].Width = 
                            rescoGridSearch.Columns[iColumnIndex].Width - columnMulti.Width - columnIMStatus.Width - columnPhoneStatus.Width;
                    }
                    break;
                case 1: //Other
                case 2:
                    bool bNeedChangeWidth2 = false;
                    
                    // Removal is checked column by column, so calling this again for Outlook or
                    // LDAP does nothing.
                    if (this.rescoGridSearch.Columns.IndexOf(this.columnMulti) >= 0)
                    {
                        this.rescoGridSearch.Columns.Remove(this.columnMulti);
                        bNeedChangeWidth2 = true;
                        
                    }

                    if (this.rescoGridSearch.Columns.IndexOf(this.columnIMStatus) >= 0)
                    {
                        this.rescoGridSearch.Columns.Remove(this.columnIMStatus);
                    }

                    if (this.rescoGridSearch.Columns.IndexOf(this.columnPhoneStatus) >= 0)
                    {
                        this.rescoGridSearch.Columns.Remove(this.columnPhoneStatus);
                    }

                    // This gives back the width of the three removed columns. With the designer
                    // widths, 233 + 45 + 45 + 45 = 368.
                    if (bNeedChangeWidth2 == true)
                    {
                        int iColumnIndex = rescoGridSearch.Columns.IndexOf(columnName);
                        rescoGridSearch.Columns[iColumnIndex].Width = 
                            rescoGridSearch.Columns[iColumnIndex].Width + columnMulti.Width + columnIMStatus.Width + columnPhoneStatus.Width;
                    }
                    break;
            }
             
        }

        /// <summary>
        /// Opens a detail form for the selected row. The row is looked up in the table behind the
        /// current category, copied into a one-row table with the same schema, and passed on. Any
        /// earlier detail form is disposed first, so only one stays open.
        /// </summary>
        private void rescoImgBtnUserDetail_Click(object sender, EventArgs e)
        {
            switch (iCategory)
            {
                case 0: //Shared
                    int iIndex = this.rescoGridSearch.SelectedCell.RowIndex;
                    System.Data.DataTable dt = null;

                    if (iIndex >= 0)
                    {
                        Resco.Controls.SmartGrid.Row row = rescoGridSearch.Rows[iIndex];

                        // The Shared row is matched by user_key, both in the result set and in the
                        // main form's picture and member data sets, which use member_key.
                        string strUserKey = row["user_key"].ToString();
                        DataRow[] dr = dbSearchResult.Tables[0].Select(string.Format("user_key ={0}", strUserKey));
                        try
                        {
                            if (dr.Length > 0)
                            {
                                dt = new System.Data.DataTable();
                                dt = dbSearchResult.Tables[0].Clone();
                                dt.ImportRow(dr[0]);


                                DataSet ds = frmMainWnd.AllUserPictureDataSet;
                                DataSet dsMember = frmMainWnd.AllPresMemeberDataSet;

                                DataRow[] dri = ds.Tables[0].Select(string.Format("member_key={0}", strUserKey));
                                DataRow dr2 = null;
                                // The picture row may be missing, and then null is passed to the
                                // detail form.
                                if (dri != null && dri.Length > 0)
                                {
                                    dr2 = dri[0];
                                }
                               

                                if (frmSharedUserInfo != null)
                                {
                                    frmSharedUserInfo.Dispose();
                                }
                                frmSharedUserInfo = null;

                                Cursor.Current = Cursors.WaitCursor;

                                frmSharedUserInfo = new FormUserInfoShared(frmMainWnd, dt, dr2);
                                frmSharedUserInfo.Owner = this;

                                int iIMStatusIndex = 0;
                                int iPhoneStatusIndex = 0;
                                bool bIsBlocked = false;
                                
                                string strTodayMessage = string.Empty;
                                    
                                // A match in the main form's member data set marks the user as a
                                // member. Only then is the blocked flag read, and it is true when
                                // the value equals 1.
                                DataRow[] d = dsMember.Tables[0].Select(string.Format("member_key={0}", strUserKey));
                                if (d.Length > 0)
                                {
                                    DataRow drM = d[0];
                                    if (drM["blocked"] != System.DBNull.Value)
                                    {
                                        bIsBlocked = ((int)drM["blocked"] == 1);
                                    }
                                    

                                    if (row["im_status"] != System.DBNull.Value)
                                    {
                                        iIMStatusIndex = (int)row["im_status"];
                                    }
                                    // For a blocked member the IM status index is replaced with 8,
                                    // whatever the row held.
                                    if (bIsBlocked == true)
                                    {
                                        iIMStatusIndex = 8;
                                    }

                                    if (row["phone_status"] != System.DBNull.Value)
                                    {
                                        iPhoneStatusIndex = (int)row["phone_status"];
                                    }

                                    if (row["today_user_message"] != System.DBNull.Value)
                                    {
                                        strTodayMessage = (string)row["today_user_message"];
                                    }


                                    frmSharedUserInfo.IMStatusIndex = iIMStatusIndex;
                                    frmSharedUserInfo.PhoneStatusIndex = iPhoneStatusIndex;
                                    frmSharedUserInfo.TodayMessage = strTodayMessage;
                                    frmSharedUserInfo.IsMember = true;
                                    frmSharedUserInfo.IsBlocked = bIsBlocked;
                                }
                                else
                                {
                                    // Non-members use the row's status and message as they are,
                                    // and are never shown as blocked.
                                    if (row["im_status"] != System.DBNull.Value)
                                    {
                                        iIMStatusIndex = (int)row["im_status"];
                                    }

                                    if (row["phone_status"] != System.DBNull.Value)
                                    {
                                        iPhoneStatusIndex = (int)row["phone_status"];
                                    }

                                    if (row["today_user_message"] != System.DBNull.Value)
                                    {
                                        strTodayMessage = (string)row["today_user_message"];
                                    }

                                    frmSharedUserInfo.IMStatusIndex = iIMStatusIndex;
                                    frmSharedUserInfo.PhoneStatusIndex = iPhoneStatusIndex;
                                    frmSharedUserInfo.TodayMessage = strTodayMessage;
                                    frmSharedUserInfo.IsMember = false;
                                    frmSharedUserInfo.IsBlocked = false;

                                }
                                 
                                frmSharedUserInfo.Show();

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        finally
                        {
                            if (dt != null)
                            {
                                dt.Dispose();
                            }
                        }
                        
                      }
                    break;
                case 1: //Outlook
                    {
                        int iIndex2 = this.rescoGridSearch.SelectedCell.RowIndex;
                        System.Data.DataTable dt2 = null;

                        if (iIndex2 >= 0)
                        {
                            Resco.Controls.SmartGrid.Row  row = rescoGridSearch.Rows[iIndex2];
                            // Outlook rows are found again through serialkey in dtSearchOutlook,
                            // the filtered table bound to the grid.
                            int iSerialKey = int.Parse(row["serialkey"].ToString());
                            DataRow[] dr = dtSearchOutlook.Select(string.Format("serialkey={0}", iSerialKey));

                            try
                            {
                                if (dr.Length > 0)
                                {
                                    dt2 = new System.Data.DataTable();
                                    dt2 = dtSearchOutlook.Clone();
                                    dt2.ImportRow(dr[0]);

                                    if (frmUserInfoElse != null)
                                    {
                                        frmUserInfoElse.Dispose();
                                    }
                                    frmUserInfoElse = null;

                                    Cursor.Current = Cursors.WaitCursor;

                                    // The same detail form serves Outlook and LDAP contacts. Only
                                    // the title string differs.
                                    frmUserInfoElse = new FormUserInfoOutlook(this.frmMainWnd, dt2);
                                    frmUserInfoElse.Owner = this;
                                    frmUserInfoElse.Title = FormMain.multiLang.GetStringByID("frmuserinfo_outlook_title");

                                    frmUserInfoElse.Show();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                    break;
                case 2: //LDAP
                    {
                        int iIndex3 = this.rescoGridSearch.SelectedCell.RowIndex;
                        System.Data.DataTable dt3 = null;

                        if (iIndex3 >= 0)
                        {
                            Resco.Controls.SmartGrid.Row row = rescoGridSearch.Rows[iIndex3];
                            // LDAP rows are found again through the serialkey given in
                            // RcvLdapProxySearchResult.
                            int iSerialKey = int.Parse(row["serialkey"].ToString());
                            DataRow[] dr = this.dtLDAPSearchResult.Select(string.Format("serialkey ={0}", iSerialKey));
                            try
                            {
                                if (dr.Length > 0)
                                {
                                    dt3 = new System.Data.DataTable();
                                    dt3 = dtLDAPSearchResult.Clone();
                                    dt3.ImportRow(dr[0]);
                                          
                                    if (frmUserInfoElse != null)
                                    {
                                        frmUserInfoElse.Dispose();
                                    }
                                    frmUserInfoElse = null;

                                    Cursor.Current = Cursors.WaitCursor;

                                    frmUserInfoElse = new FormUserInfoOutlook(this.frmMainWnd, dt3);
                                    frmUserInfoElse.Owner = this;
                                    frmUserInfoElse.Title = FormMain.multiLang.GetStringByID("frmuserinfo_ldap_title");

                                    frmUserInfoElse.Show();
                                }
                          
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Cancel in picker mode clears the name and key outputs and sets DialogResult to Cancel,
        /// which ends the form when it was shown with ShowDialog.
        /// </summary>
        private void menuItemCancelIMandFS_Click(object sender, EventArgs e)
        {
            selectedMemberHexKey = "";
            selectedMemberName = "";
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OK in picker mode reads the selected grid row. user_key is parsed as an int and
        /// converted with IntToHex using argument 8. With no selected row the outputs keep their
        /// previous values and OK is still returned.
        /// </summary>
        private void menuItemOKforIMandFS_Click(object sender, EventArgs e)
        {
            int iIndex = this.rescoGridSearch.SelectedCell.RowIndex;

            if (iIndex >= 0)
            {
                Resco.Controls.SmartGrid.Row row = rescoGridSearch.Rows[iIndex];
                selectedMemberHexKey = CCommonFunctionsLib.IntToHex(int.Parse(row["user_key"].ToString()),8);
                selectedMemberName = row["first_name"].ToString();
                selectedUserID = row["user_id"].ToString();
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fires when a Shared search has not answered within the 5000 ms interval. It aborts the
        /// pending web call, stops the timer so it fires only once, and shows the no-item message.
        /// </summary>
        private void timerFunction_Tick(object sender, EventArgs e)
        {
            frmMainWnd.WebHandler.AbortWebServiceCall();
            this.timerFunction.Enabled = false;
            Cursor.Current = Cursors.Default;
            MessageBox.Show(FormMain.multiLang.GetStringByID("frmsearch_msg_noitem"));
        }

    }
}
