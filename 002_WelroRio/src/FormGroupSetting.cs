/*
 * Shows a grid of members with their current group and keeps a header checkbox in step with
 * per-row selection. On load, the form removes the checkbox column if it is present and calls
 * MakeTable. MakeTable calls LoadData to reset the DataSet, rebuilds the table's schema, fills it
 * with fixed rows and adds it to the set, and the table is then bound to the grid. The header
 * checkbox writes every row's selection flag, and unchecking a single row clears the header
 * checkbox. Closing empties the grid and disposes the custom controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace WelroRio
{   
    public partial class FormGroupSetting : Form
    {
        /// <summary>
        /// Holds dbUserTable once MakeTable adds it. LoadData resets it before each rebuild, so the
        /// table is never added twice.
        /// </summary>
        private DataSet dbUserInfo;
        /// <summary>
        /// Bound to the grid. Its column names "isselected", "name" and "department" must match the
        /// DataMember values set on the grid columns, or those cells stay empty.
        /// </summary>
        private DataTable dbUserTable;

        public string Title
        {
            get { return strTitle; }
            // Pushes the text to the title button right away, so setting Title after construction
            // updates the visible header too.
            set { strTitle = value; rescoImgBtnTitle.TextDefault = strTitle; }
        }

        private string strTitle = "";

        public FormGroupSetting()
        {
            InitializeComponent();

            rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            rescoChkBoxAllMember.ImageVgaDefault = Properties.Resources.checkbox_normal;
            rescoChkBoxAllMember.ImageVgaPressed = Properties.Resources.checkbox_select;
        }
        /// <summary>
        /// Creates the DataSet on first use. Reset then empties its Tables collection, which
        /// detaches a dbUserTable added by an earlier call.
        /// </summary>
        public void LoadData()
        {
            if (dbUserInfo == null)
            {
                dbUserInfo = new DataSet();
            }
            dbUserInfo.Reset();
        }

        /// <summary>
        /// Safe to call more than once: LoadData detaches the old table, and the Reset below drops
        /// its old columns and rows before they are recreated.
        /// </summary>
        public void MakeTable(string strTableName)    //다른 폼에서 가져오게 하기 위한 함수
        {
            LoadData();
            try
            {
                if (dbUserTable == null)
                {
                    dbUserTable = new DataTable(strTableName);
                }
                // Without this Reset, a second call would fail on adding a column whose name
                // already exists, and the error would end in the catch below.
                dbUserTable.Reset();

                DataColumn aIdCol = new DataColumn("serialkey");
                aIdCol.DataType = System.Type.GetType("System.Int32");
                aIdCol.AllowDBNull = true;
                dbUserTable.Columns.Add(aIdCol);

                DataColumn aUserIdCol = new DataColumn("userid");
                aUserIdCol.DataType = System.Type.GetType("System.String");
                aUserIdCol.AllowDBNull = true;
                dbUserTable.Columns.Add(aUserIdCol);

                DataColumn aNameCol = new DataColumn("name");
                aNameCol.DataType = System.Type.GetType("System.String");
                aNameCol.AllowDBNull = true;
                dbUserTable.Columns.Add(aNameCol);

                DataColumn aDepartmentCol = new DataColumn("department");
                aDepartmentCol.DataType = System.Type.GetType("System.String");
                aDepartmentCol.AllowDBNull = true;
                dbUserTable.Columns.Add(aDepartmentCol);

                // Stored as an Int32 of 1 or 0, not a bool, and read by the grid's checkbox column
                // through its DataMember.
                DataColumn aSelectedCol = new DataColumn("isselected");
                aSelectedCol.DataType = System.Type.GetType("System.Int32");
                aSelectedCol.AllowDBNull = true;
                dbUserTable.Columns.Add(aSelectedCol);

                // Rows are added in serialkey order 1 to 8. The header-checkbox handler addresses
                // them by position, so a row's index here is its index in the grid.
                DataRow aaRow = dbUserTable.NewRow();

                aaRow["serialkey"] = 1;
                aaRow["userid"] = "jdoe";
                aaRow["name"] = "john doe";
                aaRow["department"] = "s/w 1 team";
                aaRow["isselected"] = 1;
                dbUserTable.Rows.Add(aaRow);

                aaRow = dbUserTable.NewRow();
                aaRow["serialkey"] = 2;
                aaRow["userid"] = "asmith";
                aaRow["name"] = "anna smith";
                aaRow["department"] = "s/w 1 team";
                aaRow["isselected"] = 1;
                dbUserTable.Rows.Add(aaRow);

                aaRow = dbUserTable.NewRow();
                aaRow["serialkey"] = 3;
                aaRow["userid"] = "bwhite";
                aaRow["name"] = "bob white";
                aaRow["department"] = "s/w 2 team";
                aaRow["isselected"] = 0;
                dbUserTable.Rows.Add(aaRow);

                aaRow = dbUserTable.NewRow();
                aaRow["serialkey"] = 4;
                aaRow["userid"] = "ramses";
                aaRow["name"] = "king ramses";
                aaRow["department"] = "s/w 2 team";
                aaRow["isselected"] = 0;
                dbUserTable.Rows.Add(aaRow);

                aaRow = dbUserTable.NewRow();
                aaRow["serialkey"] = 5;
                aaRow["userid"] = "windows";
                aaRow["name"] = "windows shadow";
                aaRow["department"] = "mobile part";
                aaRow["isselected"] = 1;
                dbUserTable.Rows.Add(aaRow);

                aaRow = dbUserTable.NewRow();
                aaRow["serialkey"] = 6;
                aaRow["userid"] = "chulin";
                aaRow["name"] = "cheol in 18 ho";
                aaRow["department"] = "h/w 2 team";
                aaRow["isselected"] = 0;
                dbUserTable.Rows.Add(aaRow);

                aaRow = dbUserTable.NewRow();
                aaRow["serialkey"] = 7;
                aaRow["userid"] = "cgreen";
                aaRow["name"] = "carl green";
                aaRow["department"] = "sales 1 team";
                aaRow["isselected"] = 0;
                dbUserTable.Rows.Add(aaRow);

                aaRow = dbUserTable.NewRow();
                aaRow["serialkey"] = 8;
                aaRow["userid"] = "kent";
                aaRow["name"] = "clark kent";
                aaRow["department"] = "super men";
                aaRow["isselected"] = 0;
                dbUserTable.Rows.Add(aaRow);

                // This Add succeeds on a repeat call only because LoadData has already emptied
                // Tables.
                dbUserInfo.Tables.Add(dbUserTable);
            }
            catch (Exception e)
            {
                // The error is shown and swallowed, so FormGroupSetting_Load still binds whatever
                // the table holds at that point.
                MessageBox.Show("error => " + e.Message);
            }
        }

        private void FormGroupSetting_CancelMenu_Click(object sender, EventArgs e)
        {
        }

        private void FrmGrpSetting_MoveToMenu_Click(object sender, EventArgs e)
        {
        }

        private void FormGroupSetting_Load(object sender, EventArgs e)
        {
            // IndexOf returns -1 when the column is absent, so Remove runs only if the column is
            // still in the grid. The grid then shows only name and current group.
            if (rescoGridMember.Columns.IndexOf(columnMulti) >= 0)
            {
                rescoGridMember.Columns.Remove(columnMulti);
            }
            try
            {
                MakeTable("UserSetting");
                // Binding happens after MakeTable so the grid reads the finished schema and rows.
                // Update then redraws it.
                rescoGridMember.DataSource = dbUserTable;
                rescoGridMember.Update();

            }
            catch (Exception except)
            {
                MessageBox.Show("error => " + except.Message);
            }
        }

        /// <summary>
        /// Loops over the grid's row count but writes dbUserTable rows at the same index, which
        /// relies on one bound grid row per table row, in table order. Every row gets 1 when the
        /// box is checked and 0 otherwise.
        /// </summary>
        private void rescoChkBoxAllMember_Click(object sender, EventArgs e)
        {
            if (rescoChkBoxAllMember.Checked)
            {
                for (int i = 0; i < rescoGridMember.Rows.Count; i++)
                {
                    dbUserTable.Rows[i]["isselected"] = 1;
                }
            }
            else
            {
                for (int i = 0; i < rescoGridMember.Rows.Count; i++)
                {
                    dbUserTable.Rows[i]["isselected"] = 0;
                }
            }
        }

        /// <summary>
        /// OldState true means the cell was checked before this edit, so it is being unchecked. Not
        /// every member is selected anymore, so the header box is cleared. This handler never sets
        /// the header box.
        /// </summary>
        private void rescoGridMember_CheckBoxEdit(object sender, Resco.Controls.SmartGrid.CheckBoxEditEventArgs e)
        {
            if (e.OldState)
            {
                if (rescoChkBoxAllMember.Checked)
                {
                    rescoChkBoxAllMember.Checked = false;
                }
            }
        }

        private void FormGroupSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (rescoGridMember.Rows.Count > 0)
            {
                // Removes rows from the last index down, so each RemoveAt leaves the indexes still
                // to be visited unchanged.
                for (int i = rescoGridMember.Rows.Count - 1; i >= 0; i--)
                {
                    rescoGridMember.Rows.RemoveAt(i);
                }
            }
            // Runs after the rows are emptied. e.Cancel is never set, so the close always goes
            // ahead.
            rescoGridMember.Dispose();
            rescoImgBtnTitle.Dispose();
            rescoChkBoxAllMember.Dispose();
        }


    }
}
