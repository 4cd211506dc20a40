/*
 * A dialog for searching users through the main form's web handler, showing the results in a grid
 * with a single check per row, and returning the checked user's key, first name and desk phone.
 * Load binds the grid to an empty table. A search click asks for the match count, works out pages
 * of 100 and requests one page, handing over OnReceiveUserSearchResult as the callback. That
 * callback patches empty status cells, adds the check column and rebinds the grid on the UI
 * thread. OK copies the checked row from dbSearchResult, refuses the user's own key, then frees
 * the tables before closing.
 */
using System;
using System.Windows.Forms;
using WelroRio.WebRef;
using System.Data;

namespace WelroRio
{
    public class FormForwardDestination : Form
    {
        #region ============Variables==========
        /// <summary>
        /// Replaced whole by the DataSet each search callback delivers; OK indexes Tables[0] with
        /// iPreviousCheckIndex to read the chosen row.
        /// </summary>
        DataSet dbSearchResult = null;        
        /// <summary>
        /// Column-less table created on load so the grid has a data source before any search has
        /// run.
        /// </summary>
        DataTable dbTable = null;
        string strTitle = string.Empty;

        /// <summary>
        /// Paging state: iTotalCount comes from the count query, iTotalPageNum is that count in
        /// pages of 100, and iCurrentPageNum is the zero-based page last requested.
        /// </summary>
        int iTotalCount = 0;
        int iTotalPageNum = 0;
        int iCurrentPageNum = 0;
        /// <summary>
        /// Grid row of the single ticked row, -1 when none; cleared on every new request and used
        /// unchanged as a row index into dbSearchResult.Tables[0].
        /// </summary>
        int iPreviousCheckIndex = -1;
        
        /// <summary>
        /// Trimmed text of the last search sent; matching it against the box decides between
        /// fetching the next page and starting a new search.
        /// </summary>
        string strSearchInput = string.Empty;
        /// <summary>
        /// Completion callback handed to the web handler, created lazily and dropped on closing.
        /// </summary>
        OnGetAllUserSearchResult delegateUserSearch = null;

        // last result returned from web.
        int iResultClientKey = -1;
        string strResultClientName = string.Empty;
        string strResultPhoneNumber = string.Empty;

        /// <summary>
        /// Owner form, used for the search calls (WebHandler) and for the logged-in user's key
        /// (welroRioHandler).
        /// </summary>
        FormMain frmMainWnd = null;

        #endregion
        #region ============Controls==========
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnLDAP;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOutlook;
        private Resco.Controls.SmartGrid.Column columnMulti;
        private Resco.Controls.SmartGrid.SmartGrid rescoGridSearch;
        private Resco.Controls.SmartGrid.Column columnIMStatus;
        private System.Windows.Forms.ImageList imgListIM;
        private Resco.Controls.SmartGrid.Column columnPhoneStatus;
        private System.Windows.Forms.ImageList imgListPhone;
        private Resco.Controls.SmartGrid.Column columnName;
        private Resco.Controls.SmartGrid.Column columnDeskPhone;
        private System.Windows.Forms.TextBox txtbxInputSearch;
        private BorderPanel bdrPanelAdvList;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSearch;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnShared;
        private BorderPanel bdrPanelBody;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItemOK;
        private System.Windows.Forms.Timer timerFunction;
        #endregion
        #region ========properties==================
        public string Title
        {
            get { return strTitle; }
            // Also pushes the text onto the title button, so set it only after the constructor has
            // built the controls.
            set 
            { 
                strTitle = value;
                rescoImgBtnTitle.TextDefault = strTitle;
            }

        }

        // last result.
        public int SelectedClientKey
        {
            get { return iResultClientKey; }
        }

        // last result.
        public string SelectedClientName
        {
            get { return strResultClientName; }
        }

        // last result.
        public string SelectedPhoneNumber
        {
            get { return strResultPhoneNumber; }
        }
        
