/*
 * Shows the department hierarchy from the PostgreSQL organization table as a tree and lets the
 * user add, rename, delete, extract and move departments. Page_Load first compares the session
 * user's class with the form's class. On the first request it fills the root level, and deeper
 * levels load on demand through TreeView1_TreeNodePopulate; each node's Text is the department
 * name and its Value is the department_key. Add, rename and move pass the selected or checked keys
 * to other pages in the query string. Delete and extract change the database here and then
 * redirect to this page so the tree is rebuilt.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using Npgsql;

namespace jalreren.Menu
{
    public partial class m21_Organization : Page
    {
        /// <summary>
        /// These helpers are used here only through Alert, displayLanguageXML and
        /// GetClassOfThisForm.
        /// </summary>
        private globalClass gclass = new globalClass();
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();

        /// <summary>
        /// CheckUserClass overwrites this with the value read from the database before the value is
        /// compared.
        /// </summary>
        private int fclass = 5; //--fclass가 클수록 필요한 권한이 약해짐.

        /// <summary>
        /// Returns 1 when the form's class is at least the session user's class, 0 when it is
        /// lower, and -1 when anything throws, such as a missing session entry or a value that does
        /// not parse. Example: user class 3 and form class 5 gives 1, while user class 5 and form
        /// class 2 gives 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                // If the session has no "userclass" entry, ToString throws, and the catch turns
                // that into -1.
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

        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m21.Organization.aspx.LabelMainTitle", language_value);
            ButtonNew.Text = lclass.displayLanguageXML("common.ADD", language_value);
            ButtonRename.Text = lclass.displayLanguageXML("common.RENAME", language_value);
            ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE", language_value);
            ButtonExtract.Text = lclass.displayLanguageXML("common.EXTRACT", language_value);
            ButtonMove.Text = lclass.displayLanguageXML("common.MOVE", language_value);
            ConfirmButtonExtenderDelete.ConfirmText = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value);
            ConfirmButtonExtenderExtract.ConfirmText = lclass.displayLanguageXML("m21.Organization.aspx.LabelConfirm", language_value);
        }

        /// <summary>
        /// Page_Load sets this before DoLanguage runs and before any click handler runs, because
        /// postback events fire after Page_Load.
        /// </summary>
        private string language_value;
        //
        // 페이지 로드가 발생합니다. 사용자가 페이지를 요청하면
        // 페이지를 초기화하는 데 이 이벤트를 사용합니다.
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with a single argument ends the response, so a rejected user never
            // reaches the tree code below.
            if (CheckUserClass() == 0)//False
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)//세션이 닫겼을 경우
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            language_value = Session["language"].ToString();
            // The tree is built only on the first request; on postbacks the TreeView restores its
            // nodes from view state.
            if (!this.IsPostBack)
            {
                DoLanguage();
                PopulateRootLevel();
                // Expands the tree. Nodes marked PopulateOnDemand get their children from
                // TreeView1_TreeNodePopulate.
                TreeView1.ExpandAll();
                // This needs at least one root row; with none, Nodes[0] throws.
                TreeView1.Nodes[0].Selected = true;
            }
         }

        private void PopulateRootLevel()
        {
            string strConn = Global.global_DBServerIPAddress;
            // PostgreSQL count(*) returns bigint, and the ::integer casts make the columns Int32
            // so the (int) unboxing in PopulateNodes succeeds. Rows with parent_key -1 form the
            // root level.
            string strCmd = "SELECT department_key, office_department, (SELECT count(*) FROM organization WHERE parent_key = og.department_key)::integer as childnodecount, (SELECT count(*) FROM userinf ui WHERE og.office_department = ui.office_department)::integer as membercount FROM organization og " +
                                        " WHERE parent_key = -1 ORDER BY office_department;";

            NpgsqlDataAdapter dad = new NpgsqlDataAdapter(strCmd, strConn);
            DataTable dtbl = new DataTable();
            dad.Fill(dtbl);

            PopulateNodes(dtbl, TreeView1.Nodes);
        }

        /// <summary>
        /// Adds one node per row, in the query's name order. The department name becomes Text and
        /// the key becomes Value, which the handlers later read back as the department identity. A
        /// node is marked for on-demand loading only when childnodecount is above zero, so leaf
        /// nodes show no expander.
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

        protected void TreeView1_TreeNodePopulate(object sender, TreeNodeEventArgs e)
        {
            // The node's Value holds the department_key that PopulateNodes stored, which is why it
            // parses as the parent id.
            PopulateSubLevel(Int32.Parse(e.Node.Value), e.Node);
        }

        /// <summary>
        /// Runs the same query as PopulateRootLevel, but for rows whose parent_key equals the
        /// expanded node's key. The child rows are added under that node.
        /// </summary>
        private void PopulateSubLevel(Int32 parentid, TreeNode parentNode)
        {
            string strConn = Global.global_DBServerIPAddress;
            string strCmd = "SELECT department_key, office_department, (SELECT count(*) FROM organization WHERE parent_key = og.department_key)::integer as childnodecount, (SELECT count(*) FROM userinf ui WHERE og.office_department = ui.office_department)::integer as membercount FROM organization og " +
                                        " WHERE parent_key = " + parentid + " ORDER BY office_department;";

            NpgsqlDataAdapter dad = new NpgsqlDataAdapter(strCmd, strConn);
            DataTable dtbl = new DataTable();
            dad.Fill(dtbl);

            PopulateNodes(dtbl, parentNode.ChildNodes);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Shows the selected node's key, name, parent key, parent name and child count, joined
            // with ':'. This needs a selected node that has a parent, because Parent is null for a
            // root node.
            gclass.Alert(this, TreeView1.SelectedValue + ":" + TreeView1.SelectedNode.Text + ":" +
                 TreeView1.SelectedNode.Parent.Value + ":" + TreeView1.SelectedNode.Parent.Text + ":" + TreeView1.SelectedNode.ChildNodes.Count);
        }

        protected void TreeView1_SelectedNodeChanged(object sender, EventArgs e)
        {

        }

        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            // Nothing happens when no node is selected.
            if (TreeView1.SelectedValue.ToString() == "") return;

            // '&' is replaced with %26 so a department name containing it does not split the query
            // string.
            string Hier_NodeName = TreeView1.SelectedNode.Text.Replace("&", "%26");
            // type=1 together with an empty ppname asks the next page to add a child under the
            // selected key.
            Response.Redirect("m21_1.Organization.aspx?type=1&parent_key=" + TreeView1.SelectedValue.ToString() + "&parent_name=" + Hier_NodeName + "&ppname=");
        }

        protected void ButtonRename_Click(object sender, EventArgs e)
        {
            if (TreeView1.SelectedValue.ToString() == "") return;

            string Hier_NodeName = TreeView1.SelectedNode.Text.Replace("&", "%26");

            // Key 1 is treated as the top node. It has no parent name to send, so the ★ marker is
            // passed as ppname instead.
            if (TreeView1.SelectedNode.Value == "1") //최상위 노드이면..
                Response.Redirect("m21_1.Organization.aspx?type=0&parent_key=" + TreeView1.SelectedValue.ToString() + "&parent_name=" + Hier_NodeName + "&ppname=★");
            else
            {
                string Hier_NodeName_PNode = TreeView1.SelectedNode.Parent.Text.Replace("&", "%26");
                // type=0 asks the next page to rename. The parent's name goes in ppname, escaped
                // the same way as the node name.
                Response.Redirect("m21_1.Organization.aspx?type=0&parent_key=" + TreeView1.SelectedValue.ToString() + "&parent_name=" + Hier_NodeName + "&ppname=" + Hier_NodeName_PNode);
            }
        }

        /// <summary>
        /// Counts userinf rows whose office_department equals the given department name, so
        /// membership is matched by name, not by key. Returns true only when the count is above
        /// zero. A zero count or any exception gives false, and a null argument is searched as an
        /// empty string.
        /// </summary>
        public bool IsThisOfficeDeptmentBeingUsed(string office_depatment)
        {
            bool returnvalue = false;

            try
            {
                string strConn = Global.global_DBServerIPAddress;
                NpgsqlConnection objConn = new NpgsqlConnection(strConn);
                objConn.Open();

                string strCmd = "SELECT count(*) FROM userinf WHERE office_department = :office_department";
                NpgsqlCommand objCmd = new NpgsqlCommand(strCmd, objConn);
                objCmd.Parameters.AddWithValue("office_department", office_depatment ?? "");
                int objStatus = int.Parse(objCmd.ExecuteScalar().ToString());
                objConn.Close();
                if (objStatus > 0)
                {

                }
                else
                {
                    return returnvalue;
                }


                returnvalue = true;
            }
            catch (Exception ex)
            {
                string Nothing = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
            return returnvalue;
        }


        /// <summary>
        /// Deletes the organization row whose key, compared as text, equals the argument. Returns
        /// true only when at least one row was removed; zero rows or an exception give false. Child
        /// rows are not touched, so callers check that the node is a leaf first.
        /// </summary>
        public bool DeleteItem(string department_key)
        {
            bool returnvalue = false;

            try
            {
                string strConn = Global.global_DBServerIPAddress;
                NpgsqlConnection objConn = new NpgsqlConnection(strConn);
                objConn.Open();

                string strCmd = "DELETE FROM organization WHERE department_key::text = :department_key";

                NpgsqlCommand objCmd = new NpgsqlCommand(strCmd, objConn);
                objCmd.Parameters.AddWithValue("department_key", department_key ?? "");
                int status = objCmd.ExecuteNonQuery();
                objConn.Close();

                if (status > 0)
                {
                    returnvalue = true;
                }
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return returnvalue;
        }


        /// <summary>
        /// Works in one of two modes. With no checked nodes, it deletes the selected node. With
        /// checked nodes, it deletes all of them. The single-node path falls through into the
        /// checked-node path, which then has nothing to do, so both paths end in the redirect that
        /// rebuilds the tree.
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            TreeNodeCollection tmpNodeCollection = TreeView1.CheckedNodes;

            // The single-node path refuses the key 1 node, a node with children, and a department
            // that still has members, in that order.
            if (tmpNodeCollection.Count == 0 && TreeView1.SelectedValue.ToString() != "")
            {
                if (TreeView1.SelectedNode.Value == "1")
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETEROOT", language_value)); //최상위 노드는 삭제 불허.
                    return;
                }

                // Children are counted from the tree as it was rendered, not from the database.
                if (TreeView1.SelectedNode.ChildNodes.Count > 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETENOTLEAF", language_value));//잎사귀 노드가 아닌 것은 삭제 불허.
                    return;
                }


                if (IsThisOfficeDeptmentBeingUsed(TreeView1.SelectedNode.Text) == true)  //속한 멤버가 없어야 삭제 가능.
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETEBEINGUSED", language_value));//이 노드에 속한 DB items들이 있으면 삭제 불허.
                    return;
                }
                else
                {
                    DeleteItem(TreeView1.SelectedNode.Value);
                }

            }


            // A checked top node, or a checked node with children, is refused before any delete.
            if (tmpNodeCollection.Cast<TreeNode>().Any(n => n.Value == "1"))
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETEROOT", language_value));//최상위 노드는 삭제 불허.
                return;
            }
            else if (tmpNodeCollection.Cast<TreeNode>().Any(n => n.ChildNodes.Count > 0))
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETENOTLEAF", language_value));//잎사귀 노드가 아닌 것은 삭제 불허.
                return;
            }
            else
            {
                // Each node goes through the membership check and is then deleted before the next
                // node is examined. So if nodes A and B are checked, A has no members and B has
                // some, A is already deleted when the message for B appears.
                for (int i = 0; i < tmpNodeCollection.Count; i++)
                {
                    if (IsThisOfficeDeptmentBeingUsed(TreeView1.CheckedNodes[i].Text) == true)  //속한 멤버가 없어야 삭제 가능.
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETEBEINGUSED", language_value));//이 노드에 속한 DB items들이 있으면 삭제 불허.
                        return;
                    }

                    // A failed delete stops the loop and skips the redirect, so rows deleted
                    // earlier in the loop stay deleted.
                    if (DeleteItem(tmpNodeCollection[i].Value) == true)
                    {

                    }
                    else
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value));
                        return;
                    }

                }
                //refresh page
                Response.Redirect("m21.Organization.aspx");   
            }
        }

        /// <summary>
        /// Inserts, under parent_key 1, one organization row for each distinct department name of a
        /// subscriber user that is not yet in organization. Returns 1 when rows were inserted, 2
        /// when none were, and 0 on an exception.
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
        /// On 1, the page reloads to show the new nodes. On 2, the user is told there was no
        /// department data. On 0, the user is told the extract failed. Neither 2 nor 0 redirects.
        /// </summary>
        protected void ButtonExtract_Click(object sender, EventArgs e)
        {
            int iJobStatus = ExtractDepartment();

            if (iJobStatus == 1)
            {
            }
            else if (iJobStatus == 2)
            {
                displayLabelInfo(lclass.displayLanguageXML("common.NODEPARTMENTDATA", language_value));
                return;
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOEXTRACT", language_value));
                return;
            }

            //==선정보 갱신
            Response.Redirect("m21.Organization.aspx");
        }

        //
        //== COPY && MOVE 버튼 EVENT HANLDER 
        //
        protected void ButtonMove_Click(object sender, EventArgs e)
        {

            string element = "";


            // Checked keys are joined with ';'. For example, checked keys 4, 7 and 9 give
            // KeyList=4;7;9.
            TreeNodeCollection tmpNodeCollection = TreeView1.CheckedNodes;

            if (tmpNodeCollection.Count > 0)
            {
                for (int i = 0; i < tmpNodeCollection.Count; i++)
                {
                    element += tmpNodeCollection[i].Value.ToString();
                    if (i + 1 != tmpNodeCollection.Count)
                    {
                        element += ";";
                    }
                }
                if (tmpNodeCollection.Count > 0)
                {
                    Response.Redirect("m21_2.Organization.aspx?KeyList=" + element);
                }
            }
            else
            {
                // With nothing checked, the selected node is moved instead, unless there is no
                // selection or the selection is key 1.
                if (TreeView1.SelectedValue.ToString() == "") return;
                if (TreeView1.SelectedValue.ToString() == "1") return;
                element = TreeView1.SelectedValue.ToString();
                Response.Redirect("m21_2.Organization.aspx?KeyList=" + element);
            }

        }
    }
}
