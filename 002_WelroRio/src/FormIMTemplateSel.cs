/*
 * Shows the saved message templates from the im_template table of a local SQL Server Compact
 * database in a one-column grid, in one of two modes chosen at construction. In select mode,
 * Select or a double-click copies the chosen row's message into m_strTemplate and ends the dialog
 * with DialogResult.OK, while Cancel ends it with DialogResult.Cancel. In edit mode the menu
 * offers Add, Edit and Delete, and a double-click edits the active row or adds one when no row is
 * active. Each change first alters the shared DataSet dsImTemplate that the grid is bound to, then
 * writes the same change to the database file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace WelroRio
{
    public partial class FormIMTemplateSel : Form
    {
        /// <summary>
        /// Result read by the caller after DialogResult.OK; set to "" when no row was active at
        /// selection time.
        /// </summary>
        public string m_strTemplate = "";
        /// <summary>
        /// Mode flag kept for after construction: LoadLanguageText picks the title from it and the
        /// double-click handler branches on it.
        /// </summary>
        private bool m_bSelect = true;

        /// <summary>
        /// InitializeComponent must run first because it creates both menus; true shows the
        /// Cancel/Select menu, false the Close/Edit menu.
        /// </summary>
        public FormIMTemplateSel(bool bSelect)
        {
            InitializeComponent();

            if (bSelect)
            {
                this.Menu = mainMenuIMSel;
            }
            else
            {
                this.Menu = mainMenuIMEdit;
            }

            m_bSelect = bSelect;
        }

        private void FormFileReceive_Load(object sender, EventArgs e)
        {
            rescoImgBtnTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;

            // Runs after the constructor has set m_bSelect, so the title matches the mode.
            LoadLanguageText();

            rescoImgBtnTitle.Enabled = true;

            LoadTemplateData(true);
        }

        /// <summary>
        /// Every menu item is given localized text, in both modes, although only one menu is shown
        /// at a time.
        /// </summary>
        public void LoadLanguageText()
        {
            if (m_bSelect == true)
            {
                rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("im_tp_title_select");
            }
            else
            {
                rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("im_tp_title_edit");
            }

            menuItemCancel.Text = FormMain.multiLang.GetStringByID("common_cancel");
            menuItemSelect.Text = FormMain.multiLang.GetStringByID("common_select");

            menuItemCancelEdit.Text = FormMain.multiLang.GetStringByID("common_close");
            menuItemEditEditMain.Text = FormMain.multiLang.GetStringByID("common_edit");
            menuItemAddEdit.Text = FormMain.multiLang.GetStringByID("im_tp_add");
            menuItemEditEdit.Text = FormMain.multiLang.GetStringByID("im_tp_edit");
            menuItemDeleteEdit.Text = FormMain.multiLang.GetStringByID("im_tp_delete");
        }

        private void LoadTemplateData(bool bLoad)
        {
            if (bLoad == true)
            {
                string strConn = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True", FormMain.strAppPath);
                SqlCeConnection scc = new SqlCeConnection(strConn);
                // Open is outside the try, so a failure to open the file reaches the caller rather
                // than the message box.
                scc.Open();
                try
                {
                    SqlCeDataAdapter sca = new SqlCeDataAdapter("SELECT * FROM im_template", scc);
                    if (dsImTemplate == null)
                    {
                        dsImTemplate = new System.Data.DataSet();
                    }
                    // Fill adds rows to whatever the table already holds, so a reload without
                    // clearing the table first would list every template twice.
                    sca.Fill(dsImTemplate, "im_template");

                    rescoSmtGrdIMTemplateSel.DataSource = dsImTemplate.Tables["im_template"];
                    rescoSmtGrdIMTemplateSel.Update();

                    dsImTemplate.Dispose();
                    sca.Dispose();
                }
                catch (Exception ex)
                {
                    // On failure the grid keeps its previous contents, and finally still closes
                    // the connection.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    scc.Close();
                }
            }
        }

        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult ends the modal dialog; m_strTemplate keeps whatever value it
            // had.
            this.DialogResult = DialogResult.Cancel;
        }

        private void menuItemSelect_Click(object sender, EventArgs e)
        {
            // ActiveRowIndex -1 means no active row, and the dialog still returns OK but with "".
            // If a row is active but SelectedCell.RowIndex is negative, m_strTemplate keeps its
            // previous value.
            if (rescoSmtGrdIMTemplateSel.ActiveRowIndex != -1)
            {
                int nIndex = rescoSmtGrdIMTemplateSel.SelectedCell.RowIndex;
                if (nIndex >= 0)
                {
                    Resco.Controls.SmartGrid.Row rowSelect = rescoSmtGrdIMTemplateSel.Rows[nIndex];

                    // "message" is the field the grid's only column shows.
                    m_strTemplate = rowSelect["message"].ToString();
                }
            }
            else
            {
                m_strTemplate = "";
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// In select mode this does the same as Select. In edit mode it edits the active row, or
        /// adds a new template when no row is active.
        /// </summary>
        private void rescoSmtGrdIMTemplateSel_DoubleClick(object sender, EventArgs e)
        {
            if (m_bSelect == true)
            {
                if (rescoSmtGrdIMTemplateSel.ActiveRowIndex != -1)
                {
                    int nIndex = rescoSmtGrdIMTemplateSel.SelectedCell.RowIndex;
                    if (nIndex >= 0)
                    {
                        Resco.Controls.SmartGrid.Row rowSelect = rescoSmtGrdIMTemplateSel.Rows[nIndex];

                        m_strTemplate = rowSelect["message"].ToString();
                    }
                }
                else
                {
                    m_strTemplate = "";
                }

                this.DialogResult = DialogResult.OK;
            }
            else
            {
                if (rescoSmtGrdIMTemplateSel.ActiveRowIndex != -1)
                {
                    EditIMTemplate();
                }
                else
                {
                    NewIMTemplate();
                }
            }
        }

        /// <summary>
        /// Opens the input dialog with an empty field. Cancel or empty text changes nothing.
        /// Otherwise the row is added in memory and to the database, and the table is then
        /// reloaded.
        /// </summary>
        private void NewIMTemplate()
        {
            FormCommonInput form = new FormCommonInput();
            form.Title = FormMain.multiLang.GetStringByID("im_tp_add");
            form.InputFieldName = FormMain.multiLang.GetStringByID("common_edit") + " ...";
            form.StringData = "";
            form.Description = FormMain.multiLang.GetStringByID("im_tp_enter_msg_here");
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (form.StringData == "")
                {
                    form.Dispose();
                    form = null;

                    return;
                }

                // The grid rows are cleared and the grid is rebound so it is rebuilt from the
                // table rather than its old rows.
                rescoSmtGrdIMTemplateSel.Rows.Clear();

                if (form.StringData.Length > 0)
                {
                    System.Data.DataRow rowTemplate = dsImTemplate.Tables[0].NewRow();
                    rowTemplate["message"] = form.StringData;
                    dsImTemplate.Tables[0].Rows.Add(rowTemplate);
                }

                rescoSmtGrdIMTemplateSel.DataSource = dsImTemplate.Tables[0];
                rescoSmtGrdIMTemplateSel.Update();

                string strIconn = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True", FormMain.strAppPath);
                SqlCeConnection scc = new SqlCeConnection(strIconn);
                scc.Open();
                try
                {
                    string strQuery = "INSERT INTO im_template (message) VALUES (@message)";
                    SqlCeCommand cmd = new SqlCeCommand(strQuery, scc);
                    // Only the message is inserted. The database sets serial_key, so the table
                    // is read again to give the new row the key Edit and Delete use.
                    cmd.Parameters.AddWithValue("@message", form.StringData);
                    cmd.ExecuteNonQuery();
                    // The table is cleared before the reload because Fill only adds rows.
                    dsImTemplate.Tables[0].Clear();
                    LoadTemplateData(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    scc.Close();
                }
            }

            form.Dispose();
            form = null;
        }

        /// <summary>
        /// Takes the message and serial_key from the selected grid row and prefills the input
        /// dialog with the message. Empty text discards the edit.
        /// </summary>
        private void EditIMTemplate()
        {
            if (rescoSmtGrdIMTemplateSel.ActiveRowIndex != -1)
            {
                // Stays 0 if SelectedCell.RowIndex is negative, and the UPDATE then targets
                // serial_key 0.
                int nSerialKey = 0;
                string strTemplate = "";

                int nIndex = rescoSmtGrdIMTemplateSel.SelectedCell.RowIndex;
                if (nIndex >= 0)
                {
                    Resco.Controls.SmartGrid.Row rowSelect = rescoSmtGrdIMTemplateSel.Rows[nIndex];

                    strTemplate = rowSelect["message"].ToString();
                    // The cast expects serial_key to come back as a boxed int.
                    nSerialKey = (int)rowSelect["serial_key"];
                }

                FormCommonInput form = new FormCommonInput();
                form.Title = FormMain.multiLang.GetStringByID("im_tp_edit");
                form.InputFieldName = FormMain.multiLang.GetStringByID("common_edit") + " ...";
                form.StringData = strTemplate;
                form.Description = FormMain.multiLang.GetStringByID("im_tp_enter_msg_here");
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.StringData == "")
                    {
                        form.Dispose();
                        form = null;

                        return;
                    }

                    // The in-memory row is found by its message text, not its key, so with two
                    // identical messages the first match is changed. Single quotes are doubled so
                    // the filter stays valid: it's becomes 'it''s'.
                    System.Data.DataRow[] rowTemplate = dsImTemplate.Tables[0].Select(string.Format("message='{0}'", strTemplate.Replace("'", "''")));

                    rescoSmtGrdIMTemplateSel.Rows.Clear();

                    if (rowTemplate.Length > 0)
                    {
                        // If no match is found, the database is still updated by key but the grid
                        // shows the old text until the next reload.
                        rowTemplate[0]["message"] = form.StringData;
                    }

                    rescoSmtGrdIMTemplateSel.DataSource = dsImTemplate.Tables[0];
                    rescoSmtGrdIMTemplateSel.Update();

                    string strIconn = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True", FormMain.strAppPath);
                    SqlCeConnection scc = new SqlCeConnection(strIconn);
                    scc.Open();
                    try
                    {
                        // The integer key is formatted into the SQL text, while the user's text
                        // goes in as a parameter.
                        string strQuery = string.Format("UPDATE im_template SET message=@message WHERE serial_key={0}", nSerialKey);
                        SqlCeCommand cmd = new SqlCeCommand(strQuery, scc);
                        cmd.Parameters.AddWithValue("@message", form.StringData);
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        scc.Close();
                    }
                }

                form.Dispose();
                form = null;
            }
        }

        private void menuItemAddEdit_Click(object sender, EventArgs e)
        {
            NewIMTemplate();
        }

        private void menuItemEditEdit_Click(object sender, EventArgs e)
        {
            EditIMTemplate();
        }

        /// <summary>
        /// Deletes at once with no confirmation. The first in-memory row with the same message is
        /// removed, and the database row is deleted by the selected serial_key.
        /// </summary>
        private void menuItemDeleteEdit_Click(object sender, EventArgs e)
        {
            if (rescoSmtGrdIMTemplateSel.ActiveRowIndex != -1)
            {
                int nSerialKey = 0;
                string strTemplate = "";

                int nIndex = rescoSmtGrdIMTemplateSel.SelectedCell.RowIndex;
                if (nIndex >= 0)
                {
                    Resco.Controls.SmartGrid.Row rowSelect = rescoSmtGrdIMTemplateSel.Rows[nIndex];

                    strTemplate = rowSelect["message"].ToString();
                    nSerialKey = (int)rowSelect["serial_key"];
                }

                // This uses the same text match and quote doubling as EditIMTemplate, so duplicate
                // messages resolve to the first match.
                System.Data.DataRow[] rowTemplate = dsImTemplate.Tables[0].Select(string.Format("message='{0}'", strTemplate.Replace("'", "''")));

                rescoSmtGrdIMTemplateSel.Rows.Clear();

                if (rowTemplate.Length > 0)
                {
                    dsImTemplate.Tables[0].Rows.Remove(rowTemplate[0]);
                }

                rescoSmtGrdIMTemplateSel.DataSource = dsImTemplate.Tables[0];
                rescoSmtGrdIMTemplateSel.Update();

                string strIconn = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True", FormMain.strAppPath);
                SqlCeConnection scc = new SqlCeConnection(strIconn);
                scc.Open();
                try
                {
                    // With nSerialKey still 0 the DELETE matches only a row keyed 0.
                    string strQuery = string.Format("DELETE FROM im_template WHERE serial_key={0}", nSerialKey);
                    SqlCeCommand cmd = new SqlCeCommand(strQuery, scc);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    scc.Close();
                }
            }
        }

        private void menuItemCancelEdit_Click(object sender, EventArgs e)
        {
            // false makes LoadTemplateData return without doing anything, so the dialog closes
            // with no reload.
            LoadTemplateData(false);
            this.Close();
        }
    }
}