        #endregion
        #region ======Constructor==========
        public FormForwardDestination(FormMain frmMain)
        {
            frmMainWnd = frmMain;
            InitializeComponent();

            // base image setting
            rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;
            rescoImgBtnSearch.ImageVgaDefault = Properties.Resources.icon_search_normal;
            rescoImgBtnSearch.ImageVgaPressed = Properties.Resources.icon_search_touch;
            rescoImgBtnSearch.BorderEnabled = false;

            rescoImgBtnShared.ImageVgaDefault = Properties.Resources.check_box_empty;
            rescoImgBtnShared.ImageVgaPressed = Properties.Resources.check_box;
            rescoImgBtnLDAP.ImageVgaDefault = Properties.Resources.check_box_empty;
            rescoImgBtnLDAP.ImageVgaPressed = Properties.Resources.check_box;
            rescoImgBtnOutlook.ImageVgaDefault = Properties.Resources.check_box_empty;
            rescoImgBtnOutlook.ImageVgaPressed = Properties.Resources.check_box;


            // column setting
            columnIMStatus.ImageList = FormMain.imgListIM;
            // Both status columns switch to FormMain's shared image lists in place of this form's
            // designer-filled lists.
            columnPhoneStatus.ImageList = FormMain.imgListPhone;

            // Label multilang
            menuItemOK.Text = FormMain.multiLang.GetStringByID("common_ok");
            menuItemCancel.Text = FormMain.multiLang.GetStringByID("common_cancel");

            // The LDAP button keeps its designer text.
            rescoImgBtnShared.TextDefault = FormMain.multiLang.GetStringByID("common_shared");
            rescoImgBtnOutlook.TextDefault = FormMain.multiLang.GetStringByID("common_outlook");
            

            rescoImgBtnTitle.Enabled = true;
        }
        #endregion
        #region ============Event Handler=============
        /// <summary>
        /// Setting DialogResult closes the modal dialog.
        /// </summary>
        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void menuItemOK_Click(object sender, EventArgs e)
        {
            // No row has been ticked or selected since the last request.
            if (iPreviousCheckIndex == -1)
            {                
                MessageBox.Show("Check one.");                                
                return;
            }

            //find selected row.
            int iRowSelected = iPreviousCheckIndex;

            iResultClientKey = (int)dbSearchResult.Tables[0].Rows[iRowSelected]["user_key"];
            strResultClientName = (string)dbSearchResult.Tables[0].Rows[iRowSelected]["first_name"];
            strResultPhoneNumber = (string)dbSearchResult.Tables[0].Rows[iRowSelected]["desktop_phone1"];

            // check if itself.
            if (iResultClientKey == Int32.Parse(CCommonFunctionsLib.HexToIntStr(frmMainWnd.welroRioHandler.MyLoginInfo.strMyKey)))
            {
                // The own key is held as a hex string, converted by HexToIntStr and parsed before
                // comparing; on a match the dialog stays open and keeps its selection.
                MessageBox.Show(FormMain.multiLang.GetStringByID("frmforward_msg_error_cannot_selectself"));
                return;
            }
            // reset.
            rescoGridSearch.Rows.Clear();
            // The tables are freed only after the three results are copied into fields, so the
            // Selected properties stay valid after closing.
            if (dbTable != null)
            {
                dbTable.Reset();
                dbTable.Dispose();
                dbTable = null;
            }

            if (dbSearchResult != null)
            {
                dbSearchResult.Reset();
                dbSearchResult.Dispose();
                dbSearchResult = null;
            }

            // after here, all the setting variables should be read before this.
            this.DialogResult = DialogResult.OK;

        }
        
        /// <summary>
        /// DataSet.Reset removes all tables, so dbTable can be added again without a
        /// duplicate-table error; strTableName only names the table when it is first created.
        /// </summary>
        public void MakeTable(string strTableName)
        {
            if (dbSearchResult == null)
            {
                dbSearchResult = new System.Data.DataSet();
            }
            dbSearchResult.Reset();

            // Setting DataTable's value for displaying log into advanced list.
            try
            {
                if (dbTable == null)
                {
                    dbTable = new DataTable(strTableName);
                    
                }
                dbTable.Reset();
                dbSearchResult.Tables.Add(dbTable);
            }
            catch (Exception exp)
            {
                MessageBox.Show("eror " + exp.Message);
            }
        }

