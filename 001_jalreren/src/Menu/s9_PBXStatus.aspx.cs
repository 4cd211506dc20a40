/*
 * Shows the rows of the systeminf table in a paged, localized grid, but only after checking the
 * session's user class against the class stored for form "208". Page_Load runs that check, reads
 * the session language, and on the first request fills the captions and the grid. The paging
 * events from both DataGrid1 and PagingHelper1 set a page index and rebind through BindGrid, and
 * the refresh button reloads the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Npgsql;

namespace jalreren.Menu
{
    public partial class s9_PBXStatus : System.Web.UI.Page
    {
        /// <summary>
        /// Starts at 2 and is overwritten by CheckUserClass with the class stored for form "208".
        /// </summary>
        int fclass = 2;//0 - limited, 1- read, 2 - write

        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();

        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }
  
        /// <summary>
        /// Returns 1 when the form's class is at least the user's class, 0 when it is lower, and -1
        /// when the session value is missing or not a number, or the lookup throws. For example,
        /// userclass 1 with form class 2 gives 2 &gt;= 1, so 1, while userclass 3 gives 0.
        /// </summary>
        private int CheckUserClass()
        {
            int uclass;

            try
            {
                uclass = Int32.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("208");

                if (fclass >= uclass)
                {
                    return 1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelMainTitle", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            // Only the column at index 1 gets a localized header here.
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.INFORMATION", language_value);
        }

        string language_value;

        protected void Page_Load(object sender, EventArgs e)
        {
            // CheckUserClass runs here and again in the else branch, so the form class is looked
            // up once more on that path.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else
            {
                if (CheckUserClass() == -1)
                {
                    Response.Redirect("FormSessionClosed.aspx");
                }
                else
                {
                    // This must be set before DoLanguage, BindGrid and the paging handlers, which
                    // all read language_value. It runs on every request, so postback events see it
                    // too.
                    language_value = Session["language"].ToString();

                    // Postbacks skip the initial bind, so the paging handlers must rebind
                    // themselves.
                    if (!IsPostBack)
                    {
                        DoLanguage();
                        BindGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Counts the rows first to set the paging totals and the grid's visibility. It then loads
        /// all rows ordered by site_name, binds them, and localizes the caption labels in every
        /// item. Any exception is caught, and the grid is left as it was.
        /// </summary>
        private void BindGrid()
        {
            try
            {
                NpgsqlConnection conn = new NpgsqlConnection(Global.global_DBServerIPAddress);

                conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM systeminf", conn);

                int rows_count = Int32.Parse(cmd.ExecuteScalar().ToString());

                conn.Close();

                DataGrid1.VirtualItemCount = rows_count;
                // The grid and the pager get the same total, so their page numbers stay in step.
                PagingHelper1.VirtualItemCount = rows_count;

                // With zero rows the user gets an alert and the grid is hidden, but the bind below
                // still runs.
                if (rows_count==0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));

                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }


                string conn_str = Global.global_DBServerIPAddress;

                string cmd_str;

                cmd_str = "SELECT * FROM systeminf ORDER BY site_name";


                // The adapter gets a connection string rather than the open connection, so it
                // manages its own connection.
                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(cmd_str, conn_str);

                DataSet ds = new DataSet();
                adapter.Fill(ds, "systeminf");

                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();


                // The captions can only be set after DataBind, because that is when the grid's
                // items are created.
                for (int i=0; i< DataGrid1.Items.Count; i++)
                {
                    Label lbl;

                    lbl = (Label)DataGrid1.Items[i].FindControl("LabelSiteName");
                    lbl.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelSiteName", language_value);

                    lbl = (Label)DataGrid1.Items[i].FindControl("LabelIP");
                    lbl.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelIP", language_value);

                    lbl = (Label)DataGrid1.Items[i].FindControl("LabelVersion");
                    lbl.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelVersion", language_value);

                    lbl = (Label)DataGrid1.Items[i].FindControl("LabelCapacity");
                    lbl.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelCapacity", language_value);

                    lbl = (Label)DataGrid1.Items[i].FindControl("LabelLicense");
                    lbl.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelLicense", language_value);

                    lbl = (Label)DataGrid1.Items[i].FindControl("LabelLicenseMobile");
                    lbl.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelLicenseMobile", language_value);

                    lbl = (Label)DataGrid1.Items[i].FindControl("LabelVN");
                    lbl.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelVN", language_value);

                    lbl = (Label)DataGrid1.Items[i].FindControl("LabelDateTime");
                    lbl.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelDateTime", language_value);

                }
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
            }
       }

        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // The grid's own pager reports the target page as NewPageIndex.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;

            BindGrid();
        }

        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            // The external pager reports the target page as PageIndex and drives the same grid
            // index.
            DataGrid1.CurrentPageIndex = e.PageIndex;

            BindGrid();
        }


        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // The redirect makes a fresh request, so Page_Load sees IsPostBack false and reruns
            // DoLanguage and BindGrid.
            Response.Redirect("s9.PBXStatus.aspx");
        }
        protected void DataGrid1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
