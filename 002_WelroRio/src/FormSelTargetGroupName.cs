/*
 * Shows a chosen user's name and current group in disabled text boxes and offers a drop-down of
 * group names taken from a private copy of the caller's DataSet, sorted by group_name. The caller
 * should set SelectedUserName and CurrentUserGroupName before the form loads, because the Load
 * handler compares items against the current group name to preselect one. Picking an item stores
 * its name for NewUserGroupName, and OK or Cancel only sets DialogResult for the caller to check.
 * Closing disposes the title button, the combo box and the copied DataSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.AdvancedTree;
using Resco.Controls.AdvancedList;
using Resco.Controls.AdvancedComboBox;
using ListItem = Resco.Controls.AdvancedList.ListItem;
using Resco.Controls.OutlookControls;

using WelroRio._8_5;

namespace WelroRio
{
    public partial class FormSelTargetGroupName : Form
    {
        private string strTitle = "";

        private FormMain frmMainWnd = null;
        private string strSelUserKey;
        private string strSelUserName;
        private string strSelUserGroupName;
        private string strNewUserGroupName = "";

        /// <summary>
        /// Only this form's copy is kept, so disposing it in the Closing handler leaves the
        /// caller's DataSet intact.
        /// </summary>
        private DataSet dbGroupNameInfo = null;

        public string Title
        {
            set
            {
                strTitle = value;
                this.rescoImgBtnTitle.TextDefault = strTitle;
            }
            get
            {
                return strTitle;
            }
        }

        public string SelectedUserKey
        {
            set
            {
                strSelUserKey = value;
            }
            get
            {
                return strSelUserKey;
            }
        }

        public string SelectedUserName
        {
            set
            {
                strSelUserName = value;
                this.textUserName.Text = strSelUserName;
            }
            get
            {
                return strSelUserName;
            }
        }
        
        public string CurrentUserGroupName
        {
            set
            {
                strSelUserGroupName = value;
                this.textGroupName.Text = strSelUserGroupName;
            }
            get
            {
                return strSelUserGroupName;
            }
        }

        public string NewUserGroupName
        {
            get
            {
                return strNewUserGroupName;
            }
        }

        public FormSelTargetGroupName(FormMain frmMain, DataSet dbGroupInfo)
        {
            this.frmMainWnd = frmMain;

            this.dbGroupNameInfo = dbGroupInfo.Copy();

            InitializeComponent();

            this.rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            this.rescoImgBtnTitle.BorderEnabled = false;

            // Replaces the designer's title text; setting Title later overwrites it again.
            this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmselgrpname_title");

            this.lblCurrentStatus.Text = FormMain.multiLang.GetStringByID("frmselgrpname_field_currentuser");
            this.lblSelUserName.Text = FormMain.multiLang.GetStringByID("frmselgrpname_field_username");
            this.lblSelUserGrpName.Text = FormMain.multiLang.GetStringByID("frmselgrpname_field_grpname");
            this.lblTargetGroupName.Text = FormMain.multiLang.GetStringByID("frmselgrpname_field_newgrpname");

            this.menuItemOK.Text = FormMain.multiLang.GetStringByID("common_ok");
            this.menuItemCancel.Text = FormMain.multiLang.GetStringByID("common_cancel");
        }

        private void FormSelTargetGroupName_Load(object sender, EventArgs e)
        {
            // Reads only the first table, which must have a group_name column or Select and the
            // row indexer throw.
            if (dbGroupNameInfo.Tables[0].Rows.Count > 0)
            {
                StringBuilder sbName = new StringBuilder(100);

                // An empty filter with sort "group_name" returns every row in ascending name
                // order. For example, rows "Sales" and "Admin" become items "Admin", then "Sales".
                if (dbGroupNameInfo.Tables[0].Select("", "group_name").Length > 0)
                {
                    foreach (DataRow dr in dbGroupNameInfo.Tables[0].Select("", "group_name"))
                    {
                        // Clears the builder so each item holds only the current row's name.
                        sbName.Remove(0, sbName.Length);
                        sbName.Append(dr["group_name"].ToString());

                        // Each item carries a single string, so StringData[0] is the group name
                        // that the search and the selection handler read back.
                        this.rescoAdvcGroupNameSel.Items.Add(new Resco.Controls.AdvancedComboBox.ListItem(0, 0, -1, -1, null, new string[] { sbName.ToString() }));
                    }
                }
            }

            if (this.rescoAdvcGroupNameSel.Items.Count > 0)
            {
                // Exact, case-sensitive match against the current group; the first hit is selected
                // and the loop returns. If nothing matches, no item is preselected and
                // NewUserGroupName may remain empty.
                for (int iPos = 0; iPos < this.rescoAdvcGroupNameSel.Items.Count; iPos++)
                {
                    string strGroupName = this.rescoAdvcGroupNameSel.Items[iPos].StringData[0];

                    if (strGroupName == this.strSelUserGroupName)
                    {
                        this.rescoAdvcGroupNameSel.SelectedIndex = iPos;
                        return;
                    }
                }
            }
        }

        private void FormSelTargetGroupName_Closing(object sender, CancelEventArgs e)
        {
            // These disposals run on every close, so the form cannot be shown again after closing.
            this.rescoImgBtnTitle.Dispose();

            if (this.rescoAdvcGroupNameSel.Items.Count > 0)
                this.rescoAdvcGroupNameSel.Items.Clear();
            this.rescoAdvcGroupNameSel.Dispose();

            this.dbGroupNameInfo.Dispose();
        }

        /// <summary>
        /// NewUserGroupName is set only here, so it stays empty until a selection change occurs.
        /// </summary>
        private void advancedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips a SelectedIndex of -1, which would otherwise index outside Items.
            if (this.rescoAdvcGroupNameSel.Items.Count > 0 && this.rescoAdvcGroupNameSel.SelectedIndex >= 0)
            {
                strNewUserGroupName = this.rescoAdvcGroupNameSel.Items[this.rescoAdvcGroupNameSel.SelectedIndex].StringData[0];
            }
        }

        private void menuItemOK_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, setting DialogResult closes it; the caller then
            // reads NewUserGroupName.
            this.DialogResult = DialogResult.OK;
        }

        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        
    }
}
