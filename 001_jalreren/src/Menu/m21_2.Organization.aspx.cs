/*
 * Lets the user pick a new parent for one or more departments whose keys arrive in the KeyList
 * query string, separated by semicolons. Page_Load splits that list on every request, so the list
 * box names and the OK button's UPDATE use the same keys. The department tree is read from the
 * organization table one level at a time: top-level rows first, then each node's children when it
 * expands. Departments being moved, and so everything beneath them, never appear in the tree. A
 * successful move returns to m21.Organization.aspx.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using Npgsql;

namespace jalreren.Menu
{
	public class m21_2_Organization : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label LabelMainTitle;
		protected System.Web.UI.WebControls.Button ButtonOK;
		protected System.Web.UI.WebControls.Button ButtonCancel;
		protected System.Web.UI.WebControls.Label LabelTitle1;
		protected System.Web.UI.WebControls.ListBox ListBoxSelectedGroup;
		protected System.Web.UI.WebControls.TreeView TreeView1;
		protected System.Web.UI.WebControls.Label LabelInfo;

		#region Web 폼 디자이너에서 생성한 코드입니다.
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 이 호출은 ASP.NET Web Form 디자이너에 필요합니다.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을
		/// 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {}
		#endregion

		private string language_value;
		
		private void displayLabelInfo( string msg )
		{
			gclass.Alert(this, msg );
		}

		/// <summary>
		/// Refilled from the query string on every request, including postbacks, because
		/// PopulateNodes and MoveDepartment read it.
		/// </summary>
		string key_list = "";
		string[] key_result = {""};

		protected void Page_Load(object sender, System.EventArgs e)
		{
			key_list = Request.QueryString["KeyList"];
			// For KeyList "12;15" this gives {"12","15"}. A missing KeyList makes Split throw, and
			// an empty piece, such as one left by a trailing semicolon, later fails long.Parse.
			key_result = key_list.Split(';');

			language_value = Session["language"].ToString();
			
			if(!this.Page.IsPostBack)
			{
				DoLanguage();
				GetDepartmentNamebyKeyList();
				PopulateRootLevel();
				TreeView1.ExpandAll();
				// Pre-selects the first root department as the target; with no top-level rows,
				// Nodes[0] throws.
				TreeView1.Nodes[0].Selected = true;
			}
		}

		private void DoLanguage()
		{
			LabelMainTitle.Text	=	lclass.displayLanguageXML("m21_2.Organization.aspx.LabelMainTitle", language_value);
			ButtonOK.Text		=	lclass.displayLanguageXML("common.OK", language_value);
			ButtonCancel.Text	=	lclass.displayLanguageXML("common.CANCEL", language_value);
			LabelTitle1.Text	=	lclass.displayLanguageXML("m21_2.Organization.aspx.Title1", language_value);
		}

		private void GetDepartmentNamebyKeyList()
		{
			string strConnectString = Global.global_DBServerIPAddress;
			string strQuery = "SELECT office_department FROM organization WHERE ";
			NpgsqlCommand cmd = new NpgsqlCommand();
			for(int i = 0; i < key_result.Length; i++)
			{
				strQuery = strQuery + "department_key = @key" + i;
				cmd.Parameters.AddWithValue("@key" + i, long.Parse(key_result[i].ToString()));
				if(i + 1 != key_result.Length)
					strQuery += " OR ";
				else
					strQuery += ";";
			}

			cmd.CommandText = strQuery;
			cmd.Connection = new NpgsqlConnection(strConnectString);
			NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(cmd);
			DataTable dt = new DataTable();
			// Fill opens and closes the connection itself, so no explicit Open is needed.
			adapter.Fill(dt);
			ListBoxSelectedGroup.Items.Clear();

			foreach(DataRow dr in dt.Rows)
			{
				ListBoxSelectedGroup.Items.Add(dr["office_department"].ToString());
			}
		}

		private void PopulateRootLevel()
		{
			string strConnectString = Global.global_DBServerIPAddress;
			// Top-level departments have parent_key -1. childnodecount counts direct children and
			// is cast to integer, so PopulateNodes can unbox it as int.
			string strQuery = "SELECT department_key, office_department, (SELECT count(*) FROM organization WHERE parent_key = og.department_key)::integer as childnodecount, (SELECT count(*) FROM userinf ui WHERE og.office_department = ui.office_department)::integer as membercount FROM organization og  WHERE parent_key = -1 ORDER BY office_department;";
			NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(strQuery, strConnectString);
			DataTable dt = new DataTable();
			adapter.Fill(dt);
			PopulateNodes(dt, TreeView1.Nodes);
		}

		private void PopulateNodes(DataTable dt, TreeNodeCollection nodes)
		{
			foreach(DataRow dr in dt.Rows)
			{
				string deptkey = dr["department_key"].ToString();
				// Keys are compared as text, so a row is skipped only when its key string matches
				// a KeyList entry exactly. A skipped department's children load only through its
				// own node, so its whole subtree stays hidden and it can't be moved under itself
				// or a descendant.
				if(System.Array.IndexOf(key_result, deptkey) == -1)
				{
					TreeNode tn = new TreeNode();
					tn.Text = dr["office_department"].ToString();
					tn.Value = dr["department_key"].ToString();
					nodes.Add(tn);
					// PopulateOnDemand makes the tree raise TreeNodePopulate when the node
					// expands, instead of loading every level up front.
					tn.PopulateOnDemand = ((int)(dr["childnodecount"]) > 0);
				}
			}
		}

		protected void TreeView1_TreeNodePopulate(object sender, TreeNodeEventArgs e)
		{
			// int.Parse throws for keys beyond int range, even though keys are parsed as long
			// elsewhere.
			PopulateSubLevel(int.Parse(e.Node.Value), e.Node);
		}

		private void PopulateSubLevel(int parentid, TreeNode parentNode)
		{
			string strConnectString = Global.global_DBServerIPAddress;
			string strQuery = "SELECT department_key, office_department, (SELECT count(*) FROM organization WHERE parent_key = og.department_key)::integer as childnodecount, (SELECT count(*) FROM userinf ui WHERE og.office_department = ui.office_department)::integer as membercount FROM organization og  WHERE parent_key = " + parentid + " ORDER BY office_department;";
			NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(strQuery, strConnectString);
			DataTable dt = new DataTable();
			adapter.Fill(dt);
			PopulateNodes(dt, parentNode.ChildNodes);
		}

		/// <summary>
		/// Sets parent_key to the chosen department for every listed key in one UPDATE. Returns
		/// true when at least one row changed, and false when none did or anything threw.
		/// </summary>
		public bool MoveDepartment(string parent_key)
		{
			bool returnValue = false;

			try
			{
				string strConnectString = Global.global_DBServerIPAddress;
				NpgsqlConnection conn = new NpgsqlConnection(strConnectString);
				conn.Open();

				NpgsqlCommand cmd = new NpgsqlCommand();
				cmd.Parameters.AddWithValue("@parent_key", long.Parse(parent_key));
				string strQuery = "UPDATE organization SET parent_key = @parent_key WHERE ";
				for(int i = 0; i < key_result.Length; i++)
				{
					strQuery = strQuery + "department_key = @key" + i;
					cmd.Parameters.AddWithValue("@key" + i, long.Parse(key_result[i].ToString()));
					if(i + 1 != key_result.Length)
						strQuery += " OR ";
					else
						strQuery += ";";
				}

				cmd.CommandText = strQuery;
				cmd.Connection = conn;
				int rows = cmd.ExecuteNonQuery();
				conn.Close();
				if(rows > 0)
					returnValue = true;
				else
					return returnValue;
			}
			catch(Exception ex)
			{
				string stacktrace = ex.Message;

				stacktrace += ", StackTrace : " + ex.StackTrace;
				return false;
			}
			return returnValue;
		}

		protected void ButtonOK_Click(object sender, System.EventArgs e)
		{
			// SelectedValue is empty when no node is selected, and the click then does nothing.
			if( TreeView1.SelectedValue.ToString() == "")
				return;
			
			if(this.MoveDepartment(TreeView1.SelectedValue.ToString()))
				Response.Redirect("m21.Organization.aspx");
			else
			{
				// On failure, the localized message goes to gclass.Alert through displayLabelInfo
				// and the page stays open.
				displayLabelInfo(lclass.displayLanguageXML("common.FAILTOMOVE", language_value));	
			}
		}

		protected void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("m21.Organization.aspx");
		}

		globalClass gclass = new globalClass();
		languageClass lclass = new languageClass();
		dbClass dclass = new dbClass();
	}
}
