/*
 * Shows one user's record from the userinf table, chosen by the user_id query value, and lets the
 * user replace the stored picture. DisplayUserInfo rereads the query string and calls
 * DisplayUserInfToPanel, which clears the boxes and copies non-null columns by position. That call
 * also stores the picture index and user key in two literals. ButtonLoadPicture_Click depends on
 * those literals, so a record must be displayed before an upload; a successful upload redisplays
 * the record. ButtonViewPicturePanel and ButtonCancel show and hide the upload panel.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using Npgsql;

namespace jalreren.Menu
{
    public partial class s2_userinf : System.Web.UI.Page
    {
        /// <summary>
        /// Member order matters: each value cast to int is a column position in SELECT * FROM
        /// userinf, so the list must follow the table's column order. Adding or moving a member
        /// shifts every later position. FIELD_NAME_USERKEY is 0, FILED_NAME_USERID is 1 and
        /// FIELD_NAME_PICTUREINDEX is 21. NO_FIELD_TYPE ends the list and is never read as a
        /// column.
        /// </summary>
        public enum ServerFieldName
        {
            FIELD_NAME_USERKEY,
            FILED_NAME_USERID,
            FIELD_NAME_FIRSTNAME,
            FIELD_NAME_MIDDLENAME,
            FIELD_NAME_LASTNAME,
            FIELD_NAME_NICKNAME,
            FIELD_NAME_DESKTOPPHONE1,
            FIELD_NAME_DESKTOPPHONE2,
            FIELD_NAME_DESKTOPPHONE3,
            FIELD_NAME_MASTERDESKTOPPHONE,

            FIELD_NAME_CELLULARPHONE,
            FIELD_NAME_EMAIL1,
            FIELD_NAME_HOMEPHONE,
            FIELD_NAME_HOMEADDRESS,
            FIELD_NAME_OFFICENAME,
            FIELD_NAME_DEPARTMENT,
            FIELD_NAME_OFFICEPHONE,
            FIELD_NAME_OFFICEFAX,
            FIELD_NAME_OFFICEADDRESS,
            FIELD_NAME_EMAIL2,

            FIELD_NAME_URL,
            FIELD_NAME_PICTUREINDEX,
            FIELD_NAME_SHAREDFLAG,
            NO_FIELD_TYPE
        };

        String language_value;
        /// <summary>
        /// A new page instance handles each request, so this is set again from the query string
        /// wherever it is needed rather than kept across postbacks.
        /// </summary>
        String Requested_userid;
        languageClass lclass = new languageClass();
        globalClass gclass = new globalClass();
        dbClass dclass = new dbClass();

        protected void Page_Load(object sender, EventArgs e)
        {

            // Read before the postback check because the click handlers also use it to localise
            // their alerts.
            language_value = Session["language"].ToString();

            if (!IsPostBack)
            {
                Requested_userid = Request.QueryString["user_id"];

                LabelMainTitle.Text = lclass.displayLanguageXML("s2.userinf.aspx.LabelMainTitle", language_value);

                ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);

                LabelFirstName.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelFirstName", language_value);
                LabelNickname.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelNickname", language_value);
                LabelDP.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelDP", language_value);
                LabelCP.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelCP", language_value);
                LabelOfficeName.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelOfficeName", language_value);
                LabelOfficeDept.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelOfficeDept", language_value);
                LabelOfficePhone.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelOfficePhone", language_value);
                LabelOfficeFax.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelOfficeFax", language_value);
                LabelOfficeAddr.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelOfficeAddr", language_value);
                LabelHomePhone.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelHomePhone", language_value);
                LabelHomeAddr.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelHomeAddr", language_value);
                LabelEmail1.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelEmail1", language_value);
                LabelUserID.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelUserID", language_value);

                ButtonViewPicturePanel.Text = lclass.displayLanguageXML("common.UPDATE", language_value);
                ButtonLoadPicture.Text = lclass.displayLanguageXML("common.SUBMIT", language_value);
                ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

                DisplayUserInfo();
            }
        }

        /// <summary>
        /// Reloads the record named by the user_id query value. It runs on first load, from Restore
        /// to discard edits, and after a picture upload. A false result, meaning no row or any
        /// database error, shows a localised alert.
        /// </summary>
        private void DisplayUserInfo()
        {
            Requested_userid = Request.QueryString["user_id"];

            if (DisplayUserInfToPanel(Requested_userid))
            {

            }
            else
            {
                gclass.Alert(this, lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
            }


        }

        /// <summary>
        /// Empties the text boxes so NULL columns show blank instead of values kept in view state
        /// from an earlier display. The picture literals and the image are not reset here.
        /// </summary>
        private void ClearAddAndEditPanel()
        {
            TextBoxFirstName.Text = "";
            TextBoxNickname.Text = "";
            TextBoxDP1.Text = "";
            TextBoxDP2.Text = "";
            TextBoxDP3.Text = "";
            TextBoxCP.Text = "";
            TextBoxOfficeName.Text = "";
            TextBoxOfficeDept.Text = "";
            TextBoxOfficePhone.Text = "";
            TextBoxOfficeFax.Text = "";
            TextBoxOfficeAddr.Text = "";
            TextBoxHomePhone.Text = "";
            TextBoxHomeAddr.Text = "";
            TextBoxEmail1.Text = "";
            TextBoxUserID.Text = "";
        }

        /// <summary>
        /// Returns true once at least one row with that user_id was copied into the form, and false
        /// when none matched or anything threw. There is no break, so every row is processed and
        /// with several matches the last row's non-null values win. Only columns that pass IsDBNull
        /// are written; a NULL leaves its box empty after ClearAddAndEditPanel.
        /// </summary>
        public Boolean DisplayUserInfToPanel(String id)
        {
            Boolean ret = false;

            try
            {
                String ConnectURI = Global.global_DBServerIPAddress;
                NpgsqlConnection newConn = new NpgsqlConnection(ConnectURI);
                newConn.Open();

                String commString = "SELECT * FROM userinf WHERE user_id = @userid";
                NpgsqlCommand comm = new NpgsqlCommand(commString, newConn);
                // Declared as a String parameter so the query value binds as text against user_id.
                NpgsqlParameter userid = new NpgsqlParameter("@userid", System.Data.DbType.String);
                userid.Value = id;
                comm.Parameters.Add(userid);

                NpgsqlDataReader dr = comm.ExecuteReader();

                if (dr.HasRows == true)
                {
                    ClearAddAndEditPanel();

                    while (dr.Read())
                    {
                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_FIRSTNAME))
                            TextBoxFirstName.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_FIRSTNAME);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_NICKNAME))
                            TextBoxNickname.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_NICKNAME);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE1))
                            TextBoxDP1.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE1);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE2))
                            TextBoxDP2.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE2);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE3))
                            TextBoxDP3.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE3);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_CELLULARPHONE))
                            TextBoxCP.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_CELLULARPHONE);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_OFFICENAME))
                            TextBoxOfficeName.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_OFFICENAME);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_DEPARTMENT))
                            TextBoxOfficeDept.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_DEPARTMENT);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_OFFICEPHONE))
                            TextBoxOfficePhone.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_OFFICEPHONE);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_OFFICEFAX))
                            TextBoxOfficeFax.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_OFFICEFAX);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_OFFICEADDRESS))
                            TextBoxOfficeAddr.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_OFFICEADDRESS);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_HOMEPHONE))
                            TextBoxHomePhone.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_HOMEPHONE);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_HOMEADDRESS))
                            TextBoxHomeAddr.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_HOMEADDRESS);


                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_EMAIL1))
                            TextBoxEmail1.Text = dr.GetString((int)ServerFieldName.FIELD_NAME_EMAIL1);


                        if (!dr.IsDBNull((int)ServerFieldName.FILED_NAME_USERID))
                            TextBoxUserID.Text = dr.GetString((int)ServerFieldName.FILED_NAME_USERID);

                        // With a picture index, the image comes from ShowImage.ashx by that index;
                        // index 17, for example, gives "~/Menu/ShowImage.ashx?id=17". The index is
                        // also kept in picture_index_no for the upload handler. Without an index
                        // the default bitmap is shown. The user key is stored in both branches.
                        if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_PICTUREINDEX))
                        {
                            Int32 picture_index = dr.GetInt32((int)ServerFieldName.FIELD_NAME_PICTUREINDEX);
                            picture_index_no.Text = picture_index.ToString();

                            ImagePictureID.ImageUrl = "~/Menu/ShowImage.ashx?id=" + picture_index;

                            if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_USERKEY))
                            {
                                user_key_no.Text = dr.GetInt32((int)ServerFieldName.FIELD_NAME_USERKEY).ToString();
                            }
                        }
                        else
                        {
                            ImagePictureID.ImageUrl = "~/Images/Default.bmp";

                            if (!dr.IsDBNull((int)ServerFieldName.FIELD_NAME_USERKEY))
                            {
                                user_key_no.Text = dr.GetInt32((int)ServerFieldName.FIELD_NAME_USERKEY).ToString();
                            }
                        }
                    }

                    dr.Close();
                    newConn.Close();
                    ret = true;
                }
                else
                {
                    dr.Close();
                    newConn.Close();
                    return false;
                }


            }
            catch (Exception err)
            {
                String tmp = err.Message + ", StackTrace : " + err.StackTrace;
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Discards unsaved edits by reloading the stored record.
        /// </summary>
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            DisplayUserInfo();
        }

        /// <summary>
        /// Writes a script into the response that moves the browser two entries back in its
        /// history.
        /// </summary>
        protected void ButtonPrevious_Click(object sender, EventArgs e)
        {
            String script = "<script language=javascript>history.go(-2);</script>";
            Response.Write(script);
        }

        /// <summary>
        /// Reads the uploaded file, passes it through gclass.Compress and turns the result into a
        /// string with HexEncoding.ToString. It then saves that string with dclass.UpdatePicture
        /// under the picture index and user key held in the literals. Nothing happens without a
        /// file. Errors are caught and dropped, and a false result from UpdatePicture leaves the
        /// panel open with no message.
        /// </summary>
        protected void ButtonLoadPicture_Click(object sender, EventArgs e)
        {

            try
            {
                FileUpload imgFile = imgUpload;
                byte[] bit = null;

                if (imgFile.HasFile && imgFile.PostedFile != null)
                {
                    HttpPostedFile imgPostedFile = imgUpload.PostedFile;
                    bit = new byte[imgPostedFile.ContentLength];

                    // Files larger than 4096000 bytes are refused with a localised alert before
                    // the stream is read.
                    if (imgPostedFile.ContentLength > 4096000)
                    {
                        gclass.Alert(this, lclass.displayLanguageXML("error.OVERIMAGESIZE", language_value));
                        return;
                    }

                    // One Read call fills the buffer sized to ContentLength.
                    imgPostedFile.InputStream.Read(bit, 0, imgPostedFile.ContentLength);

                    MemoryStream s = new MemoryStream(bit);
                    MemoryStream d = new MemoryStream();

                    // Rewinds the source so Compress starts reading from its first byte.
                    s.Position = 0;
                    d = gclass.Compress(s);

                    byte[] bd = new byte[d.Length];
                    // The compressed stream is rewound before copying so all d.Length bytes land
                    // in bd.
                    d.Position = 0;

                    int len = d.Read(bd, 0, (int)d.Length);
                    String tmp1 = HexEncoding.ToString(bd);

                    if (dclass.UpdatePicture(picture_index_no.Text, tmp1, user_key_no.Text))
                    {
                        // Redisplaying picks up the new image URL; the panel is then hidden.
                        DisplayUserInfo();
                        PanelLoadPicture.Visible = false;
                    }
                }
            }
            catch (Exception err)
            {
                String tmp = err.Message + ", StackTrace : " + err.StackTrace;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Shows the upload panel. ButtonCancel_Click and a successful upload hide it again.
        /// </summary>
        protected void ButtonViewPicturePanel_Click(object sender, EventArgs e)
        {
            PanelLoadPicture.Visible = true;
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            PanelLoadPicture.Visible = false;
        }
    }
}