        private void FormForwardDestination_Load(object sender, EventArgs e)
        {
            // make initialized table for the advanced grid just for show.
            try
            {

                // Ends with dbTable inside dbSearchResult; the grid shows nothing until a search
                // result replaces the source.
                MakeTable("UserSearch");

                // grid setting.
                dbTable.Rows.Clear();
                rescoGridSearch.DataSource = dbTable;
                rescoGridSearch.Update();
            }
            catch (Exception exp)
            {
                MessageBox.Show("error => " + exp.Message);
            }

            // Source choice is fixed: Shared is ticked, and all three buttons are disabled so the
            // user cannot change them.
            rescoImgBtnShared.Enabled = false;
            rescoImgBtnShared.Checked = true;
            rescoImgBtnOutlook.Enabled = false;
            rescoImgBtnOutlook.Checked = false;
            rescoImgBtnLDAP.Enabled = false;
            rescoImgBtnLDAP.Checked = false;
        }


        /// <summary>
        /// Unticks column 0 (the check column) of the previously ticked row, so at most one row is
        /// ticked, then remembers the current row.
        /// </summary>
        private void rescoGridSearch_CheckBoxEdit(object sender, Resco.Controls.SmartGrid.CheckBoxEditEventArgs e)
        {

            if (iPreviousCheckIndex != -1)
            {
                rescoGridSearch.Cells[iPreviousCheckIndex, 0].Data = false;
            }
            iPreviousCheckIndex = rescoGridSearch.SelectedCell.RowIndex;
        }

        /// <summary>
        /// Selecting any cell also ticks its row, so selection and tick always point to the same
        /// row.
        /// </summary>
        private void rescoGridSearch_SelectionChanged(object sender, EventArgs e)
        {
            if (iPreviousCheckIndex != -1)
            {
                rescoGridSearch.Cells[iPreviousCheckIndex, 0].Data = false;
            }
            iPreviousCheckIndex = rescoGridSearch.SelectedCell.RowIndex;
            rescoGridSearch.Cells[iPreviousCheckIndex, 0].Data = true;

        }

        private void FormForwardDestination_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Remove all rows.
            if (rescoGridSearch.Rows.Count > 0)
            {
                // Removing from the end keeps the indexes of the rows still to remove unchanged.
                for (int row = rescoGridSearch.Rows.Count - 1; row >= 0; --row)
                {
                    rescoGridSearch.Rows.RemoveAt(row);
                }
            }
            // The grid is disposed here, so the form is not meant to be shown again after closing.
            rescoGridSearch.Dispose();

            delegateUserSearch = null;

            // These are the form's own designer lists; the columns use FormMain's lists.
            imgListIM.Images.Clear();
            imgListPhone.Images.Clear();
        }

        /// <summary>
        /// Can be reached off the UI thread through the search callback; it then re-enters itself
        /// through Invoke with no arguments.
        /// </summary>
        public void UpdateGridWithSearchResult()
        {
            if (rescoGridSearch.InvokeRequired)
            {
                rescoGridSearch.Invoke(new OnUpdateGridWithSearchResult(UpdateGridWithSearchResult), new object[0]);
                return;
            }
            rescoGridSearch.Rows.Clear();
            // Tables[0] already carries the added isselected column that the check column binds
            // to.
            rescoGridSearch.DataSource = dbSearchResult.Tables[0];
            rescoGridSearch.Update();

            Cursor.Current = Cursors.Default;
        }
        
