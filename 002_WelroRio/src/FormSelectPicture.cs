/*
 * Lets the user browse the device file system and pick a JPEG picture, showing a preview of the
 * chosen file. ShowDirectory fills the list view with an up-level entry, the sorted subfolders and
 * the sorted JPEG files, then rebuilds the folder combo box from the current path. Selecting a
 * list item stores its text as the selected name, and activating it runs ProcessSelection. That
 * either previews the file through LoadImage or opens the folder held in the item's Tag. The
 * current directory and selected name are shared by all of these, and Picture and FullFileName
 * hand the result to the caller after OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;




namespace WelroRio
{
    public class FormSelectPicture : System.Windows.Forms.Form
    {
        #region Public Property

        /// <summary>
        /// The constructor puts a localized string into the title button, so a Title set after
        /// construction replaces that shown text.
        /// </summary>
        private string strTitle = string.Empty;
        public string Title
        {
            get { return strTitle; }
            set
            {
                strTitle = value;
                rescoImgBtnTitle.TextDefault = strTitle;
            }
        }

        /// <summary>
        /// Raw bytes of the last previewed file; the MemoryStream behind the bitmap wraps this
        /// array.
        /// </summary>
        private byte[] bImageData;
        public System.Drawing.Bitmap Picture
        {
            // Null until a file has been previewed, and null again after a load that fails or
            // skips a file over the size limit.
            get { return bmImage; }
            
        }

        public string FullFileName
        {
            // Combines folder and name, e.g. "\Pics" and "a.jpg" give "\Pics\a.jpg"; with no name
            // selected it yields just the folder path.
            get { return System.IO.Path.Combine(strCurDirectory, strSelectedFileName); }
            set {
                // Name and folder are stored before LoadImage because LoadImage opens the file
                // built from CurrentDirectory and SelectedFileName; the list view is not moved to
                // the new folder here.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(value);
                this.strSelectedFileName = fileInfo.Name;
                this.strCurDirectory = fileInfo.DirectoryName;

                LoadImage(fileInfo.FullName);
            }
        }
        private string strSelectedFileName = string.Empty;
        /// <summary>
        /// Filled by selecting a list item, so it may also hold a folder name or ".."; the setter
        /// stores the name without loading a preview.
        /// </summary>
        public string SelectedFileName
        {
            get { return strSelectedFileName; }
            set { strSelectedFileName = value; }
        }

        // The file system's root (a backslash on the device).
        private string strCurDirectory = System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// The setter only stores the path; the list and combo box change only when ShowDirectory
        /// runs.
        /// </summary>
        public string CurrentDirectory
        {
            get { return strCurDirectory; }
            set { strCurDirectory = value; }
        }

        
        #endregion

        #region CTOR & Desturctor

        /// <summary>
        /// Make custom folder icons available in folders colleciton.
        /// </summary>
        private enum FileIcon
        {
            /// <summary>
            /// Keep these in the order the icons are added in the constructor, since an item's
            /// ImageIndex both picks its icon and tells ProcessSelection whether it is a file or a
            /// folder.
            /// </summary>
            ICONTYPE_JPG_FILE,
            ICONTYPE_DIRECTORY,
            ICONTYPE_STORAGECARD,
            ICONTYPE_UPFOLDER
        }
        ImageList imgListFileType;
        /// <summary>
        /// Replaced by each load that reads a file within the size limit.
        /// </summary>
        MemoryStream mStream;
        Bitmap bmImage;

        public FormSelectPicture()
        {
            InitializeComponent();

            // bar design image
            rescoImgBtnTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;

            imgListFileType = new ImageList();
            // Every icon in the list is shown at this 39 by 32 size.
            imgListFileType.ImageSize = new Size(39, 32);
            imgListFileType.Images.Clear();
            imgListFileType.Images.Add(new Bitmap(WelroRio.Properties.Resources.icon_jpg_file));
            imgListFileType.Images.Add(new Bitmap(WelroRio.Properties.Resources.icon_folder));
            imgListFileType.Images.Add(new Bitmap(WelroRio.Properties.Resources.icon_storage_folder));
            imgListFileType.Images.Add(new Bitmap(WelroRio.Properties.Resources.icon_upfolder));

            listViewFile.SmallImageList = imgListFileType;

            // set multiLanguage strings
            this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmselect_picture_title");
            this.FrmSelPicMenuOK.Text = FormMain.multiLang.GetStringByID("common_ok");
            this.FrmSelPicMenuCancel.Text = FormMain.multiLang.GetStringByID("common_cancel");


            // The first listing is of the starting value of strCurDirectory, the root folder.
            ShowDirectory(strCurDirectory);
        }

        private MainMenu mainMenu1;
        private MenuItem FrmSelPicMenuCancel;
        private MenuItem FrmSelPicMenuOK;

        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel panelSelPicMainBack;
        private BorderPanel panelFileViewBack;
        private BorderPanel panelFileFolderBack;
        private BorderPanel panelImageBoxBack;
        private System.Windows.Forms.ListView listViewFile;
        private System.Windows.Forms.ComboBox cmbBoxFolders;
        private System.Windows.Forms.PictureBox picBoxImage;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Interal Method

        /// <summary>
        /// Lists folders before files, each group sorted by name, and sets strCurDirectory, which
        /// UpdateDirComboBox and LoadImage then read.
        /// </summary>
        private void ShowDirectory(string strCurDir)
        {
            // Raised first so the selection change made inside UpdateDirComboBox is ignored by the
            // combo box handler instead of calling this method again.
            bIsChangeDir = true;
            this.listViewFile.SuspendLayout();
            listViewFile.Items.Clear();
            strCurDirectory = strCurDir;

            // To server directory root is not /

            ListViewItem item;

            // Add Up one level
            if (strCurDirectory != System.IO.Directory.GetDirectoryRoot(strCurDirectory))
            {
                // Add ..
                item = new ListViewItem("..");
                // The ".." entry carries the parent's full path in its Tag, which ProcessSelection
                // opens like any other folder.
                item.Tag = new System.IO.DirectoryInfo(strCurDirectory).Parent.FullName;
                item.ImageIndex = (int)FileIcon.ICONTYPE_UPFOLDER;
                listViewFile.Items.Add(item);
            }

            // Add the directories and each child subdirectory.
            string[] strCurDirNames = System.IO.Directory.GetDirectories(strCurDirectory);
            // Only the last path part is compared, ignoring case, so "\a\Zoo" and "\a\apple" order
            // as apple, then Zoo.
            Array.Sort(strCurDirNames, delegate(string item1, string item2)
            {
                return string.Compare(
                    Path.GetFileName(item1.ToString()),
                    Path.GetFileName(item2.ToString()),
                    true,
                    System.Globalization.CultureInfo.InvariantCulture);

            });
            foreach ( string strCurDirName in strCurDirNames)
            {
                item = new ListViewItem(System.IO.Path.GetFileName(strCurDirName));
                item.Tag = strCurDirName;

                // Read only for the folder's attributes; a folder with both Directory and
                // Temporary set gets the storage-card icon, any other the plain folder icon.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(strCurDirName);


                if ((fileInfo.Attributes & (FileAttributes.Directory | FileAttributes.Temporary)) == (FileAttributes.Directory | FileAttributes.Temporary))
                {
                    item.ImageIndex = (int)FileIcon.ICONTYPE_STORAGECARD;
                }
                else
                {
                    item.ImageIndex = (int)FileIcon.ICONTYPE_DIRECTORY;
                }
                
                listViewFile.Items.Add(item);
            }

            // Add the jpg files and each child subdirectory.
            string[] strJPGfiles = MultipleFileFilter(ref strCurDirectory);
            Array.Sort(strJPGfiles, delegate(string item1, string item2)
            {
                return string.Compare(
                    Path.GetFileName(item1.ToString()),
                    Path.GetFileName(item2.ToString()),
                    true,
                    System.Globalization.CultureInfo.InvariantCulture);

            });
            foreach ( string  file in strJPGfiles)
            {
                item = new ListViewItem(System.IO.Path.GetFileName(file));
                item.Tag = file;
                item.ImageIndex = (int)FileIcon.ICONTYPE_JPG_FILE;
                listViewFile.Items.Add(item);
            }
        

            // Update Combobox
            UpdateDirComboBox();

            this.listViewFile.ResumeLayout();
            bIsChangeDir = false;
        }
        /// <summary>
        /// Fills the combo box with the root and every ancestor of the current folder, ending with
        /// the folder itself, and selects that last entry.
        /// </summary>
        private void UpdateDirComboBox()
        {
            cmbBoxFolders.BeginUpdate();
            cmbBoxFolders.Items.Clear();

            // start with root
            string strRoot = System.IO.Path.GetPathRoot(strCurDirectory);
            System.Collections.Generic.List<string> lList = new System.Collections.Generic.List<string>();
            lList.Add(strRoot);

            if (CurrentDirectory != strRoot)
            {
                // handle path
                string[] strFolders = CurrentDirectory.Substring(1).Split(System.IO.Path.DirectorySeparatorChar);

                // For "\Card\Pics\2" the root is "\", the parts are Card, Pics and 2; this adds
                // "\Card", and the loop then adds "\Card\Pics\2" and "\Card\Pics".
                lList.Add(strRoot + strFolders[0]);

                if (strFolders.Length > 1)
                {
                    // traverse backwards
                    for (int nCounter = strFolders.Length - 1; nCounter > 0; nCounter--)
                    {
                        lList.Add(strRoot + string.Join(System.IO.Path.DirectorySeparatorChar.ToString(),
                            strFolders, 0, nCounter + 1));
                    }
                }
            }

            // populate combobox
            lList.Sort();
            // Each entry is a prefix of the next longer one, so the sort above orders them root
            // first and current folder last: \, \Card, \Card\Pics, \Card\Pics\2.
            foreach (string strItem in lList)
            {
                cmbBoxFolders.Items.Add(strItem);
            }

            // Setting the index raises SelectedValueChanged, which the handler ignores because
            // bIsChangeDir is still set.
            cmbBoxFolders.SelectedIndex = cmbBoxFolders.Items.Count - 1;
            cmbBoxFolders.EndUpdate();

        }
        /// <summary>
        /// With focus on the list the first selected item is used; otherwise the item whose text
        /// equals the stored name, the last one if several match.
        /// </summary>
        private void ProcessSelection()
        {
            ListViewItem selectedItem = null;
            if ((this.listViewFile.SelectedIndices.Count > 0) && this.listViewFile.Focused)
            {
                selectedItem = this.listViewFile.Items[this.listViewFile.SelectedIndices[0]];
            }
            else
            {
                // get the selected files
                for (int nCounter = 0; nCounter < this.listViewFile.Items.Count; nCounter++)
                {
                    if (this.listViewFile.Items[nCounter].Text == strSelectedFileName)
                        selectedItem = this.listViewFile.Items[nCounter];
                }
            }

            if (selectedItem != null)
            {
                // The icon index decides the action; the file case loads FullFileName, built from
                // the stored name rather than from this item, so it relies on SelectedIndexChanged
                // having stored it.
                switch (selectedItem.ImageIndex)
                {
                    case (int)FileIcon.ICONTYPE_JPG_FILE:
                        LoadImage(this.FullFileName);
                        break;
                    // Folder cases open the Tag, which holds the subfolder's full path or, for
                    // "..", the parent's.
                    case (int)FileIcon.ICONTYPE_DIRECTORY:
                    case (int)FileIcon.ICONTYPE_STORAGECARD:
                    case (int)FileIcon.ICONTYPE_UPFOLDER:
                        // folder selected
                        ShowDirectory(selectedItem.Tag.ToString());
                        break;
                }
            }
        }

        /// <summary>
        /// Returns false only when no name is stored; it does not check that the name is a file or
        /// exists.
        /// </summary>
        private bool ValidateFile()
        {
            bool blnSuccess = true;

            if (string.IsNullOrEmpty(strSelectedFileName))
            {
                return false;
            }

            return blnSuccess;
        }

        /// <summary>
        /// True while ShowDirectory runs, so combo box selection changes made during a rebuild are
        /// not taken as user navigation.
        /// </summary>
        private bool bIsChangeDir = false;

        /// <summary>
        /// Returns false only when the path has both Directory and Temporary flags, the same test
        /// that picks the storage-card icon; any other path, ordinary files included, gives true.
        /// </summary>
        public  bool IsDirectoryName( string strFilePath)
        {
            bool blnSuccess = false;
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(strFilePath);

            if ((fileInfo.Attributes & (System.IO.FileAttributes.Directory | System.IO.FileAttributes.Temporary)) == (System.IO.FileAttributes.Directory | System.IO.FileAttributes.Temporary))
            {
                blnSuccess = false;
                // File is sd card root.
            }
            else
            {
                blnSuccess = true;
                // File is directory.
            }

            return blnSuccess;
        }

        #endregion

        #region Event Handling

        private void LoadImage(string strFileName)
        {
            // The earlier picture goes first, so Picture never holds another file than the one named.
            bmImage = null;
            picBoxImage.Image = null;
            try
            {
                // The path opened comes from CurrentDirectory and SelectedFileName, not from
                // strFileName, so those must name the file before the call.
                using (System.IO.FileStream fsImage = new System.IO.FileStream(System.IO.Path.Combine(CurrentDirectory, SelectedFileName), FileMode.Open, FileAccess.Read))
                {
                    // Files over 32000 bytes are skipped without a message, and any exception
                    // below is swallowed. In both cases there is no preview and Picture is null.
                    if (fsImage.Length <= 32000) // Max 32k Capacity             
                    {
                        // A file of exactly 32000 bytes is read whole in one Read call; one byte
                        // more leaves the preview empty.
                        bImageData = new byte[fsImage.Length];
                        fsImage.Read(bImageData, 0, (int)fsImage.Length);

                        // The Bitmap reads from this stream, so it stays open while the image is in use.
                        mStream = new MemoryStream(bImageData);
                        {
                            bmImage = new System.Drawing.Bitmap(this.mStream);
                            picBoxImage.Image = this.bmImage;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Closes without setting DialogResult to OK, so a caller checking for OK treats the dialog
        /// as not chosen.
        /// </summary>
        private void FrmSelPicMenuCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmSelPicMenuOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form; the caller then reads Picture or
            // FullFileName.
            this.DialogResult = DialogResult.OK;
        }

        private void rescoAdvCmbFileFolders_SelectedValueChanged(object sender, EventArgs e)
        {
            if ((!bIsChangeDir) && (cmbBoxFolders.SelectedItem != null))
            {
                ShowDirectory(cmbBoxFolders.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Stores the first selected item's text, file or folder alike; a change that leaves
        /// nothing selected keeps the previous name.
        /// </summary>
        private void listViewFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewFile.SelectedIndices.Count > 0)
            {
                strSelectedFileName = this.listViewFile.Items[this.listViewFile.SelectedIndices[0]].Text;
            }
            
        }
        /// <summary>
        /// The list uses one-click activation, so a single tap on an item opens the folder or
        /// previews the file.
        /// </summary>
        private void listViewFile_ItemActivate(object sender, EventArgs e)
        {

            ProcessSelection();
        }

        /// <summary>
        /// Get File list based on filter e.g. *.jpg,*.jpeg
        /// </summary>
        public static string[] MultipleFileFilter(ref string dir)
        {
            string filter = "*.jpg,*.jpeg";
            
            // The two patterns are searched one after the other and their names appended in that
            // order.
            string[] filters = filter.Split(',');
            List<string> list = new List<string>();

            DirectoryInfo di = new DirectoryInfo(dir);
            // Stays null unless every pattern is searched without an exception; dir is only read,
            // though passed by ref.
            string[] res = null;

            try
            {
                FileInfo[] fi;
                foreach (string ext in filters)
                {
                    fi = di.GetFiles(ext);
                    foreach (FileInfo fiInfo in fi)
                    {
                        list.Add(fiInfo.Name);
                    }
                }
                res = list.ToArray();
            }
            catch (Exception) { }
                  
            return res;
        }

        #endregion

        /// <summary>
        /// Navigates to the picked ancestor folder; ignored while bIsChangeDir is set or when
        /// nothing is selected.
        /// </summary>
        private void cmbBoxFolders_SelectedValueChanged(object sender, EventArgs e)
        {
            if ((!bIsChangeDir) && (cmbBoxFolders.SelectedItem != null))
            {
                ShowDirectory(cmbBoxFolders.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Releases the title button and the icon list and empties the combo box and list view when
        /// the form closes.
        /// </summary>
        private void FormSelectPicture_Closing(object sender, CancelEventArgs e)
        {
            this.rescoImgBtnTitle.Dispose();
            imgListFileType.Images.Clear();
            imgListFileType.Dispose();
            cmbBoxFolders.Items.Clear();
            if (listViewFile.Items.Count > 0)
            {
                for (int i = listViewFile.Items.Count - 1; i >= 0; i--)
                {
                    listViewFile.Items.RemoveAt(i);
                }
            }
            listViewFile.Items.Clear();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.FrmSelPicMenuCancel = new System.Windows.Forms.MenuItem();
            this.FrmSelPicMenuOK = new System.Windows.Forms.MenuItem();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.panelSelPicMainBack = new WelroRio.BorderPanel();
            this.panelImageBoxBack = new WelroRio.BorderPanel();
            this.picBoxImage = new System.Windows.Forms.PictureBox();
            this.panelFileViewBack = new WelroRio.BorderPanel();
            this.listViewFile = new System.Windows.Forms.ListView();
            this.panelFileFolderBack = new WelroRio.BorderPanel();
            this.cmbBoxFolders = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelSelPicMainBack.SuspendLayout();
            this.panelImageBoxBack.SuspendLayout();
            this.panelFileViewBack.SuspendLayout();
            this.panelFileFolderBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.FrmSelPicMenuCancel);
            this.mainMenu1.MenuItems.Add(this.FrmSelPicMenuOK);
            // 
            // FrmSelPicMenuCancel
            // 
            this.FrmSelPicMenuCancel.Text = "Cancel";
            this.FrmSelPicMenuCancel.Click += new System.EventHandler(this.FrmSelPicMenuCancel_Click);
            // 
            // FrmSelPicMenuOK
            // 
            this.FrmSelPicMenuOK.Text = "OK";
            this.FrmSelPicMenuOK.Click += new System.EventHandler(this.FrmSelPicMenuOK_Click);
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            this.rescoImgBtnTitle.TextDefault = "Select Picture";
            // 
            // panelSelPicMainBack
            // 
            this.panelSelPicMainBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelSelPicMainBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelSelPicMainBack.Controls.Add(this.panelImageBoxBack);
            this.panelSelPicMainBack.Controls.Add(this.panelFileViewBack);
            this.panelSelPicMainBack.Controls.Add(this.panelFileFolderBack);
            this.panelSelPicMainBack.Location = new System.Drawing.Point(4, 69);
            this.panelSelPicMainBack.Name = "panelSelPicMainBack";
            this.panelSelPicMainBack.Size = new System.Drawing.Size(472, 623);
            // 
            // panelImageBoxBack
            // 
            this.panelImageBoxBack.BackColor = System.Drawing.Color.White;
            this.panelImageBoxBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelImageBoxBack.Controls.Add(this.picBoxImage);
            this.panelImageBoxBack.Location = new System.Drawing.Point(131, 399);
            this.panelImageBoxBack.Name = "panelImageBoxBack";
            this.panelImageBoxBack.Size = new System.Drawing.Size(211, 211);
            // 
            // picBoxImage
            // 
            this.picBoxImage.Location = new System.Drawing.Point(1, 1);
            this.picBoxImage.Name = "picBoxImage";
            this.picBoxImage.Size = new System.Drawing.Size(209, 209);
            this.picBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // panelFileViewBack
            // 
            this.panelFileViewBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelFileViewBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelFileViewBack.Controls.Add(this.listViewFile);
            this.panelFileViewBack.Location = new System.Drawing.Point(7, 68);
            this.panelFileViewBack.Name = "panelFileViewBack";
            this.panelFileViewBack.Size = new System.Drawing.Size(458, 319);
            // 
            // listViewFile
            // 
            this.listViewFile.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewFile.BackColor = System.Drawing.Color.White;
            this.listViewFile.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.listViewFile.ForeColor = System.Drawing.Color.Black;
            this.listViewFile.FullRowSelect = true;
            this.listViewFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFile.Location = new System.Drawing.Point(1, 1);
            this.listViewFile.Name = "listViewFile";
            this.listViewFile.Size = new System.Drawing.Size(456, 317);
            this.listViewFile.TabIndex = 0;
            this.listViewFile.View = System.Windows.Forms.View.List;
            this.listViewFile.ItemActivate += new System.EventHandler(this.listViewFile_ItemActivate);
            this.listViewFile.SelectedIndexChanged += new System.EventHandler(this.listViewFile_SelectedIndexChanged);
            // 
            // panelFileFolderBack
            // 
            this.panelFileFolderBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelFileFolderBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelFileFolderBack.Controls.Add(this.cmbBoxFolders);
            this.panelFileFolderBack.Location = new System.Drawing.Point(7, 8);
            this.panelFileFolderBack.Name = "panelFileFolderBack";
            this.panelFileFolderBack.Size = new System.Drawing.Size(457, 53);
            // 
            // cmbBoxFolders
            // 
            this.cmbBoxFolders.BackColor = System.Drawing.Color.White;
            this.cmbBoxFolders.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cmbBoxFolders.ForeColor = System.Drawing.Color.Black;
            this.cmbBoxFolders.Location = new System.Drawing.Point(1, 1);
            this.cmbBoxFolders.Name = "cmbBoxFolders";
            this.cmbBoxFolders.Size = new System.Drawing.Size(455, 51);
            this.cmbBoxFolders.TabIndex = 0;
            this.cmbBoxFolders.SelectedValueChanged += new System.EventHandler(this.cmbBoxFolders_SelectedValueChanged);
            // 
            // FormSelectPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.Controls.Add(this.panelSelPicMainBack);
            this.Controls.Add(this.rescoImgBtnTitle);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormSelectPicture";
            this.Text = "JALREREN Mobile Client";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSelectPicture_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelSelPicMainBack.ResumeLayout(false);
            this.panelImageBoxBack.ResumeLayout(false);
            this.panelFileViewBack.ResumeLayout(false);
            this.panelFileFolderBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }






}
