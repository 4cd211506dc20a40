/*
 * Keeps the presence tree in step with member presence rows. GetPresUserInfoData rebuilds every
 * group and member node from dbPresInfo and dsGroupNameInfo, while MemberPresChanged,
 * OnRcvAddOrDelGroupNameInd and OnRcvGroupMemberMoveInd patch single nodes as indications arrive.
 * A group node carries three StringData entries: "0", the label with its member count, and the
 * plain group name used for matching. A member node carries seven: status, phone status, first
 * name, today message, desk phone, cell phone and member key. stGenOption.iPresenceViewType picks
 * the view: 0 hides members with filtered statuses and drops empty groups, while 1 shows every
 * member and keeps empty groups. Menu handlers send move and delete requests through
 * welroRioHandler or switch and save the view, and PictureMergeToPresentInfo turns picture data
 * into JPEG files plus a path column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Web;
using System.IO;

using Microsoft.WindowsCE.Forms;

using System.Runtime.InteropServices;

using Resco.Controls.Smartgrid;
using Resco.Controls.AdvancedTree;


namespace WelroRio
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Refreshes one member's node from its row in dbPresInfo. It reads status, block flag,
        /// phone status and group, then updates, removes or adds the node in the matching group,
        /// creating the group when needed. The row must already hold current values, which is why
        /// OnRcvGroupMemberMoveInd writes the new group name before calling this.
        /// </summary>
        public void MemberPresChanged(string strPeerKey)
        {
            // Calls may come from a thread other than the tree's. Invoke re-runs this method on
            // the control's thread with the same key and waits for it, so every node edit below
            // happens on that thread.
            if (rescoTreeViewPresence.InvokeRequired)
            {
                rescoTreeViewPresence.Invoke(new OnPresenceMemberChanged(MemberPresChanged), new object[] {strPeerKey});
            }
            else
            {
                try
                {
                    // The local user's own key is skipped, so the user never appears as a member
                    // in the tree.
                    if (strPeerKey != welroRioHandler.UserKey)
                    {
                        // strPeerKey goes into the filter unquoted, so it is compared as a number
                        // and must be a decimal key. A key with no row makes the method return
                        // without touching the tree.
                        DataRow[] drArr = dbPresInfo.Tables[0].Select(String.Format("member_key={0}", strPeerKey));
                        if (drArr.Length == 0) return;

                        DataRow dr = drArr[0];

                        bool blocked = false;
                        // A stored 1 marks the member as blocked; DBNull or any other number
                        // leaves blocked false.
                        if (dr["blocked"] != System.DBNull.Value)
                            blocked = (Int32.Parse(dr["blocked"].ToString()) == 1) ? true : false;

                        int im_status = 0;
                        if (dr["im_status"] != System.DBNull.Value)
                            im_status = Int32.Parse(dr["im_status"].ToString());
                        // Blocking overrides the reported status. im_status becomes the parsed
                        // BLOCKED constant, and that value is what the switches below test and
                        // what StringData[0] shows.
                        if (blocked == true)
                            im_status = int.Parse(SmClientConst.SM_PRESENCEINFO_STATUS_BLOCKED);

                        int phone_status = 0;
                        if (dr["phone_status"] != System.DBNull.Value)
                            phone_status = Int32.Parse(dr["phone_status"].ToString());

                        string strGroupName = string.Empty;
                        // A member with no group name (DBNull or empty) belongs to the group whose
                        // StringData[2] is LABEL_GROUPNAME. GetPresUserInfoData gives that same
                        // name to its not-assigned group, so both paths find the same node.
                        if (dr["group_name"] == System.DBNull.Value || dr["group_name"].ToString().Length == 0)
                            strGroupName = SmClientConst.LABEL_GROUPNAME;
                        else
                            strGroupName = dr["group_name"].ToString();
                        // View type 0: statuses 0, 8 and 9 take the member out of the tree or keep
                        // it out, and other statuses update or add it. The else branch, view type
                        // 1, shows every status.
                        if (stGenOption.iPresenceViewType == 0)
                        {
                            bool bFind = false;

                            // Groups are matched on StringData[2], the plain name, not on the
                            // counted label in StringData[1].
                            foreach (Node group in rescoTreeViewPresence.Nodes)
                            {
                                if (strGroupName == group.StringData[2])
                                {
                                    foreach (Node member in group.Nodes)
                                    {
                                        // StringData[6] holds the member key, compared as a string
                                        // with the key passed in.
                                        if (strPeerKey == member.StringData[6])
                                        {
                                            switch (im_status)
                                            {
                                                case 0:
                                                case 8:
                                                case 9:
                                                    {
                                                        // Removing the member changes the count, so the
                                                        // group label is rebuilt from group.Nodes.Count. For
                                                        // example, a group "Sales" with 3 members becomes
                                                        // "Sales (2)".
                                                        group.Nodes.Remove(member);

                                                        Array.Clear(group.StringData, 0, group.StringData.Length);
                                                        group.StringData = new string[3] {"0", string.Format("{0} ({1})", 
					                                        strGroupName, group.Nodes.Count), 
					                                        strGroupName};
                                                        this.TreeNodeUpdate(group);

                                                        rescoTreeViewPresence.Update();

                                                    } break;
                                                default:
                                                    {
                                                        // The old array's entries are cleared, and a fresh
                                                        // seven-entry array in the fixed member layout
                                                        // replaces it.
                                                        Array.Clear(member.StringData, 0, member.StringData.Length);
                                                        // Template 3 is used when the member has a today
                                                        // message and 4 when it has none. The menu handlers
                                                        // rely on 3 and 4 to tell member nodes from group
                                                        // nodes, which use template 1.
                                                        if (dr["today_user_message"] == System.DBNull.Value ||
                                                            dr["today_user_message"].ToString().Length == 0)
                                                            member.SelectedTemplateIndex = 4;
                                                        else
                                                            member.SelectedTemplateIndex = 3;
                                                        member.StringData = new string[7] {im_status.ToString(), 
							                        dr["phone_status"].ToString(),
							                        dr["first_name"].ToString(),
							                        dr["today_user_message"].ToString(),
							                        dr["desktop_phone1"].ToString(),
							                        dr["cellular_phone"].ToString(),
							                        dr["member_key"].ToString()};

                                                        this.TreeNodeUpdate(member);
                                                    } break;
                                            }

                                            // bFind records that the node existed, so the add path
                                            // below is skipped. The inner loop ends right after
                                            // the node is removed or changed, so enumeration never
                                            // steps on over the changed collection.
                                            bFind = true;

                                            break;
                                        }
                                    }

                                    // This runs whenever the group name matched, whether or not
                                    // the member was in it. In this view a group left with no
                                    // members is taken off the tree, and the outer loop ends
                                    // straight after that removal.
                                    if (group.Nodes.Count == 0)
                                    {
                                        rescoTreeViewPresence.Nodes.Remove(group);
                                        rescoTreeViewPresence.Update();
                                    }

                                    break;
                                }
                            }

                            // The member has no node yet. If its group is already on the tree the
                            // member is added there; otherwise a new group node is made below.
                            if (bFind == false)
                            {
                                bool noFind = false;
                                Node member = null;
                            
                                foreach (Node group in rescoTreeViewPresence.Nodes)
                                {
                                    if (strGroupName == group.StringData[2])
                                    {
                                        // Statuses 0, 8 and 9 add nothing, but noFind is still
                                        // set, so no new group is created for a hidden member.
                                        switch (im_status)
                                        {
                                            case 0:
                                            case 8:
                                            case 9:
                                                {

                                                } break;
                                            default:
                                                {
                                                    // New member nodes use TemplateIndex 2 and the same
                                                    // selected-template rule (3 with a message, 4
                                                    // without) as updates do.
                                                    member = new Node();
                                                    member.TemplateIndex = 2;
                                                    if (dr["today_user_message"] == System.DBNull.Value ||
                                                        dr["today_user_message"].ToString().Length == 0)
                                                        member.SelectedTemplateIndex = 4;
                                                    else
                                                        member.SelectedTemplateIndex = 3;

                                                    Array.Clear(member.StringData, 0, member.StringData.Length);
                                                    member.StringData = new string[7] {im_status.ToString(), 
							                        phone_status.ToString(),
							                        dr["first_name"].ToString(),
							                        dr["today_user_message"].ToString(),
							                        dr["desktop_phone1"].ToString(),
							                        dr["cellular_phone"].ToString(),
							                        dr["member_key"].ToString()};
                                                    // After the add, the label count is rebuilt, so for
                                                    // example "Sales (2)" becomes "Sales (3)".
                                                    group.Nodes.Add(member);
                                                    this.TreeNodeUpdate(member);

                                                    Array.Clear(group.StringData, 0, group.StringData.Length);
                                                    group.StringData = new string[3] {"0", string.Format("{0} ({1})", 
					                                    strGroupName, group.Nodes.Count), 
					                                    strGroupName};
                                                    this.TreeNodeUpdate(group);

                                                } break;
                                        }

                                        noFind = true;

                                        break;
                                    }
                                }

                                // No group node with this name exists yet. A new group is built
                                // with its label count fixed at one, since it will hold only this
                                // member.
                                if (noFind == false)
                                {
                                    Node group = new Node();
                                    group.StringData = new string[3] {"0", string.Format("{0} (1)", strGroupName), strGroupName};
                                    group.SelectedTemplateIndex = 1;

                                    // For statuses 0, 8 and 9 the new group node is never added to
                                    // the tree, so nothing appears for a hidden member.
                                    switch (im_status)
                                    {
                                        case 0:
                                        case 8:
                                        case 9:
                                            {

                                            } break;
                                        default:
                                            {
                                                member = new Node();
                                                member.TemplateIndex = 2;
                                                if (dr["today_user_message"] == System.DBNull.Value ||
                                                    dr["today_user_message"].ToString().Length == 0)
                                                    member.SelectedTemplateIndex = 4;
                                                else
                                                    member.SelectedTemplateIndex = 3;
                                                member.StringData = new string[7] {im_status.ToString(), 
							                        phone_status.ToString(),
							                        dr["first_name"].ToString(),
							                        dr["today_user_message"].ToString(),
							                        dr["desktop_phone1"].ToString(),
							                        dr["cellular_phone"].ToString(),
							                        dr["member_key"].ToString()};
                                                group.Nodes.Add(member);
                                                this.TreeNodeUpdate(member);

                                                // The member is added to the group and drawn before
                                                // the group itself is added to the tree and drawn.
                                                rescoTreeViewPresence.Nodes.Add(group);
                                                this.TreeNodeUpdate(group);

                                            } break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // View type 1: the node is refreshed for every status, including those
                            // the other view hides. The group count stays as it was, since no node
                            // is added or removed on this path.
                            bool bFind = false;

                            foreach (Node group in rescoTreeViewPresence.Nodes)
                            {
                                if (strGroupName == group.StringData[2])
                                {
                                    foreach (Node member in group.Nodes)
                                    {
                                        if (strPeerKey == member.StringData[6])
                                        {
                                            // The member's status and details are written into a
                                            // new seven-entry array. The template choice follows
                                            // the same message rule as in the other view.
                                            Array.Clear(member.StringData, 0, member.StringData.Length);
                                            if (dr["today_user_message"] == System.DBNull.Value ||
                                                dr["today_user_message"].ToString().Length == 0)
                                                member.SelectedTemplateIndex = 4;
                                            else
                                                member.SelectedTemplateIndex = 3;

                                            Array.Clear(member.StringData, 0, member.StringData.Length);
                                            member.StringData = new string[7] {im_status.ToString(), 
							                        dr["phone_status"].ToString(),
							                        dr["first_name"].ToString(),
							                        dr["today_user_message"].ToString(),
							                        dr["desktop_phone1"].ToString(),
							                        dr["cellular_phone"].ToString(),
							                        dr["member_key"].ToString()};

                                            this.TreeNodeUpdate(member);

                                            bFind = true;

                                            break;
                                        }
                                    }

                                    // A group with a matching name that lacks the member does not
                                    // end the search here. The loop goes on to later groups and
                                    // stops only once the member has been found.
                                    if (bFind == true)
                                        break;
                                }
                            }

                            // In this view any status creates a node. It goes into the matching
                            // group with its label count rebuilt, or else into a new group
                            // labelled with one member.
                            if (bFind == false)
                            {
                                bool noFind = false;
                                Node member = null;
                            
                                foreach (Node group in rescoTreeViewPresence.Nodes)
                                {
                                    if (strGroupName == group.StringData[2])
                                    {
                                        member = new Node();
                                        member.TemplateIndex = 2;
                                        if (dr["today_user_message"] == System.DBNull.Value ||
                                            dr["today_user_message"].ToString().Length == 0)
                                            member.SelectedTemplateIndex = 4;
                                        else
                                            member.SelectedTemplateIndex = 3;
                                        member.StringData = new string[7] {im_status.ToString(), 
							                        phone_status.ToString(),
							                        dr["first_name"].ToString(),
							                        dr["today_user_message"].ToString(),
							                        dr["desktop_phone1"].ToString(),
							                        dr["cellular_phone"].ToString(),
							                        dr["member_key"].ToString()};
                                        group.Nodes.Add(member);
                                        this.TreeNodeUpdate(member);

                                        Array.Clear(group.StringData, 0, group.StringData.Length);
                                        group.StringData = new string[3] {"0", string.Format("{0} ({1})", 
					                            strGroupName, group.Nodes.Count), 
					                            strGroupName};
                                        this.TreeNodeUpdate(group);

                                        noFind = true;

                                        break;
                                    }
                                }

                                if (noFind == false)
                                {
                                    // New group for a name not yet on the tree; template 1 marks
                                    // it as a group node.
                                    Node group = new Node();
                                    group.StringData = new string[3] {"0", string.Format("{0} (1)", strGroupName), strGroupName};
                                    group.SelectedTemplateIndex = 1;
                                    member = new Node();
                                    member.TemplateIndex = 2;
                                    if (dr["today_user_message"] == System.DBNull.Value ||
                                        dr["today_user_message"].ToString().Length == 0)
                                        member.SelectedTemplateIndex = 4;
                                    else
                                        member.SelectedTemplateIndex = 3;
                                    member.StringData = new string[7] {im_status.ToString(), 
							            phone_status.ToString(),
							            dr["first_name"].ToString(),
							            dr["today_user_message"].ToString(),
							            dr["desktop_phone1"].ToString(),
							            dr["cellular_phone"].ToString(),
							            dr["member_key"].ToString()};
                                    group.Nodes.Add(member);
                                    this.TreeNodeUpdate(member);

                                    rescoTreeViewPresence.Nodes.Add(group);
                                    this.TreeNodeUpdate(group);
                                }
                            }
                        }
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException e)
                {
                    string.Format("OnMemberPresChanged() error :{0}", e.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Applies a group add or delete indication, and does nothing unless iResultVal is 0.
        /// iAddOrDelVal 0 adds a group and 1 deletes one; other values are ignored. Errors in
        /// either step are shown in a message box.
        /// </summary>
        public void OnRcvAddOrDelGroupNameInd(
            int iResultVal,
            int iAddOrDelVal,
            int iGroupKey,
            string strGroupName)
        {
            if (rescoTreeViewPresence.InvokeRequired)
            {
                rescoTreeViewPresence.Invoke(new OnReceiveAddOrDelGroupName(OnRcvAddOrDelGroupNameInd), new object[] { 
                                                                                                        iResultVal,
                                                                                                        iAddOrDelVal,
                                                                                                        iGroupKey, 
                                                                                                        strGroupName} );
            }
            else
            {
                if (iResultVal == 0)
                {
                    if (iAddOrDelVal == 0) // Add
                    {
                        try
                        {
                            Node group = new Node();

                            // A new group starts empty, so its label carries a count of 0. In view
                            // type 0 it stays on the tree until GetPresUserInfoData next rebuilds
                            // and drops empty groups.
                            group.StringData = new string[3] {"0", string.Format("{0} (0)", strGroupName),
				                strGroupName};
                            group.SelectedTemplateIndex = 1;

                            rescoTreeViewPresence.Nodes.Add(group);
                            this.TreeNodeUpdate(group);

                            // The group is also recorded in dsGroupNameInfo. GetPresUserInfoData
                            // walks that table to build groups, and the move handlers use it to
                            // map group keys to names.
                            DataRow dr = dsGroupNameInfo.Tables[0].NewRow();
                            // serialkey is the row count plus one, so with 3 rows the new row gets
                            // 4.
                            int iSerialKey = dsGroupNameInfo.Tables[0].Rows.Count + 1;
                            dr["serialkey"] = iSerialKey;
                            dr["group_key"] = iGroupKey;
                            dr["group_name"] = strGroupName;
                            dsGroupNameInfo.Tables[0].Rows.Add(dr);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message);
                        }
                    }
                    else if (iAddOrDelVal == 1) // Delete
                    {
                        try
                        {
                            string strDelGroupName = string.Empty;
                            // The group name is found through its key, because tree nodes carry
                            // only names. The row is removed from dsGroupNameInfo before the node
                            // is searched for.
                            DataRow[] dr = dsGroupNameInfo.Tables[0].Select(String.Format("group_key={0}", iGroupKey));
                            if (dr.Length > 0)
                            {
                                DataRow row = dr[0];

                                strDelGroupName = row["group_name"].ToString();

                                dsGroupNameInfo.Tables[0].Rows.Remove(row);
                            }

                            // The group node and all member nodes under it leave the tree
                            // together, and the loop ends right after the removal.
                            foreach (Node group in rescoTreeViewPresence.Nodes)
                            {
                                if (strDelGroupName == group.StringData[2])
                                {
                                    rescoTreeViewPresence.Nodes.Remove(group);
                                    rescoTreeViewPresence.Update();

                                    break;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Menu action for a selected member node (template 3 or 4). It asks for a target group in
        /// FormSelTargetGroupName and sends a move request with the member key and target group
        /// key. The tree is not changed here; OnRcvGroupMemberMoveInd is the method that moves a
        /// member node between groups.
        /// </summary>
        private void mnuItmPresMoveMember_Click(object sender, EventArgs e)
        {
            Node currentNode = rescoTreeViewPresence.SelectedNode;
            if (currentNode != null)
            {
                if (currentNode.SelectedTemplateIndex == 3 ||
                    currentNode.SelectedTemplateIndex == 4)
                {
                    // A member node's parent is its group node, whose StringData[2] is the current
                    // group name.
                    Node parentNode = currentNode.Parent;

                    string strCurGrpName = parentNode.StringData[2];
                    string strSelUserName = currentNode.StringData[2];
                    string strSelUserKey = currentNode.StringData[6];

                    // Any dialog held in frmUserGroupMove is disposed before a new one is made
                    // with the current group table. The new dialog is disposed again after it
                    // closes, whatever the result.
                    if (frmUserGroupMove != null)
                        frmUserGroupMove.Dispose();

                    frmUserGroupMove = null;
                    frmUserGroupMove = new FormSelTargetGroupName( this, dsGroupNameInfo );

                    frmUserGroupMove.CurrentUserGroupName = strCurGrpName;
                    frmUserGroupMove.SelectedUserKey = strSelUserKey;
                    frmUserGroupMove.SelectedUserName = strSelUserName;

                    DialogResult dlgRet = frmUserGroupMove.ShowDialog();
                    if (dlgRet == DialogResult.OK)
                    {
                        // Nothing is sent when the dialog was cancelled, when there are no groups,
                        // or when no target name was chosen.
                        if (dsGroupNameInfo.Tables[0].Rows.Count > 0)
                        {
                            if (frmUserGroupMove.NewUserGroupName.Length > 0)
                            {
                                try
                                {
                                    string strNewGrpName = frmUserGroupMove.NewUserGroupName;
                                    // Single quotes in the name are doubled so the name stays one
                                    // string literal in the filter. For example, Team's becomes
                                    // 'Team''s'.
                                    DataRow[] drNewGrpName = dsGroupNameInfo.Tables[0].Select(String.Format("group_name='{0}'", strNewGrpName.Replace("'", "''")));
                                    if (drNewGrpName.Length > 0)
                                    {
                                        DataRow rowNewGrpName = drNewGrpName[0];
                                        // group_key is passed in the string form of the row value.
                                        // If no row matches the name, no request is sent.
                                        welroRioHandler.SendPreGrpMemMovReq(strSelUserKey, rowNewGrpName["group_key"].ToString());
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(ex.Message);
                                }
                            }
                        }
                    }

                    frmUserGroupMove.Dispose();
                    frmUserGroupMove = null;
                }
            }
        }

        /// <summary>
        /// Applies a member move indication when iResult is 0, for any member except the local
        /// user. It removes the member's node from its old group, writes the new group name into
        /// the member's dbPresInfo row, and then lets MemberPresChanged place the node under the
        /// new group.
        /// </summary>
        public void OnRcvGroupMemberMoveInd(
            int iResult,
            string strPeerDeckey,
            int iGroupKey)
        {
            if (rescoTreeViewPresence.InvokeRequired)
            {
                rescoTreeViewPresence.Invoke(new OnReceiveGroupMemberMoveInd(OnRcvGroupMemberMoveInd), new object[] { 
                                                                                                        iResult, 
                                                                                                        strPeerDeckey,
                                                                                                        iGroupKey} );
            }
            else
            {
                if (iResult == 0)
                {
                    if (strPeerDeckey != welroRioHandler.UserKey)
                    {
                        // As in MemberPresChanged, the key goes unquoted into the filter, and a
                        // key with no row ends the method.
                        DataRow[] drArr = dbPresInfo.Tables[0].Select(String.Format("member_key={0}", strPeerDeckey));
                        if (drArr.Length == 0) return;

                        DataRow dr = drArr[0];

                        // The old group comes from the row, which still holds the name from before
                        // the move. An empty or DBNull name maps to the not-assigned group.
                        string strBefGroupName = string.Empty;
                        if (dr["group_name"] == System.DBNull.Value || dr["group_name"].ToString().Length == 0)
                            strBefGroupName = SmClientConst.LABEL_GROUPNAME;
                        else
                            strBefGroupName = dr["group_name"].ToString();

                        // bDonnotExistGrpMem is set true once the member's node has been found and
                        // removed.
                        bool bDonnotExistGrpMem = false;
                        foreach (Node group in rescoTreeViewPresence.Nodes)
                        {
                            if (strBefGroupName == group.StringData[2])
                            {
                                foreach (Node member in group.Nodes)
                                {
                                    if (strPeerDeckey == member.StringData[6])
                                    {
                                        group.Nodes.Remove(member);

                                        rescoTreeViewPresence.Update();

                                        bDonnotExistGrpMem = true;
                                        break;
                                    }
                                }

                                // If the member was not in the old group, the search stops and
                                // that group is left untouched.
                                if (bDonnotExistGrpMem == false)
                                    break;

                                // After a removal, view type 0 drops a group left empty. View type
                                // 1 keeps it and rebuilds the label, so for example "Sales (3)"
                                // becomes "Sales (2)".
                                if (stGenOption.iPresenceViewType == 0)
                                {
                                    if (group.Nodes.Count == 0)
                                    {
                                        rescoTreeViewPresence.Nodes.Remove(group);
                                        rescoTreeViewPresence.Update();
                                    }
                                }
                                else
                                {
                                    Array.Clear(group.StringData, 0, group.StringData.Length);
                                    group.StringData = new string[3] {"0", string.Format("{0} ({1})", 
					                    strBefGroupName, group.Nodes.Count), 
					                    strBefGroupName};
                                    this.TreeNodeUpdate(group);
                                }

                                break;
                            }
                        }

                        // The new group name is looked up by key. An unknown key leaves the name
                        // empty, and MemberPresChanged then treats the member as not assigned and
                        // places it under LABEL_GROUPNAME.
                        string strCurGroupName = string.Empty;
                        DataRow[] dr2 = dsGroupNameInfo.Tables[0].Select(string.Format("group_key={0}", iGroupKey));
                        if (dr2.Length > 0)
                        {
                            DataRow dr3 = dr2[0];
                            strCurGroupName = dr3["group_name"].ToString();
                        }

                        // The row must hold the new group before MemberPresChanged runs, since
                        // that method reads the group from the row. The old node is already gone,
                        // so it adds a fresh node, or none in view type 0 for statuses 0, 8 and 9.
                        dr["group_name"] = strCurGroupName;

                        this.MemberPresChanged(strPeerDeckey);
                    }
                }
            }
        }

        /// <summary>
        /// Menu action for a selected member node that sends a delete request for that member; the
        /// tree is left unchanged here.
        /// </summary>
        private void mnuItmPresDelete_Click(object sender, EventArgs e)
        {
            Node currentNode = rescoTreeViewPresence.SelectedNode;
            if (currentNode != null)
            {
                if (currentNode.SelectedTemplateIndex == 3 ||
                    currentNode.SelectedTemplateIndex == 4)
                {
                    string strDelUserKey = currentNode.StringData[6];
                    if (strDelUserKey != string.Empty && strDelUserKey.Length > 0)
                    {
                        // The node holds the key in decimal. It is parsed to an int and passed to
                        // IntToHex with a width of 8 before being sent.
                        string strDelUserKeyHex = CCommonFunctionsLib.IntToHex(Int32.Parse(strDelUserKey), 8);
                        welroRioHandler.SendDelDisPreMemReq(strDelUserKeyHex);
                    }
                }
            }
        }

        /// <summary>
        /// Switches to view type 1 only when it is not already active. It rebuilds the tree for the
        /// new view, then saves the options, with a wait cursor shown during the save.
        /// </summary>
        private void mnuItmPresViewAll_Click(object sender, EventArgs e)
        {
            if (stGenOption.iPresenceViewType != 1)
            {
                stGenOption.iPresenceViewType = 1;

                this.GetPresUserInfoData();

                Cursor.Current = Cursors.WaitCursor;
                ucsDBHandler.SaveGeneralOptionToDB(ref stGenOption);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the view-all handler, but for view type 0.
        /// </summary>
        private void mnuItmPresViewOnline_Click(object sender, EventArgs e)
        {
            if (stGenOption.iPresenceViewType != 0)
            {
                stGenOption.iPresenceViewType = 0;

                this.GetPresUserInfoData();

                Cursor.Current = Cursors.WaitCursor;
                ucsDBHandler.SaveGeneralOptionToDB(ref stGenOption);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Turns the rows of dbAllPicInfo into file references. Each picture is stored as a JPEG
        /// under the pictureid folder, and a picture_path column receives the file path, or an
        /// empty string when there is no picture. The picture_data column is then dropped. Any
        /// error is shown in a message box, and the cursor is reset in finally.
        /// </summary>
        public void PictureMergeToPresentInfo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnGetUserAllPicInfoData(PictureMergeToPresentInfo));
            }
            else
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;


                    // Runs only when the first table exists and has rows; otherwise the table is
                    // left as it is.
                    if (dbAllPicInfo.Tables.Count > 0 && dbAllPicInfo.Tables[0].Rows.Count > 0)
                    {
                        Int32.Parse(
                            CCommonFunctionsLib.HexToIntStr(welroRioHandler.UserKey)).ToString();
						// Adding the column fails if picture_path already exists. A second run on
						// the same table therefore ends in the catch, with the table as the first
						// run left it.
						dbAllPicInfo.Tables[0].Columns.Add("picture_path", System.Type.GetType("System.String"));
                        
                        foreach (DataRow row in dbAllPicInfo.Tables[0].Rows)
                        {
                            // Key and sequence number are both written as 8-digit upper-case hex.
                            // Member key 255 with sequence 1 gives the file name
                            // R000000FF_00000001.JPG.
                            string strPeerKeyHex = string.Format("{0:X8}",Int32.Parse(row["member_key"].ToString()));
                            string strSeqNoHex   = string.Format("{0:X8}",Int32.Parse(row["picture_sequenceno"].ToString()));
                            
                                string strPicPath = strAppPath + @"\pictureid\R" + strPeerKeyHex + "_" +
                                    strSeqNoHex + ".JPG";

                                // An existing file is reused and not rewritten; only a missing
                                // file is created from picture_data.
                                if (File.Exists(strPicPath) == false)
                                {
                                    if (row["picture_data"] != DBNull.Value)
                                    {
                                        // The picture string is turned into a Bitmap, saved as
                                        // JPEG at the path, and disposed after the path is
                                        // recorded.
                                        Bitmap bmp = CCommonFunctionsLib.ConvStringToPicture(row["picture_data"].ToString());
                                        bmp.Save(strPicPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        row["picture_path"] = strPicPath;
                                        bmp.Dispose();
                                    }
                                    else
                                    {
                                        row["picture_path"] = "";
                                    }
                                }
                                else
                                {
                                    row["picture_path"] = strPicPath;
                                }
                        }

                        // Once every row has a path, the picture data column is removed so the
                        // table keeps paths only.
                        dbAllPicInfo.Tables[0].Columns.Remove("picture_data");
                    }
                }
                catch (System.Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Redraws one node, marshalled to the tree's thread when called from another thread.
        /// Callers in this file already run on that thread, so for them it calls node.Update
        /// directly.
        /// </summary>
        public void TreeNodeUpdate(Node node)
        {
            if (rescoTreeViewPresence.InvokeRequired)
            {
                rescoTreeViewPresence.Invoke(new OnTreeNodeUpdate(TreeNodeUpdate), new object[] { node });
            }
            else
            {
                node.Update();
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from dbPresInfo. The not-assigned group comes first, from rows
        /// with a null group_name, then one group per row of dsGroupNameInfo in that table's order,
        /// with members in each sorted by first_name. View type 0 keeps only members whose status
        /// is not NOTAVAILABLE, BLOCKED or UNSUBSCRIBED and drops groups left empty; view type 1
        /// keeps all members and all groups.
        /// </summary>
        public void GetPresUserInfoData()
        {
            if (rescoTreeViewPresence.InvokeRequired)
            {
                rescoTreeViewPresence.Invoke(new OnGetPresUserInfoData(GetPresUserInfoData));
            }
            else
            {
                if (rescoTreeViewPresence.Nodes.Count > 0)
                {
                    try
                    {
						Node pRemoveNode = null;
						// Each group's children are collapsed and cleared, from the last group
						// back to the first, before the top-level list is cleared.
						for (int i=rescoTreeViewPresence.Nodes.Count-1;i>=0;i--)
						{
							pRemoveNode = rescoTreeViewPresence.Nodes[i];
							pRemoveNode.CollapseAll();
							pRemoveNode.Nodes.Clear();
						}
						rescoTreeViewPresence.Nodes.Clear();
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }

                try
                {
                    Cursor.Current = Cursors.WaitCursor; 

                    Node group = null;
                    Node member = null;

                    string strStatus = string.Empty;
                    string strPhoneStat = string.Empty;
                    int iCount = 0;
                    // Only rows whose group_name is null go to the not-assigned group here,
                    // ordered by first_name.
                    DataRow[] row1 = dbPresInfo.Tables[0].Select("group_name is null", "first_name");

                    {
                        group = new Node();
                        group.SelectedTemplateIndex = 1;

                        if (row1.Length > 0)
                        {
                            foreach (DataRow row2 in row1)
                            {
                                // Status normalisation: an empty value (as DBNull gives), "0", or
                                // any number of 6 or above becomes NOTAVAILABLE, and other values
                                // are kept. For example, "3" stays "3" and "7" becomes
                                // NOTAVAILABLE. The short-circuit keeps Int32.Parse from seeing an
                                // empty string.
                                if (row2["im_status"].ToString().Length == 0 ||
                                    row2["im_status"].ToString() == "0" ||
                                    Int32.Parse(row2["im_status"].ToString()) >= 6)
                                    strStatus = SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE;
                                else
                                    strStatus = row2["im_status"].ToString();

                                // A blocked flag of 1 overrides whatever status was found above.
                                if ((row2["blocked"] != System.DBNull.Value) &&
                                    (Int32.Parse(row2["blocked"].ToString()) == 1))
                                    strStatus = SmClientConst.SM_PRESENCEINFO_STATUS_BLOCKED;
                                if (stGenOption.iPresenceViewType == 0)
                                {
                                    if (strStatus != SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE &&
                                        strStatus != SmClientConst.SM_PRESENCEINFO_STATUS_BLOCKED &&
                                        strStatus != SmClientConst.SM_PRESENCEINFO_STATUS_UNSUBSCRIBED)
                                    {
                                        // Phone status is read only for members that pass the
                                        // filter. An empty value or NOTAVAILABLE becomes
                                        // NOTAVAILABLE, and anything else is copied.
                                        if (row2["phone_status"].ToString().Length == 0 ||
                                            row2["phone_status"].ToString() == SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE)
                                            strPhoneStat = SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE;
                                        else
                                            strPhoneStat = row2["phone_status"].ToString();		
                        
                                        member = new Node();
                                        member.TemplateIndex = 2;
                                        if (row2["today_user_message"] == System.DBNull.Value ||
                                            row2["today_user_message"].ToString().Length == 0)
                                            member.SelectedTemplateIndex = 4;
                                        else
                                            member.SelectedTemplateIndex = 3;
                                        // iCount counts only members actually added, and it
                                        // becomes the label count.
                                        iCount++;
                                        member.StringData = new string[7] {strStatus, 
							                strPhoneStat,
							                row2["first_name"].ToString(),
							                row2["today_user_message"].ToString(),
							                row2["desktop_phone1"].ToString(),
							                row2["cellular_phone"].ToString(),
							                row2["member_key"].ToString()};

                                        group.Nodes.Add(member);
                                    }
                                }
                                else
                                {
                                    if (row2["phone_status"].ToString().Length == 0 ||
                                        row2["phone_status"].ToString() == SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE)
                                        strPhoneStat = SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE;
                                    else
                                        strPhoneStat = row2["phone_status"].ToString();		
                    
                                    member = new Node();
                                    member.TemplateIndex = 2;
                                    if (row2["today_user_message"] == System.DBNull.Value ||
                                        row2["today_user_message"].ToString().Length == 0)
                                        member.SelectedTemplateIndex = 4;
                                    else
                                        member.SelectedTemplateIndex = 3;
                                    iCount++;
                                    member.StringData = new string[7] {strStatus, 
						                strPhoneStat,
						                row2["first_name"].ToString(),
						                row2["today_user_message"].ToString(),
						                row2["desktop_phone1"].ToString(),
						                row2["cellular_phone"].ToString(),
						                row2["member_key"].ToString()};

                                    group.Nodes.Add(member);
                                }
                            }

						
                            // The not-assigned group is added when it has members, and in view
                            // type 1 even when it is empty. Its StringData[2] is LABEL_GROUPNAME,
                            // the name MemberPresChanged uses for members with no group.
                            if (iCount > 0)
                            {
                                group.StringData = new string[3] {"0", string.Format("Group Not Assigned ({0})", iCount),
					                SmClientConst.LABEL_GROUPNAME};
                                rescoTreeViewPresence.Nodes.Add(group);
                            }
                            else
                            {
                                if (stGenOption.iPresenceViewType == 1)
                                {
                                    group.StringData = new string[3] {"0", string.Format("Group Not Assigned ({0})", iCount),
					                    SmClientConst.LABEL_GROUPNAME};
                                    rescoTreeViewPresence.Nodes.Add(group);
                                }
                            }
                        }
                        else
                        {
                            if (stGenOption.iPresenceViewType == 1)
                            {
                                group.StringData = new string[3] {"0", string.Format("Group Not Assigned ({0})", iCount),
					                SmClientConst.LABEL_GROUPNAME};
                                rescoTreeViewPresence.Nodes.Add(group);
                            }
                        }
                    }

                    // One group node is built per group row, even if a later row repeats a name.
                    // The filter quotes the name and doubles its single quotes.
                    foreach (DataRow row5 in dsGroupNameInfo.Tables[0].Rows)
                    {
                        iCount = 0;
                        // iCount, row1 and the group node are reset for each group, so no member
                        // carries over from the previous one.
                        Array.Clear(row1, 0, row1.Length);
                        group = new Node();
                        group.SelectedTemplateIndex = 1;
                        row1 = dbPresInfo.Tables[0].Select(String.Format("group_name='{0}'", row5["group_name"].ToString().Replace("'", "''")), "first_name");

                        foreach (DataRow row2 in row1)
                        {
                            if (row2["im_status"].ToString().Length == 0 ||
                                row2["im_status"].ToString() == "0" ||
                                Int32.Parse(row2["im_status"].ToString()) >= 6)
                                strStatus = SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE;
                            else
                                strStatus = row2["im_status"].ToString();

                            if ((row2["blocked"] != System.DBNull.Value) &&
                                (Int32.Parse(row2["blocked"].ToString()) == 1))
                                strStatus = SmClientConst.SM_PRESENCEINFO_STATUS_BLOCKED;
				
                            // Same filter as for the not-assigned group: view type 0 adds only
                            // members whose status is not NOTAVAILABLE, BLOCKED or UNSUBSCRIBED.
                            if (stGenOption.iPresenceViewType == 0)
                            {
                                if (strStatus != SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE &&
                                    strStatus != SmClientConst.SM_PRESENCEINFO_STATUS_BLOCKED &&
                                    strStatus != SmClientConst.SM_PRESENCEINFO_STATUS_UNSUBSCRIBED)
                                {
                                    if (row2["phone_status"].ToString().Length == 0 ||
                                        row2["phone_status"].ToString() == SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE)
                                        strPhoneStat = SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE;
                                    else
                                        strPhoneStat = row2["phone_status"].ToString();		

                                    member = new Node();
                                    member.TemplateIndex = 2;
                                    if (row2["today_user_message"] == System.DBNull.Value ||
                                        row2["today_user_message"].ToString().Length == 0)
                                        member.SelectedTemplateIndex = 4;
                                    else
                                        member.SelectedTemplateIndex = 3;
                                    iCount++;
                                    member.StringData = new string[7] {strStatus, 
							            strPhoneStat,
							            row2["first_name"].ToString(),
							            row2["today_user_message"].ToString(),
							            row2["desktop_phone1"].ToString(),
							            row2["cellular_phone"].ToString(),
							            row2["member_key"].ToString()};

                                    group.Nodes.Add(member);
                                }
                            }
                            else
                            {
                                if (row2["phone_status"].ToString().Length == 0 ||
                                    row2["phone_status"].ToString() == SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE)
                                    strPhoneStat = SmClientConst.SM_PRESENCEINFO_STATUS_NOTAVAILABLE;
                                else
                                    strPhoneStat = row2["phone_status"].ToString();		

                                member = new Node();
                                member.TemplateIndex = 2;
                                if (row2["today_user_message"] == System.DBNull.Value ||
                                    row2["today_user_message"].ToString().Length == 0)
                                    member.SelectedTemplateIndex = 4;
                                else
                                    member.SelectedTemplateIndex = 3;
                                iCount++;
                                member.StringData = new string[7] {strStatus, 
						            strPhoneStat,
						            row2["first_name"].ToString(),
						            row2["today_user_message"].ToString(),
						            row2["desktop_phone1"].ToString(),
						            row2["cellular_phone"].ToString(),
						            row2["member_key"].ToString()};

                                group.Nodes.Add(member);
                            }
                        }

                        // The label shows the group name and member count, for example "Sales
                        // (4)". An empty group is added only in view type 1.
                        if (iCount > 0)
                        {
                            group.StringData = new string[3] {"0", string.Format("{0} ({1})", row5["group_name"].ToString(), iCount), 
					            row5["group_name"].ToString()};
                            rescoTreeViewPresence.Nodes.Add(group);
                        }
                        else
                        {
                            if (stGenOption.iPresenceViewType == 1)
                            {
                                group.StringData = new string[3] {"0", string.Format("{0} ({1})", row5["group_name"].ToString(), iCount), 
					                row5["group_name"].ToString()};
                                rescoTreeViewPresence.Nodes.Add(group);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // On failure, the tree keeps the groups added before the error.
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                // The tree is redrawn once after the whole rebuild. This call sits outside the
                // try, so it also runs after an error.
                rescoTreeViewPresence.Update();
            }
        }
    }
}