        // OK , we get the user's information from a web server!
        public void OnReceiveUserSearchResult(DataSet dbSearchRes)
        {
            try
            {
                timerFunction.Enabled = false;

                dbSearchResult = dbSearchRes;
                // image setting in data table.
                if (dbSearchResult.Tables.Count > 0 && dbSearchResult.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dbSearchResult.Tables[0].Rows)
                    {
                        // Empty statuses become 0 so that the image-backed status columns get a
                        // value.
                        if (dataRow["im_status"] == System.DBNull.Value)
                        {
                            dataRow["im_status"] = 0; // Offline.
                        }

                        if (dataRow["phone_status"] == System.DBNull.Value)
                        {
                            dataRow["phone_status"] = 0; // CallState.Idle
                        }
                    }
                }
                else
                {
                    MessageBox.Show("There is no matched data");
                }

                // intiailization of the extra column.
                DataColumn dataColCheck = new DataColumn("isselected");
                // Int32, not null, default 0: rows that already exist take 0 and appear unticked.
                dataColCheck.DataType = System.Type.GetType("System.Int32");
                dataColCheck.AllowDBNull = false;
                dataColCheck.DefaultValue = 0;
                // With no tables, Tables[0] throws here, and the catch shows the message.
                dbSearchResult.Tables[0].Columns.Add(dataColCheck);

                // update UI.
                UpdateGridWithSearchResult();
            }
            catch (Exception e)
            {                
                MessageBox.Show(e.Message);

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Each click shows one page of 100 in place of the last one. Example: a count of 250 gives
        /// 250/100 = 2 pages, plus 1 for the remainder 50, so 3 pages. Clicks with the same text
        /// then ask for pages 1 and 2, and a fourth click stops at 3 &gt;= 3. A count of 50 gives 0
        /// pages, so repeating the text returns at once.
        /// </summary>
        private void rescoImgBtnSearch_Click(object sender, EventArgs e)
        {
            if (txtbxInputSearch.Text.Trim().Length <= 0)
            {
                MessageBox.Show(FormMain.multiLang.GetStringByID("frmforward_msg_error_input_searchstr"));
                return;
            }

            // Same text with no page left: keep the shown result as it is.
            if (strSearchInput == txtbxInputSearch.Text.Trim() && iCurrentPageNum + 1 >= iTotalPageNum)
            {
                return;
            }

            iPreviousCheckIndex = -1;

            Cursor.Current = Cursors.WaitCursor;
            // The old page is discarded before asking for the next, so earlier pages are not kept.
            rescoGridSearch.Rows.Clear();
            if (dbSearchResult != null)
            {
                dbSearchResult.Clear();
            }
            if (delegateUserSearch == null)
            {
                delegateUserSearch = new OnGetAllUserSearchResult(OnReceiveUserSearchResult);
            }
            
            // check with same search string.
            if (strSearchInput == txtbxInputSearch.Text.Trim())
            {
                // more data available (the last page returned above).
                iCurrentPageNum += 1;
                // The result comes back through the delegate, and OnReceiveUserSearchResult stores
                // the DataSet it receives in dbSearchResult.
                frmMainWnd.WebHandler.GetAllUserInfoFromSearchStrWithOffSet(strSearchInput, iCurrentPageNum, ref dbSearchResult, delegateUserSearch);
                // Restores the cursor after 5000 ms if no reply arrives; the callback disables it
                // first.
                timerFunction.Enabled = true;
            }
            else
            {
                // different string				
                strSearchInput = txtbxInputSearch.Text.Trim();
                if (frmMainWnd.WebHandler.GetAllUserInfoCountFromSearchStr(strSearchInput, ref iTotalCount))
                {
                    if (delegateUserSearch == null)
                    {
                        delegateUserSearch = new OnGetAllUserSearchResult(OnReceiveUserSearchResult);
                    }

                    // Integer division; the remainder adds a page only when at least one full page
                    // exists.
                    iTotalPageNum = iTotalCount / 100;
                    // 100 client unit.
                    if (iTotalPageNum > 0 && (iTotalCount % 100 > 0))
                    {
                        iTotalPageNum++;
                    }

                    // A new search text always restarts at page 0.
                    iCurrentPageNum = 0;

                    frmMainWnd.WebHandler.GetAllUserInfoFromSearchStrWithOffSet(strSearchInput, iCurrentPageNum, ref dbSearchResult, delegateUserSearch);
                    timerFunction.Enabled = true;
                }
            }
        }
        #endregion
        
        private void timerFunction_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer only covers a single request.
            timerFunction.Enabled = false;
            Cursor.Current = Cursors.Default;
        }

