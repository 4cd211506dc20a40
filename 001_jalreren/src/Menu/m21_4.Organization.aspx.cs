/*
 * Lets the user pick a department from the organization tree and returns that choice to
 * m2.SharedPhonebook.aspx. Page_Load copies the contact fields the phonebook page sent in the
 * query string, checks the user's class and, on the first request, builds the tree. The tree uses
 * root rows with parent_key -1 and loads deeper levels on demand. ButtonOK_Click and
 * ButtonCancel_Click send every field back, URL-encoded, with the selected node's department name
 * so the phonebook form can be refilled.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using Npgsql;

namespace jalreren.Menu
{
    public partial class m21_4_Organization : Page
    {
        /// <summary>
        /// Request_Key comes from the "key" parameter and is the user_key that UpdateItem matches.
        /// </summary>
        private string Request_Key = "";
        /// <summary>
        /// Only ButtonCancel_Click sends this back.
        /// </summary>
        private string pofficeDepart = "";
        private string Mode = "";
        private string fname = "";
        private string nickname = "";
        private string dp1 = "";
        private string dp2 = "";
        private string dp3 = "";
        private string cellPhone = "";
        private string officePhone = "";
        private string officeFax = "";
        private string officeAddr = "";
        private string homePhone = "";
        private string homeAddr = "";
        private string email = "";
        private string userKey = "";
        private string userId = "";
        private string officeName = "";
        private string seqNo = "";
        private string sysKey = "";
        private string whichuser = "";
        private globalClass gclass = new globalClass();
        private dbClass dclass = new dbClass();
        private languageClass lclass = new languageClass();

        /// <summary>
        /// CheckUserClass overwrites this with the value read from the database before the value is
        /// compared.
        /// </summary>
        private int fclass = 5; //--fclass가 클수록 필요한 권한이 약해짐.

        /// <summary>
        /// Reads the class of form "121", the same one the organization page uses, so this picker
        /// requires the same user class. Returns 1 when allowed, 0 when the class is too low, and
        /// -1 when the session value is missing or anything throws.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("121"); //디비에서 현재 폼의 class를 읽어옴
                if (fclass >= userclass)
                {
                    switch (userclass)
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
                    return 1;//OK
                }
                return 0; //False
            }
            catch (Exception ex)
            {
                string Nothing = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;//Session ERROR
            }
        }

        //
        // 페이지 로드가 발생합니다. 사용자가 페이지를 요청하면
        // 페이지를 초기화하는 데 이 이벤트를 사용합니다.
        protected void Page_Load(object sender, EventArgs e)
        {
            // All fields are read before the class check. A missing parameter leaves its field
            // null, and UrlEncode turns that null back into an empty value in the redirects.
            Request_Key = Server.UrlDecode(Request.QueryString["key"]);
            pofficeDepart = Server.UrlDecode(Request.QueryString["pofficeDepart"]);
            Mode = Server.UrlDecode(Request.QueryString["mode"]);
            fname = Server.UrlDecode(Request.QueryString["fname"]);
            nickname = Server.UrlDecode(Request.QueryString["nickname"]);
            dp1 = Server.UrlDecode(Request.QueryString["dp1"]);
            dp2 = Server.UrlDecode(Request.QueryString["dp2"]);
            dp3 = Server.UrlDecode(Request.QueryString["dp3"]);
            cellPhone = Server.UrlDecode(Request.QueryString["cellPhone"]);
            officePhone = Server.UrlDecode(Request.QueryString["officePhone"]);
            officeFax = Server.UrlDecode(Request.QueryString["officeFax"]);
            officeAddr = Server.UrlDecode(Request.QueryString["officeAddr"]);
            homePhone = Server.UrlDecode(Request.QueryString["homePhone"]);
            homeAddr = Server.UrlDecode(Request.QueryString["homeAddr"]);
            email = Server.UrlDecode(Request.QueryString["email"]);
            userId = Server.UrlDecode(Request.QueryString["userId"]);
            userKey = Server.UrlDecode(Request.QueryString["userKey"]);
            officeName = Server.UrlDecode(Request.QueryString["officeName"]);
            seqNo = Server.UrlDecode(Request.QueryString["seqNo"]);
            sysKey = Server.UrlDecode(Request.QueryString["sysKey"]);
            whichuser = Server.UrlDecode(Request.QueryString["whichuser"]);
           
            // Response.Redirect ends the response, so a rejected or expired session never builds
            // the tree.
            if (CheckUserClass() == 0)//False
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)//세션이 닫겼을 경우
            {
                Response.Redirect("FormSessionClosed.aspx");
            }

            // The tree and labels are built only on the first request; postbacks keep the nodes in
            // view state.
            language_value = Session["language"].ToString();

            if (!this.IsPostBack)
            {
                DoLanguage();
                PopulateRootLevel();
                TreeView1.ExpandAll();
                // This needs at least one root row; with none, Nodes[0] throws.
                TreeView1.Nodes[0].Selected = true;
            }
         }

        /// <summary>
        /// Set in Page_Load before DoLanguage and the click handlers read it.
        /// </summary>
        private string language_value;
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m21.Organization.aspx.LabelMainTitle", language_value);
            ButtonOK.Text = lclass.displayLanguageXML("common.OK", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
        }

        protected void TreeView1_TreeNodePopulate(object sender, TreeNodeEventArgs e)
        {
            // The node's Value is the department_key stored by PopulateNodes.
            PopulateSubLevel(Int32.Parse(e.Node.Value), e.Node);
        }

        private void PopulateSubLevel(Int32 parentid, TreeNode parentNode)
        {
            string strConn = Global.global_DBServerIPAddress;
            // Same query as the root level, filtered to the expanded node's key. The ::integer
            // casts let PopulateNodes unbox the counts as int.
            string strCmd = "SELECT department_key, office_department, (SELECT count(*) FROM organization WHERE parent_key = og.department_key)::integer as childnodecount, (SELECT count(*) FROM userinf ui WHERE og.office_department = ui.office_department)::integer as membercount FROM organization og " +
                                        " WHERE parent_key = " + parentid + " ORDER BY office_department;";

            NpgsqlDataAdapter dad = new NpgsqlDataAdapter(strCmd, strConn);
            DataTable dtbl = new DataTable();
            dad.Fill(dtbl);

            PopulateNodes(dtbl, parentNode.ChildNodes);
        }

        protected void TreeView1_SelectedNodeChanged(object sender, EventArgs e)
        {

        }

        private void PopulateRootLevel()
        {
            string strConn = Global.global_DBServerIPAddress;
            // Rows with parent_key -1 form the root level, ordered by name.
            string strCmd = "SELECT department_key, office_department, (SELECT count(*) FROM organization WHERE parent_key = og.department_key)::integer as childnodecount, (SELECT count(*) FROM userinf ui WHERE og.office_department = ui.office_department)::integer as membercount FROM organization og " +
                                        " WHERE parent_key = -1 ORDER BY office_department;";

            NpgsqlDataAdapter dad = new NpgsqlDataAdapter(strCmd, strConn);
            DataTable dtbl = new DataTable();
            dad.Fill(dtbl);

            PopulateNodes(dtbl, TreeView1.Nodes);
        }

        /// <summary>
        /// Adds one node per row, with the department name as Text and the key as Value. Only rows
        /// with childnodecount above zero are marked for on-demand loading.
        /// </summary>
        private void PopulateNodes(DataTable dt, TreeNodeCollection nodes)
        {

            foreach (DataRow dr in dt.Rows)
            {
                TreeNode n = new TreeNode();
                n.Text = dr["office_department"].ToString();
                n.Value = dr["department_key"].ToString();
                nodes.Add(n);
                //If node has child nodes, then enable on-demand populating
                n.PopulateOnDemand = ((int)(dr["childnodecount"]) > 0);
            }
        }
        protected void tvwChecked(object sender, System.EventArgs e)
        {
            // Only reads the selected node's text into a local; it changes nothing.
            string Tmp = ((TreeView)sender).SelectedNode.Text;
        }

        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Runs ExtractDepartment. It shows a message only on failure (0); no inserted rows (2) and
        /// success (1) both end quietly.
        /// </summary>
        protected void ShowMeDepartment()
        {
            int iJobStatus = ExtractDepartment();

            if (iJobStatus == 1)
            {
            }
            else if (iJobStatus == 2)
            {
                return;
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOEXTRACT", language_value));
            }
        }

        /// <summary>
        /// Inserts, under parent_key 1, each distinct department name of a subscriber user that
        /// organization lacks. Returns 1 when rows were added, 2 when none were added, and 0 on an
        /// exception.
        /// </summary>
        public int ExtractDepartment()
        {
            try
            {
                string strConn = Global.global_DBServerIPAddress;
                NpgsqlConnection objConn = new NpgsqlConnection(strConn);
                objConn.Open();

                string strCmd = "INSERT INTO organization (parent_key, office_department) (SELECT DISTINCT 1, office_department FROM userinf WHERE userinf.subscriber_flag = true AND userinf.office_department NOT IN  (SELECT office_department FROM organization))";

                NpgsqlCommand objCmd = new NpgsqlCommand(strCmd, objConn);
                int objStatus = objCmd.ExecuteNonQuery();
                objConn.Close();
                if (objStatus > 0)
                {
                }
                else
                {
                    return 2;
                }
            }
            catch (Exception ex)
            {
                string Nothing = ex.Message + ", StackTrace : " + ex.StackTrace;
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Sets the office_department of the userinf row whose user_key, as text, equals
        /// Request_Key to the selected node's name. It returns 1 only when the selected text is
        /// empty; every other outcome gives 0, whether rows were updated, no rows matched, or an
        /// exception occurred.
        /// </summary>
        public int UpdateItem()
        {
            int returnvalue = 0;

            if (TreeView1.SelectedNode.Text == "") return 1;

            try
            {
                string strConn = Global.global_DBServerIPAddress;
                NpgsqlConnection objConn = new NpgsqlConnection(strConn);
                objConn.Open();

                // user_key is cast to text so it can be compared with the string from the query
                // string.
                string strCmd = "UPDATE userinf SET office_department = :office_department WHERE user_key::text = :user_key";

                NpgsqlCommand objCmd = new NpgsqlCommand(strCmd, objConn);
                objCmd.Parameters.AddWithValue("office_department", TreeView1.SelectedNode.Text);
                objCmd.Parameters.AddWithValue("user_key", Request_Key ?? "");
                int status = objCmd.ExecuteNonQuery();
                objConn.Close();

                if (status > 0)
                {
                    returnvalue = 0;
                }
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return 0;
            }

            return returnvalue;
        }

        /// <summary>
        /// Sends the chosen department name as Office_Depart, followed by every field received in
        /// Page_Load, so the phonebook page can restore the form it came from. Unlike Cancel, it
        /// sends no action and no pofficeDepart.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            Response.Redirect("m2.SharedPhonebook.aspx?Office_Depart=" + Server.UrlEncode(TreeView1.SelectedNode.Text) +
                "&mode=" + Server.UrlEncode(Mode) +
                "&fname=" + Server.UrlEncode(fname) +
                "&nickname=" + Server.UrlEncode(nickname) +
                "&dp1=" + Server.UrlEncode(dp1) +
                "&dp2=" + Server.UrlEncode(dp2) +
                "&dp3=" + Server.UrlEncode(dp3) +
                "&cellPhone=" + Server.UrlEncode(cellPhone) +
                "&officePhone=" + Server.UrlEncode(officePhone) +
                "&officeFax=" + Server.UrlEncode(officeFax) +
                "&officeAddr=" + Server.UrlEncode(officeAddr) +
                "&homePhone=" + Server.UrlEncode(homePhone) +
                "&homeAddr=" + Server.UrlEncode(homeAddr) +
                "&email=" + Server.UrlEncode(email) +
                "&userId=" + Server.UrlEncode(userId) +
                "&officeName=" + Server.UrlEncode(officeName) +
                "&userKey=" + Server.UrlEncode(userKey) +
                "&seqNo=" + Server.UrlEncode(seqNo) +
                "&sysKey=" + Server.UrlEncode(sysKey) +
                "&whichuser=" + Server.UrlEncode(whichuser));//취소, 입력의 코드가 틀리다
        }

        /// <summary>
        /// Sends the same fields as ButtonOK_Click, plus action=CANCEL and the pofficeDepart value
        /// the phonebook page supplied, so that page can tell a cancel apart and restore the
        /// earlier department.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            //--main page로 전환,
            Response.Redirect("m2.SharedPhonebook.aspx?Office_Depart=" + Server.UrlEncode(TreeView1.SelectedNode.Text) +
                "&action=" + Server.UrlEncode("CANCEL") +
                "&pofficeDepart=" + Server.UrlEncode(pofficeDepart) +
                "&mode=" + Server.UrlEncode(Mode) +
                "&fname=" + Server.UrlEncode(fname) +
                "&nickname=" + Server.UrlEncode(nickname) +
                "&dp1=" + Server.UrlEncode(dp1) +
                "&dp2=" + Server.UrlEncode(dp2) +
                "&dp3=" + Server.UrlEncode(dp3) +
                "&cellPhone=" + Server.UrlEncode(cellPhone) +
                "&officePhone=" + Server.UrlEncode(officePhone) +
                "&officeFax=" + Server.UrlEncode(officeFax) +
                "&officeAddr=" + Server.UrlEncode(officeAddr) +
                "&homePhone=" + Server.UrlEncode(homePhone) +
                "&homeAddr=" + Server.UrlEncode(homeAddr) +
                "&email=" + Server.UrlEncode(email) +
                "&userId=" + Server.UrlEncode(userId) +
                "&officeName=" + Server.UrlEncode(officeName) +
                "&userKey=" + Server.UrlEncode(userKey) +
                "&seqNo=" + Server.UrlEncode(seqNo) +
                "&sysKey=" + Server.UrlEncode(sysKey) +
                "&whichuser=" + Server.UrlEncode(whichuser)); //취소, 입력의 코드가 틀리다
        }
    }
}
