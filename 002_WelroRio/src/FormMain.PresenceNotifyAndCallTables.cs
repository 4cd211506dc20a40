/*
 * Keeps presence data for peers and for the local user up to date, and builds the in-memory tables
 * behind the call tab's Resco lists. Both presence handlers look up exactly one row in
 * dbPresInfo's first table by member_key, write the columns selected by the incoming values, then
 * call MemberPresChanged so the display can follow. SelectDistinct builds a one-column table of
 * distinct values and keeps it in dbPresInfo for reuse. Dial digit editing runs a filtered search
 * once two or more digits are entered and empties the result list otherwise. The Make methods
 * create typed tables and bind each one to its list through its DefaultView.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Web.Services;
using Resco.Controls.AdvancedList;
using Resco.Controls.CommonControls;


namespace WelroRio
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region User Command handler

        /// <summary>
        /// Updates only the registered and blocked columns of one peer's row. Zero matches or more
        /// than one match leave everything unchanged, and MemberPresChanged is then not called.
        /// </summary>
        public void OnRcvPresenceInfoChgInd(
            string  strPeerKey,
            int     iIsPresenced,
            int     iIsBlocked)
        {
            // A null or empty key, or a missing dbPresInfo, is ignored without any message.
            if (strPeerKey != null && strPeerKey != "" && strPeerKey.Length > 0 && dbPresInfo != null)
            {
                try
                {
                    // The key is inserted into the filter unquoted, so it must read as a numeric
                    // literal; "1234" gives "member_key=1234". A non-numeric key makes Select
                    // throw, and the catch below then shows the error in a message box.
                    DataRow[] drFind = dbPresInfo.Tables[0].Select(string.Format("member_key={0}", strPeerKey));
                    if (drFind.Length == 1)
                    {
                        DataRow drResult = drFind[0];

                        drResult["registered"] = iIsPresenced;
                        drResult["blocked"] = iIsBlocked;

                        MemberPresChanged(strPeerKey);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// iFieldsChanged is a bit mask saying which arguments carry new values: 1 registered, 2
        /// blocked, 4 IM status, 8 phone, 16 user-defined text, 32 video, 64 monitoring. Arguments
        /// whose bit is clear are ignored.
        /// </summary>
        public void OnRcvPresenceNotify(
            int  iFieldsChanged,
            string   strPeerKey,
            bool     bIsPres,
            bool     bIsBlocked,
            int      iIMStatus,
            int      iPhoneStatus,
            string   strUserDefined,
            int      iVideoStatus,
            int      iMonitorStatus
            )
        {
            // dbPresInfo is not required here, because the own-key branch only updates
            // welroRioHandler.
            if (strPeerKey != null && strPeerKey != "" && strPeerKey.Length > 0)
            {
                try
                {
                    // The own key goes through HexToIntStr and then an int parse and format, so it
                    // is compared with strPeerKey as a plain decimal string. The round trip drops
                    // leading zeros, so "007" becomes "7". A parse failure here is not a
                    // SqlCeException and so reaches the caller.
                    string strMyPeerKey = int.Parse(CCommonFunctionsLib.HexToIntStr(welroRioHandler.UserKey)).ToString();

                    // For the local user, only bits 4, 8 and 16 are applied, and they go to
                    // welroRioHandler instead of the table. ChangeMyStatus runs even when none of
                    // those bits is set.
                    if (strPeerKey == strMyPeerKey)
                    {
                        if (((iFieldsChanged& 4) == 4))
                        {
                            welroRioHandler.MyIMStatus = iIMStatus;
                        }

                        if (((iFieldsChanged& 8) == 8))
                        {
                            welroRioHandler.MyPhoneStatus = iPhoneStatus;
                        }

                        if (((iFieldsChanged& 16) == 16))
                        {
                            welroRioHandler.MyTodayMsg = strUserDefined;
                        }
                        
                        ChangeMyStatus();
                    }
                    else if (dbPresInfo != null)
                    {
                        DataRow[] drFind = dbPresInfo.Tables[0].Select(string.Format("member_key={0}", strPeerKey));

                        if (drFind.Length == 1)
                        {
                            DataRow drResult = drFind[0];

                            // IM status is written before the blocked check on purpose, because
                            // the blocked branch below may overwrite it.
                            if (((iFieldsChanged & 4) == 4))
                            {
                                drResult["im_status"] = iIMStatus;
                            }

                            if (((iFieldsChanged & 2) == 2))
                            {
                                drResult["blocked"] = bIsBlocked ? 1 : 0 ;

                                // A block overrides any IM status just written. With
                                // iFieldsChanged = 6 and bIsBlocked true, im_status is first set
                                // to iIMStatus by bit 4 and then replaced by 8 here.
                                if (bIsBlocked)  drResult["im_status"] = 8;
                            }

                            if (((iFieldsChanged & 1) == 1))
                            {
                                drResult["registered"] = bIsPres ? 1 : 0 ;
                            }

                            if (((iFieldsChanged & 8) == 8))
                            {
                                drResult["phone_status"] = iPhoneStatus;
                            }

                            if (((iFieldsChanged & 64) == 64))
                            {
                                drResult["monitoring_allow"] = iMonitorStatus;
                            }

                            if (((iFieldsChanged & 16) == 16))
                            {
                                drResult["today_user_message"] = strUserDefined;
                            }

                            if (((iFieldsChanged & 32) == 32))
                            {
                                drResult["video_status"] = iVideoStatus;
                            }

                            // Called once per notification after all flagged columns are written,
                            // even if only one bit was set.
                            MemberPresChanged(strPeerKey);
                        }
                    }
                }
                catch (SqlCeException sqlCEEx)
                {
                    // Only SQL CE errors are handled here, and they are traced rather than shown
                    // to the user, unlike the message box in OnRcvPresenceInfoChgInd.
                    DebugTrace(string.Format("OnRcvPresencNotify() error => {0}", sqlCEEx.Message.ToString()));
                }
            }
        }

        /// <summary>
        /// If dbPresInfo is initialized and already holds a table named TableName, that table is
        /// returned without looking at SourceTable or FieldName. A later call with the same name
        /// but another field therefore gets the first result. Otherwise the source rows are sorted
        /// on FieldName and a value is kept only when it differs from the one before it. For
        /// example, 3, 1, 3, 2 sorts to 1, 2, 3, 3 and yields the rows 1, 2, 3.
        /// </summary>
        public DataTable SelectDistinct(string TableName, DataTable SourceTable, string FieldName)
        {
            if (dbPresInfo != null && dbPresInfo.IsInitialized && dbPresInfo.Tables.Contains(TableName))
                return dbPresInfo.Tables[TableName];

            DataTable dt = new DataTable(TableName);
            // The new column copies the source column's type, so the values added below need no
            // conversion.
            dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);
            object LastValue = null;
            foreach (DataRow dr in SourceTable.Select("", FieldName))
            {
                // LastValue is null only before the first row. DBNull.Value is not null, so a
                // DBNull row goes through ColumnEqual like any other value.
                if (LastValue == null || !(ColumnEqual(LastValue, dr[FieldName])))
                {
                    LastValue = dr[FieldName];
                    dt.Rows.Add(LastValue);
                }
            }
            // The table is stored even when dbPresInfo is not initialized. In that state the cache
            // check above is skipped, so a second call with the same name tries to add a duplicate
            // name, which the DataTableCollection rejects with an exception.
            if (dbPresInfo != null)
            {
                dbPresInfo.Tables.Add(dt);
            }
            return dt;
        }

        // Compares two values to see if they are equal. Also compares DBNULL.Value.
        // Note: If your DataTable contains object fields, then you must extend this function to handle them in a meaningful way if you intend to group on them.
        private bool ColumnEqual(object A, object B)
        {
            if (A == DBNull.Value && B == DBNull.Value) return true; // both are DBNull.Value
            if (A == DBNull.Value || B == DBNull.Value) return false; // only one is DBNull.Value
            // Boxed Equals compares both type and value, so an Int32 5 and an Int64 5 count as
            // different and would both be kept.
            return (A.Equals(B)); // value type standard comparison
        }


        // 그룹네임정보 수신
        public void OnRcvGroupNameInfo(
            int     iTotalCount,
            int     iCurOffset,
            int     iGrpKey,
            string  strGrpName    
            )
        {
        }

        #endregion


        #region Call Tab handler
        /// <summary>
        /// Resets only the mode. The digits and the result list are left as they are.
        /// </summary>
        private void ClearCallTab()
        {
            CallMode = 0;
        }

        /// <summary>
        /// Appends a digit and, in CallMode 0, keeps the search list in step with the input.
        /// Entering "0" empties the list; adding "1" makes "01", and its two digits start
        /// DisplayFilteredDialSearchResult. In any other mode the digit is only appended.
        /// </summary>
        public void AddDigitsText(string strDigit)
        {
            this.DigitsText += strDigit;

            if (this.CallMode == 0)
            {
                if (this.DigitsText.Length > 1)
                {
                    DisplayFilteredDialSearchResult(this.DigitsText);
                }
                else
                {
                    if (this.rescoAdvLstDialSearchResult.DataRows.Count > 0)
                    {
                        // Removing from the last index down keeps the remaining indexes valid
                        // while rows are taken out one by one.
                        for (int iIdx = this.rescoAdvLstDialSearchResult.DataRows.Count - 1; iIdx >= 0; iIdx--)
                        {
                            this.rescoAdvLstDialSearchResult.DataRows.RemoveAt(iIdx);
                        }
                    }

                    this.rescoAdvLstDialSearchResult.DataRows.Clear();
                }
            }
        }

        /// <summary>
        /// Reads the current text through strDigitsText and writes the shortened text through
        /// DigitsText. An empty string is left alone. In CallMode 0, "012" becomes "01" and is
        /// searched again, while "01" becomes "0" and the list is emptied.
        /// </summary>
        private void DelDigitsText()
        {
            if (strDigitsText.Length > 0)
            {
                this.DigitsText = this.strDigitsText.Remove(this.strDigitsText.Length - 1, 1);

                if (this.CallMode == 0)
                {
                    if (this.DigitsText.Length > 1)
                    {
                        DisplayFilteredDialSearchResult(this.DigitsText);

                    }
                    else
                    {
                        if (this.rescoAdvLstDialSearchResult.DataRows.Count > 0)
                        {
                            for (int iIdx = this.rescoAdvLstDialSearchResult.DataRows.Count - 1; iIdx >= 0; iIdx--)
                            {
                                this.rescoAdvLstDialSearchResult.DataRows.RemoveAt(iIdx);
                            }
                        }

                        this.rescoAdvLstDialSearchResult.DataRows.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the digits and the result list whatever the CallMode is, unlike adding or
        /// deleting a digit.
        /// </summary>
        public void ClearDigitsText()
        {
            this.DigitsText = "";

            if (this.rescoAdvLstDialSearchResult.DataRows.Count > 0)
            {
                for (int iIdx = this.rescoAdvLstDialSearchResult.DataRows.Count - 1; iIdx >= 0; iIdx--)
                {
                    this.rescoAdvLstDialSearchResult.DataRows.RemoveAt(iIdx);
                }

                this.rescoAdvLstDialSearchResult.DataRows.Clear();
            }

        }

        /// <summary>
        /// Replaces dbDialSearchResult with a new DataSet that holds one empty three-column table,
        /// then rebinds the search list to it. Every column rejects DBNull, so rows added later
        /// must supply a key, a name and a phone.
        /// </summary>
        private void MakeTableDialSearchResult()
        {
            // Create a DataTable
            DataTable tableDialSearchResult = new DataTable("DialSearchResult");

            // Add 3 columns to our table
            DataColumn column;

            column = new DataColumn("FilteredSerialKey");
            column.DataType = System.Type.GetType("System.Int32");
            column.AllowDBNull = false;
            tableDialSearchResult.Columns.Add(column);

            column = new DataColumn("FilteredName");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            tableDialSearchResult.Columns.Add(column);

            column = new DataColumn("FilteredPhone");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            tableDialSearchResult.Columns.Add(column);

            // Create a new DataSet.
            dbDialSearchResult = new DataSet();

            // Add the new DataTable to the DataSet.
            dbDialSearchResult.Tables.Add(tableDialSearchResult);

            // clear table
            if (this.rescoAdvLstDialSearchResult.DataRows.Count > 0)
            {
                for (int iIdx = this.rescoAdvLstDialSearchResult.DataRows.Count - 1; iIdx >= 0; iIdx--)
                {
                    this.rescoAdvLstDialSearchResult.DataRows.RemoveAt(iIdx);
                }
            }

            this.rescoAdvLstDialSearchResult.DataRows.Clear();
            // Binding to the DefaultView lets the list follow rows as they are added to or removed
            // from the table.
            this.rescoAdvLstDialSearchResult.DataSource = this.dbDialSearchResult.Tables[0].DefaultView;

            // Update makes the list redraw from the newly bound, still empty view.
            this.rescoAdvLstDialSearchResult.Update();
        }

        #endregion

        /// <summary>
        /// Disposes any earlier destination table, builds a new empty four-column table in which no
        /// column accepts DBNull, and binds the destination list to its view.
        /// </summary>
        private void MakeTableDestList()
        {
            if (dtDestList != null)
            {
                dtDestList.Dispose();
            }

            // Create a DataTable
            dtDestList = new DataTable("DestList");

            // Add 4 columns to our table
            DataColumn column = null;

            column = new DataColumn("destimstatus");
            column.DataType = System.Type.GetType("System.Int32");
            column.AllowDBNull = false;
            dtDestList.Columns.Add(column);

            column = new DataColumn("destname");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            dtDestList.Columns.Add(column);

            column = new DataColumn("destphone");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            dtDestList.Columns.Add(column);

            column = new DataColumn("destcallstatusstring");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            dtDestList.Columns.Add(column);

            // The list's rows are cleared before the new source is set, so no rows from the old
            // table stay on screen.
            this.rescoAdvLstDestList.DataRows.Clear();
            this.rescoAdvLstDestList.DataSource = this.dtDestList.DefaultView;

            this.rescoAdvLstDestList.Update();

        }

        /// <summary>
        /// Builds the connected-call table the same way as the destination table, with the conn
        /// column names, and binds rescoAdvLstConnectedList to it.
        /// </summary>
        private void MakeTableConnectedList()
        {
            if (dtConnectedList != null)
            {
                dtConnectedList.Dispose();
            }


            // Create a DataTable
            dtConnectedList = new DataTable("ConnectedList");

            // Add 4 columns to our table
            DataColumn column = null;

            column = new DataColumn("connimstatus");
            column.DataType = System.Type.GetType("System.Int32");
            column.AllowDBNull = false;
            dtConnectedList.Columns.Add(column);

            column = new DataColumn("connname");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            dtConnectedList.Columns.Add(column);

            column = new DataColumn("connphone");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            dtConnectedList.Columns.Add(column);

            column = new DataColumn("conncallstatusstring");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            dtConnectedList.Columns.Add(column);
            
            this.rescoAdvLstConnectedList.DataRows.Clear();
            this.rescoAdvLstConnectedList.DataSource = this.dtConnectedList.DefaultView;

            this.rescoAdvLstConnectedList.Update();
        }

        /// <summary>
        /// Builds the five-column group call table and fills it at once with placeholder rows
        /// through ClearGroupCallList. Because it always ends with that call, the group list is
        /// never empty after setup.
        /// </summary>
        private void MakeTableGroupCallList()
        {
            if (dtGroupCallList != null)
            {
                dtGroupCallList.Dispose();
            }


            // Create a DataTable
            dtGroupCallList = new DataTable("GroupCallList");

            // Add 5 columns to our table
            DataColumn column = null;

            column = new DataColumn("added");
            column.DataType = System.Type.GetType("System.Int32");
            column.AllowDBNull = false;
            dtGroupCallList.Columns.Add(column);

            column = new DataColumn("groupcallimstatus");
            column.DataType = System.Type.GetType("System.Int32");
            column.AllowDBNull = false;
            dtGroupCallList.Columns.Add(column);

            column = new DataColumn("groupcallname");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            dtGroupCallList.Columns.Add(column);

            column = new DataColumn("groupcallphone");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            dtGroupCallList.Columns.Add(column);

            column = new DataColumn("groupcallcallstatusstring");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            dtGroupCallList.Columns.Add(column);

            this.ClearGroupCallList();
        }

        /// <summary>
        /// Needs dtGroupCallList to exist already, so MakeTableGroupCallList must run before the
        /// first call. It replaces all rows with exactly five placeholders: added 0, status 0, name
        /// "Unknown", and empty phone and status strings.
        /// </summary>
        private void ClearGroupCallList()
        {
            dtGroupCallList.Rows.Clear();

            for (int iIdx = 0; iIdx < 5; iIdx++)
            {
                DataRow newRow = dtGroupCallList.NewRow();

                newRow["added"] = 0;
                newRow["groupcallimstatus"] = 0;
                newRow["groupcallname"] = "Unknown";
                newRow["groupcallphone"] = "";
                newRow["groupcallcallstatusstring"] = "";

                dtGroupCallList.Rows.Add(newRow);
            }

            this.rescoAdvLstGroupCallList.DataRows.Clear();
            // Each call rebinds the list to the refreshed view, so the list always shows the five
            // new placeholder rows.
            this.rescoAdvLstGroupCallList.DataSource = this.dtGroupCallList.DefaultView;

            this.rescoAdvLstGroupCallList.Update();

            // Depends on the list holding one DataRow per table row after Update. This five must
            // match the five rows added above, or the indexing goes out of range.
            for (int iIdx = 0; iIdx < 5; iIdx++)
            {
                this.rescoAdvLstGroupCallList.DataRows[iIdx].ActiveTemplateIndex = 0;
                this.rescoAdvLstGroupCallList.DataRows[iIdx].TemplateIndex = 0;
            }

        }


    }
}