        #region ============Designer=============
        /// <summary>
        /// Disposes designer components before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. columnMulti binds to isselected, which exists only after a search
        /// callback adds it, while the status, name and phone columns bind to im_status,
        /// phone_status, first_name and desktop_phone1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormForwardDestination));
            Resco.Controls.SmartGrid.Style styleStatusIconCell = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleDeskPhoneTextCell = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleNameTextCell = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleCheckBoxCell = new Resco.Controls.SmartGrid.Style();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
            this.imgListIM = new System.Windows.Forms.ImageList();
            this.imgListPhone = new System.Windows.Forms.ImageList();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelBody = new BorderPanel();
            this.bdrPanelAdvList = new BorderPanel();
            this.rescoGridSearch = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnMulti = new Resco.Controls.SmartGrid.Column();
            this.columnIMStatus = new Resco.Controls.SmartGrid.Column();
            this.columnPhoneStatus = new Resco.Controls.SmartGrid.Column();
            this.columnName = new Resco.Controls.SmartGrid.Column();
            this.columnDeskPhone = new Resco.Controls.SmartGrid.Column();
            this.txtbxInputSearch = new System.Windows.Forms.TextBox();
            this.rescoImgBtnLDAP = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnOutlook = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnShared = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnSearch = new Resco.Controls.OutlookControls.ImageButton();
            this.timerFunction = new System.Windows.Forms.Timer();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            this.bdrPanelAdvList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLDAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOutlook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnShared)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemCancel);
            this.mainMenu1.MenuItems.Add(this.menuItemOK);
            // 
            // menuItemCancel
            // 
            this.menuItemCancel.Text = "Cancel";
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            // 
            // menuItemOK
            // 
            this.menuItemOK.Text = "OK";
            this.menuItemOK.Click += new System.EventHandler(this.menuItemOK_Click);
            // 
            // imgListIM
            // 
            this.imgListIM.ImageSize = new System.Drawing.Size(38, 38);
            this.imgListIM.Images.Clear();
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            // 
            // imgListPhone
            // 
            this.imgListPhone.ImageSize = new System.Drawing.Size(38, 38);
            this.imgListPhone.Images.Clear();
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(480, 70);
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoImgBtnTitle.AutoTransparent = false;
            this.rescoImgBtnTitle.BorderEnabled = true;
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.TextOnImage;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            // 
            // bdrPanelBody
            // 
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.bdrPanelBody.Controls.Add(this.bdrPanelAdvList);
            this.bdrPanelBody.Controls.Add(this.txtbxInputSearch);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnLDAP);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnOutlook);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnShared);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnSearch);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 624);
            // 
            // bdrPanelAdvList
            // 
            this.bdrPanelAdvList.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelAdvList.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.bdrPanelAdvList.Controls.Add(this.rescoGridSearch);
            this.bdrPanelAdvList.Location = new System.Drawing.Point(0, 118);
            this.bdrPanelAdvList.Name = "bdrPanelAdvList";
            this.bdrPanelAdvList.Size = new System.Drawing.Size(472, 505);
            // 
            // rescoGridSearch
            // 
            this.rescoGridSearch.AllowResize = false;
            this.rescoGridSearch.AlternatingBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoGridSearch.AlternatingForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoGridSearch.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoGridSearch.BackgroundColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoGridSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rescoGridSearch.ColumnHeaderHeight = 59;
            this.rescoGridSearch.ColumnResizeSensitivity = 4;
            this.rescoGridSearch.Columns.Add(this.columnMulti);
            this.rescoGridSearch.Columns.Add(this.columnIMStatus);
            this.rescoGridSearch.Columns.Add(this.columnPhoneStatus);
            this.rescoGridSearch.Columns.Add(this.columnName);
            this.rescoGridSearch.Columns.Add(this.columnDeskPhone);
            this.rescoGridSearch.HeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.rescoGridSearch.HeaderForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.rescoGridSearch.Location = new System.Drawing.Point(1, 1);
            this.rescoGridSearch.Name = "rescoGridSearch";
            this.rescoGridSearch.RowHeaderWidth = 0;
            this.rescoGridSearch.RowHeight = 60;
            this.rescoGridSearch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rescoGridSearch.ScrollHeight = 24;
            this.rescoGridSearch.ScrollWidth = 24;
            this.rescoGridSearch.ShowToolTips = true;
            this.rescoGridSearch.Size = new System.Drawing.Size(470, 503);
            styleStatusIconCell.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            styleStatusIconCell.ImageAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            styleStatusIconCell.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Center;
            styleStatusIconCell.Name = "StatusIconCell";
            styleStatusIconCell.TransparentColor = System.Drawing.Color.Fuchsia;
            styleDeskPhoneTextCell.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            styleDeskPhoneTextCell.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            styleDeskPhoneTextCell.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            styleDeskPhoneTextCell.Name = "DeskPhoneTextCell";
            styleDeskPhoneTextCell.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            styleNameTextCell.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            styleNameTextCell.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            styleNameTextCell.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            styleNameTextCell.Name = "NameTextCell";
            styleNameTextCell.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            styleCheckBoxCell.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            styleCheckBoxCell.Name = "CheckBoxCell";
            this.rescoGridSearch.Styles.Add(styleStatusIconCell);
            this.rescoGridSearch.Styles.Add(styleDeskPhoneTextCell);
            this.rescoGridSearch.Styles.Add(styleNameTextCell);
            this.rescoGridSearch.Styles.Add(styleCheckBoxCell);
            this.rescoGridSearch.TabIndex = 0;
            this.rescoGridSearch.TouchScrolling = true;
            this.rescoGridSearch.SelectionChanged += new System.EventHandler(this.rescoGridSearch_SelectionChanged);
            this.rescoGridSearch.CheckBoxEdit += new Resco.Controls.SmartGrid.CheckBoxEditHandler(this.rescoGridSearch_CheckBoxEdit);
            // 
            // columnMulti
            // 
            this.columnMulti.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnMulti.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
            this.columnMulti.CellEdit = Resco.Controls.SmartGrid.CellEditType.CheckBox;
            this.columnMulti.DataMember = "isselected";
            this.columnMulti.EditMode = Resco.Controls.SmartGrid.EditMode.OnClick;
            this.columnMulti.GridLine = false;
            this.columnMulti.Name = "columnMulti";
            this.columnMulti.SelectionStyle = "CheckBoxCell";
            this.columnMulti.Style = "CheckBoxCell";
            this.columnMulti.Width = 45;
            // 
            // columnIMStatus
            // 
            this.columnIMStatus.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnIMStatus.AlternatingStyle = "StatusIconCell";
            this.columnIMStatus.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
            this.columnIMStatus.DataMember = "im_status";
            this.columnIMStatus.GridLine = false;
            this.columnIMStatus.ImageList = this.imgListIM;
            this.columnIMStatus.Name = "columnIMStatus";
            this.columnIMStatus.SelectionStyle = "StatusIconCell";
            this.columnIMStatus.Style = "StatusIconCell";
            this.columnIMStatus.Width = 45;
            // 
            // columnPhoneStatus
            // 
            this.columnPhoneStatus.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnPhoneStatus.AlternatingStyle = "StatusIconCell";
            this.columnPhoneStatus.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
            this.columnPhoneStatus.DataMember = "phone_status";
            this.columnPhoneStatus.ImageList = this.imgListPhone;
            this.columnPhoneStatus.Name = "columnPhoneStatus";
            this.columnPhoneStatus.SelectionStyle = "StatusIconCell";
            this.columnPhoneStatus.Style = "StatusIconCell";
            this.columnPhoneStatus.Width = 45;
            // 
            // columnName
            // 
            this.columnName.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnName.AlternatingStyle = "NameTextCell";
            this.columnName.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
            this.columnName.CellEdit = Resco.Controls.SmartGrid.CellEditType.None;
            this.columnName.DataMember = "first_name";
            this.columnName.HeaderText = "Name";
            this.columnName.Name = "columnName";
            this.columnName.SelectionStyle = "NameTextCell";
            this.columnName.Style = "NameTextCell";
            this.columnName.Width = 231;
            // 
            // columnDeskPhone
            // 
            this.columnDeskPhone.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnDeskPhone.AlternatingStyle = "DeskPhoneTextCell";
            this.columnDeskPhone.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
            this.columnDeskPhone.CellEdit = Resco.Controls.SmartGrid.CellEditType.None;
            this.columnDeskPhone.CustomizeCells = true;
            this.columnDeskPhone.DataMember = "desktop_phone1";
            this.columnDeskPhone.HeaderText = "Desk";
            this.columnDeskPhone.Name = "columnDeskPhone";
            this.columnDeskPhone.SelectionStyle = "DeskPhoneTextCell";
            this.columnDeskPhone.Style = "DeskPhoneTextCell";
            this.columnDeskPhone.Width = 100;
            // 
            // txtbxInputSearch
            // 
            this.txtbxInputSearch.BackColor = System.Drawing.Color.White;
            this.txtbxInputSearch.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtbxInputSearch.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.txtbxInputSearch.Location = new System.Drawing.Point(7, 9);
            this.txtbxInputSearch.Name = "txtbxInputSearch";
            this.txtbxInputSearch.Size = new System.Drawing.Size(391, 48);
            this.txtbxInputSearch.TabIndex = 9;
            // 
            // rescoImgBtnLDAP
            // 
            this.rescoImgBtnLDAP.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoImgBtnLDAP.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
            this.rescoImgBtnLDAP.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnLDAP.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnLDAP.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnLDAP.Location = new System.Drawing.Point(330, 71);
            this.rescoImgBtnLDAP.Name = "rescoImgBtnLDAP";
            this.rescoImgBtnLDAP.Size = new System.Drawing.Size(140, 34);
            this.rescoImgBtnLDAP.TabIndex = 7;
            this.rescoImgBtnLDAP.TextDefault = "LDAP";
            this.rescoImgBtnLDAP.TextLocation = new System.Drawing.Point(35, -1);
            // 
            // rescoImgBtnOutlook
            // 
            this.rescoImgBtnOutlook.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoImgBtnOutlook.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
            this.rescoImgBtnOutlook.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnOutlook.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnOutlook.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnOutlook.Location = new System.Drawing.Point(178, 71);
            this.rescoImgBtnOutlook.Name = "rescoImgBtnOutlook";
            this.rescoImgBtnOutlook.Size = new System.Drawing.Size(140, 34);
            this.rescoImgBtnOutlook.TabIndex = 8;
            this.rescoImgBtnOutlook.TextDefault = "Outlook";
            this.rescoImgBtnOutlook.TextLocation = new System.Drawing.Point(35, -1);
            // 
            // rescoImgBtnShared
            // 
            this.rescoImgBtnShared.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoImgBtnShared.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
            this.rescoImgBtnShared.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnShared.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnShared.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnShared.Location = new System.Drawing.Point(14, 71);
            this.rescoImgBtnShared.Name = "rescoImgBtnShared";
            this.rescoImgBtnShared.Size = new System.Drawing.Size(140, 34);
            this.rescoImgBtnShared.TabIndex = 6;
            this.rescoImgBtnShared.TextDefault = "Shared";
            this.rescoImgBtnShared.TextLocation = new System.Drawing.Point(35, -1);
            // 
            // rescoImgBtnSearch
            // 
            this.rescoImgBtnSearch.AutoTransparent = false;
            this.rescoImgBtnSearch.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnSearch.BorderEnabled = true;
            this.rescoImgBtnSearch.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSearch.Location = new System.Drawing.Point(402, 10);
            this.rescoImgBtnSearch.Name = "rescoImgBtnSearch";
            this.rescoImgBtnSearch.Size = new System.Drawing.Size(63, 44);
            this.rescoImgBtnSearch.TabIndex = 5;
            this.rescoImgBtnSearch.Click += new System.EventHandler(this.rescoImgBtnSearch_Click);
            // 
            // timerFunction
            // 
            this.timerFunction.Interval = 5000;
            this.timerFunction.Tick += new System.EventHandler(this.timerFunction_Tick);
            // 
            // FormForwardDestination
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.bdrPanelBody);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormForwardDestination";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormForwardDestination_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormForwardDestination_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            this.bdrPanelAdvList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLDAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOutlook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnShared)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSearch)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
