/*
 * Shows client account status from the clientstatus table in a paged, sortable grid, either for
 * all accounts or only for those with a non-zero im_status. Page_Load first checks that the user's
 * class may open this form, then on the first request labels the controls and binds the grid.
 * Every later event (paging, page size, filter, sorting, the restore button or the timer) ends by
 * calling BindGrid again. The current sort expression is kept in LabelTempForSort, whose text
 * persists across postbacks, so paging and refreshes keep the chosen order.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.VisualBasic;
using Npgsql;
using System.Diagnostics;

namespace jalreren.Menu
{
    public partial class s1_ClientStatus : System.Web.UI.Page
    {
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();
        /// <summary>
        /// Class number this form requires; CheckUserClass replaces it from the database on each
        /// call.
        /// </summary>
        int fclass = 1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // When the first result is not 0 the check runs again for the -1 test. A missing
            // session makes both calls return -1.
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
                // Only the first request binds here; postbacks rebind in their event handlers,
                // which run after Page_Load.
                if (!Page.IsPostBack)
                {
                    DoLanguage();
                    BindGrid(LabelTempForSort.Text);
                }
            }
        }
        /// <summary>
        /// Counts the rows for the chosen filter to size the grid and the paging helper, and counts
        /// all and logged-in accounts for the summary label. It then loads the rows ordered by
        /// im_status and binds them, re-sorted by sortExpression when one is given. Any failure
        /// shows one database error alert.
        /// </summary>
        private void BindGrid(string sortExpression)
        {
            try
            {
                NpgsqlConnection myDBConn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                myDBConn.Open();

                NpgsqlCommand myDBCmd;

                if (RadioButtonAllUsers.Checked == true)
                {
                    myDBCmd = new NpgsqlCommand("SELECT COUNT(*) FROM clientstatus", myDBConn);
                }
                else
                {
                    myDBCmd = new NpgsqlCommand("SELECT COUNT(*) FROM clientstatus WHERE im_status <> 0", myDBConn);
                }

                Int32 rows = Int32.Parse(myDBCmd.ExecuteScalar().ToString());
                myDBConn.Close();

                // The grid and the paging helper get the same count so they work out the same
                // number of pages; e.g. 45 rows at size 20 gives 3 pages.
                DataGrid1.VirtualItemCount = rows;
                PagingHelper1.VirtualItemCount = rows;

                // Visibility is set both ways, so a grid hidden at zero rows appears again on a
                // later refresh.
                if (rows == 0)
                {
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }

                // These two counts ignore the radio filter, so the label always shows both totals,
                // e.g. "[<account text> 120, <login text> 37]".
                myDBConn.Open();
                myDBCmd = new NpgsqlCommand("SELECT COUNT(*) FROM clientstatus WHERE im_status <> 0", myDBConn);
                Int32 login_rows = Int32.Parse(myDBCmd.ExecuteScalar().ToString());
                myDBConn.Close();

                myDBConn.Open();
                myDBCmd = new NpgsqlCommand("SELECT COUNT(*) FROM clientstatus", myDBConn);
                Int32 all_rows = Int32.Parse(myDBCmd.ExecuteScalar().ToString());
                myDBConn.Close();

                LabelAccountInfo.Text = "[" + lclass.displayLanguageXML("s1.ClientStatus.aspx.Account", language_value) + " " + all_rows + ", " + lclass.displayLanguageXML("s1.ClientStatus.aspx.Login", language_value) + " " + login_rows + "]";

                string serverinfo = Global.global_DBServerIPAddress;
                string theselectcmd;


                if (RadioButtonAllUsers.Checked == true)
                {
                    theselectcmd = "SELECT voice_networking_code, desktop_phone1, user_id, first_name, nickname, office_department, im_status, phone_status, video_status, client_version FROM clientstatus ORDER BY im_status";
                }
                else
                {
                    theselectcmd = "SELECT voice_networking_code, desktop_phone1, user_id, first_name, nickname, office_department, im_status, phone_status, video_status, client_version FROM clientstatus WHERE im_status <> 0 ORDER BY im_status";
                }
                // The adapter gets the connection string rather than the open connection and opens
                // its own connection for Fill.
                NpgsqlDataAdapter myDBAdapter = new NpgsqlDataAdapter(theselectcmd, serverinfo);

                DataSet myDataSet = new DataSet();

                myDBAdapter.Fill(myDataSet, "clientstatus");

                // An empty expression binds rows in database order. Otherwise the default view is
                // sorted, e.g. by "first_name".
                if (sortExpression == "")
                {
                    DataGrid1.DataSource = myDataSet;
                    DataGrid1.DataBind();
                }
                else
                {
                    DataView myDataView = myDataSet.Tables["clientstatus"].DefaultView;

                    myDataView.Sort = sortExpression;
                    DataGrid1.DataSource = myDataView;
                    DataGrid1.DataBind();
                }
            }
            catch (Exception ee)
            {
                string strErrMsg = ee.Message + ", StackTrace : " + ee.StackTrace;
                gclass.Alert(this, lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION",language_value));
            }
        }
        /// <summary>
        /// Returns 1 when the form's class number is greater than or equal to the session's user
        /// class, 0 when it is lower, and -1 when anything throws, such as a missing session value.
        /// For example, form class 2 admits user classes 1 and 2 and turns away class 3.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());

                fclass = dclass.GetClassOfThisForm("201");

                if (fclass >= userclass)
                {
                    switch (userclass)
                    {
                        case 1: break;
                        case 2: break;
                        default: break;
                    }
                    return 1;   // Class OK
                }
                else
                {
                    return 0;       // Class NO
                }
            }
            catch (Exception ee)
            {
                string strErrMsg = ee.Message + ", StackTrace : " + ee.StackTrace;
                return -1;  // Session expiration.
            }
        }
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("s1.ClientStatus.aspx.LabelMainTitle",language_value);
            ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE",language_value);
            RadioButtonAllUsers.Text = lclass.displayLanguageXML("radiobtn.ALLUSER",language_value);
            RadioButtonLoginUsers.Text = lclass.displayLanguageXML("radiobtn.LOGINUSER",language_value);
            CheckBoxPeriodicUpdate.Text = lclass.displayLanguageXML("radiobtn.PERIODICUPDATE", language_value);
            DataGrid1.Columns[0].HeaderText = lclass.displayLanguageXML("header.VMCODE",language_value);
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.DESKTOPPHONE",language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.LOGINID",language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.LOGINID",language_value);
            DataGrid1.Columns[4].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME",language_value);
            DataGrid1.Columns[5].HeaderText = lclass.displayLanguageXML("header.NICKNAME",language_value);
            DataGrid1.Columns[6].HeaderText = lclass.displayLanguageXML("header.DEPARTMENT",language_value);
            DataGrid1.Columns[7].HeaderText = lclass.displayLanguageXML("common.VERSION", language_value);
            // Columns 8 to 10 are given empty headings.
            DataGrid1.Columns[8].HeaderText = "";
            DataGrid1.Columns[9].HeaderText = "";
            DataGrid1.Columns[10].HeaderText = "";
            LabelViewCount.Text = lclass.displayLanguageXML("s1.ClientStatus.aspx.LabelViewCount", language_value);
        }
        protected void DataGrid1_PageIndexChanged(object source,
            DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;

            BindGrid(LabelTempForSort.Text);
        }
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            BindGrid(LabelTempForSort.Text);
        }
        /// <summary>
        /// Sets the same grid index as the grid's own pager, so either control can change the page.
        /// </summary>
        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;

            BindGrid(LabelTempForSort.Text);
        }
        /// <summary>
        /// Each page-size handler gives both controls the same size and returns to page 0, because
        /// the old index can lie past the new last page. For example, page 5 at size 10 does not
        /// exist when 60 rows are shown at size 100.
        /// </summary>
        protected void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            DataGrid1.PageSize = 20;
            PagingHelper1.PageSize = 20;

            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            BindGrid(LabelTempForSort.Text);
        }

        protected void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            DataGrid1.PageSize = 10;
            PagingHelper1.PageSize = 10;

            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            BindGrid(LabelTempForSort.Text);
        }

        protected void RadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            DataGrid1.PageSize = 50;
            PagingHelper1.PageSize = 50;

            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            BindGrid(LabelTempForSort.Text);
        }

        protected void RadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            DataGrid1.PageSize = 100;
            PagingHelper1.PageSize = 100;

            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            BindGrid(LabelTempForSort.Text);
        }
        /// <summary>
        /// The new expression goes straight to BindGrid and is then stored, so later rebinds reuse
        /// it.
        /// </summary>
        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            BindGrid(e.SortExpression.ToString());

            LabelTempForSort.Text = e.SortExpression.ToString();
        }
        protected void RadioButton5_CheckedChanged(object sender, EventArgs e)
        {
            DataGrid1.PageSize = 500;
            PagingHelper1.PageSize = 500;

            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            BindGrid(LabelTempForSort.Text);
        }

        /// <summary>
        /// A different filter changes the row count, so paging starts again at page 0.
        /// </summary>
        protected void RadioButtonLoginUsers_CheckedChanged(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            BindGrid(LabelTempForSort.Text);
        }

        /// <summary>
        /// Read from the session in Page_Load before any translated text is fetched.
        /// </summary>
        private string language_value;

        protected void Timer1_Tick(object sender, EventArgs e)
        {
            // Refreshes the grid on each tick while CheckBoxPeriodicUpdate keeps the timer
            // enabled.
            BindGrid(LabelTempForSort.Text);
        }

        protected void CheckBoxPeriodicUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxPeriodicUpdate.Checked == true)
            {
                Timer1.Enabled = true;
            }
            else
            {
                Timer1.Enabled = false;
            }
        }
    }
}
