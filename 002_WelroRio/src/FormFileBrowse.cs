/*
 * Shows a picker dialog for choosing either a folder or a file whose name matches a
 * comma-separated filter. The constructor loads the icon list, sets localized menu and title text,
 * and calls ShowDirectory. ShowDirectory fills the list view and then rebuilds the folder combo
 * box. bIsChangeDir is set during that rebuild so the combo's change event does not call
 * ShowDirectory again. A tap on a list item opens a folder or shows the chosen file's full path.
 * OK sets DialogResult.OK, but in file mode only when a name is selected and that file exists.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;


using System.Drawing.Imaging;

namespace WelroRio
{
    public class FormFileBrowse : Form
    {
        /// <summary>
        /// Picks the dialog mode. FORM_OPEN_FILE lists matching files under the folders, and
        /// FORM_OPEN_FOLDER lists folders only.
        /// </summary>
        public enum FormType : int
        {
            FORM_OPEN_FOLDER = 0,
            FORM_OPEN_FILE = 1

        }


        /// <summary>
        /// Each value is also an index into imgListFileType and is stored in
        /// ListViewItem.ImageIndex. ProcessSelection later reads that index back to tell files from
        /// folders.
        /// </summary>
        private enum FileIcon : int
        {
            ICONTYPE_JPG_FILE = 0,
            ICONTYPE_WAV_FILE = 1,
            ICONTYPE_DIRECTORY = 2,
            ICONTYPE_STORAGECARD = 3,
            ICONTYPE_UPFOLDER = 4,
        }

        private string strTitle = string.Empty;
        private string strSelectedFileName = string.Empty;
        /// <summary>
        /// Starts at the root and is replaced by the constructor's strCurFolder before the first
        /// listing.
        /// </summary>
        private string strCurDirectory = "\\";
        /// <summary>
        /// Split on commas by MultipleFileFilter, and each piece is passed to
        /// DirectoryInfo.GetFiles as its own pattern.
        /// </summary>
        private string strFilter = "*.jpg,*.jpeg,*.JPG,*.JPEG";
        /// <summary>
        /// True while ShowDirectory rebuilds the list and combo box.
        /// cmbBoxFolders_SelectedValueChanged ignores events while it is set.
        /// </summary>
        private bool bIsChangeDir = false;
        private ImageList imgListFileType;
        private FormType enumFormType;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitleBack;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel panelSelPicMainBack;
        private System.Windows.Forms.TextBox textboxFileFullPath;
        private BorderPanel panelFileViewBack;
        private System.Windows.Forms.ListView listViewFile;
        private BorderPanel panelFileFolderBack;
        private System.Windows.Forms.ComboBox cmbBoxFolders;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;

        #region Public Propertises

        // Gets or sets the dialog title
        public string Title
        {
            get { return this.strTitle; }
            set
            {
                // The title button's text is updated too, so a change after construction replaces
                // the localized title set by the constructor.
                this.strTitle = value;

                this.rescoImgBtnTitle.TextDefault = this.strTitle; 
            }
        }

        // Gets or sets the selected filter string
        public string FileFilter
        {
            get { return strFilter; }
            set { strFilter = value; }
        }


        // Gets the full name selected in dialog box
        public string FullFileName
        {
            get 
            { 
                // Joins the folder being shown with the last chosen name. For example, "\Photos"
                // and "a.jpg" give "\Photos\a.jpg".
                return Path.Combine(this.strCurDirectory, this.strSelectedFileName); 
            }
            set
            {
                // FileInfo splits the path, so a setter value of "\Photos\a.jpg" stores "a.jpg" as
                // the name and "\Photos" as the directory.
                FileInfo curfile = new FileInfo(value);
                strSelectedFileName = curfile.Name;
                strCurDirectory = curfile.DirectoryName;
            }
        }

        public string SelectedFileName
        {
            get { return strSelectedFileName; }
            set { strSelectedFileName = value; }
        }


        public string CurrentDirectory 
        { 
            get { return this.strCurDirectory; }
            set { this.strCurDirectory = value; }
        }

        #endregion

        #region Constructor
        public FormFileBrowse(FormType eFormType, string strCurFolder)
        {
            InitializeComponent();

            // The title button is drawn over this bitmap.
            this.rescoImgBtnTitle.ImageVgaDefault = global::WelroRio.Properties.Resources.sub_bar_bg_1;

            this.imgListFileType = new ImageList();
            // The size is set before any image is added, and every image in the list is drawn at
            // 39x32.
            this.imgListFileType.ImageSize = new Size(39, 32);
            this.imgListFileType.Images.Clear();

            // The add order must match the FileIcon values (jpg, wav, folder, storage card, up
            // folder). Otherwise items show the wrong icon and ProcessSelection misreads their
            // type.
            this.imgListFileType.Images.Add(new Bitmap(global::WelroRio.Properties.Resources.icon_jpg_file));
            this.imgListFileType.Images.Add(new Bitmap(global::WelroRio.Properties.Resources.icon_wav_file));
            this.imgListFileType.Images.Add(new Bitmap(global::WelroRio.Properties.Resources.icon_folder));
            this.imgListFileType.Images.Add(new Bitmap(global::WelroRio.Properties.Resources.icon_storage_folder));
            this.imgListFileType.Images.Add(new Bitmap(global::WelroRio.Properties.Resources.icon_upfolder));


            this.listViewFile.SmallImageList = this.imgListFileType;

            this.menuItem1.Text = FormMain.multiLang.GetStringByID("common_cancel");
            this.menuItem2.Text = FormMain.multiLang.GetStringByID("coomon_ok");

            if (eFormType == FormFileBrowse.FormType.FORM_OPEN_FILE)
            {
                this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmfilebrowse_title"); 
            }
            else
            {
                this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmfolderbrowse_title"); 
            }
            // The mode is stored before ShowDirectory runs, because ShowDirectory reads
            // enumFormType to decide whether to list files.
            this.enumFormType = eFormType;
            this.strCurDirectory = strCurFolder;
            ShowDirectory(this.strCurDirectory);
        }
        #endregion


        #region Event Handler

        private void listViewFile_ItemActivate(object sender, EventArgs e)
        {           
            // Because the list uses one-click activation, a single tap both records the name and
            // lands here. A folder tap reloads the view.
            ProcessSelection();

            if (this.enumFormType == FormType.FORM_OPEN_FOLDER)
            {
                // In folder mode, the text box shows the folder that is now open, not the tapped
                // item's name.
                this.textboxFileFullPath.Text = this.CurrentDirectory;
            }

           
        }

        private void listViewFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewFile.SelectedIndices.Count > 0)
            {
                // Only the item's text (its bare name) is kept, and it is later joined to
                // strCurDirectory by FullFileName.
                strSelectedFileName = listViewFile.Items[listViewFile.SelectedIndices[0]].Text;
            }
        }

        private void cmbBoxFolders_SelectedValueChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex inside UpdateDirComboBox raises this event. The flag check
            // stops that from starting a second ShowDirectory.
            if ( (!bIsChangeDir) && (cmbBoxFolders.SelectedItem != null))
            {
                ShowDirectory(cmbBoxFolders.SelectedItem.ToString());
            }
        }


        private void FormFileBrowseCancelMenu_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormFileBrowseOKMenu_Click(object sender, EventArgs e)
        {
            // Folder mode accepts the current directory without checks. File mode returns and
            // leaves the dialog open when no name is selected or the combined path does not exist.
            if (this.enumFormType == FormType.FORM_OPEN_FILE && (!ValidateFile() || !File.Exists(this.FullFileName)))
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Private Methods
        private void ShowDirectory(string strCurDir)
        {
            // Raised first, so combo events raised during the rebuild are ignored until the flag
            // is cleared at the end.
            bIsChangeDir = true;
            listViewFile.SuspendLayout();
            listViewFile.Items.Clear();

            strCurDirectory = strCurDir;

            if (!Directory.Exists(strCurDirectory))
            { 
                // A missing folder is created rather than reported, so the listing below runs on
                // an existing directory.
                Directory.CreateDirectory(strCurDirectory);
            }

            // An up-folder entry appears only below the root. Its Tag holds the parent's full
            // path, which ProcessSelection navigates to.
            if (strCurDirectory != Directory.GetDirectoryRoot(strCurDirectory))
            {
                ListViewItem upfolder = new ListViewItem("..");
                upfolder.Tag = new DirectoryInfo(strCurDirectory).Parent.FullName;
                upfolder.ImageIndex = (int)FileIcon.ICONTYPE_UPFOLDER;
                listViewFile.Items.Add(upfolder);
            }

            string[] dirs = Directory.GetDirectories(strCurDirectory);
            // Sorts by the last path part, ignoring case, with the invariant culture, so "Beta"
            // comes before "alpha2" only if it sorts so case-insensitively.
            Array.Sort(dirs, ( item1,  item2) =>
            {
                return string.Compare(Path.GetFileName(item1.ToString()), Path.GetFileName(item2.ToString()), true, System.Globalization.CultureInfo.InvariantCulture);
            });

            foreach (string dir in dirs)
            {
                ListViewItem lvi = new ListViewItem(Path.GetFileName(dir));
                lvi.Tag = dir;

                FileInfo fi = new FileInfo(dir);
                // A folder with both the Directory and Temporary attributes set gets the
                // storage-card icon. Any other folder gets the plain folder icon.
                if ( (int)(fi.Attributes & (System.IO.FileAttributes.Directory | System.IO.FileAttributes.Temporary)) == (int)(System.IO.FileAttributes.Directory | System.IO.FileAttributes.Temporary))
                {
                    lvi.ImageIndex = (int)FileIcon.ICONTYPE_STORAGECARD;
                }
                else
                {
                    lvi.ImageIndex = (int)FileIcon.ICONTYPE_DIRECTORY;
                }
                listViewFile.Items.Add(lvi);
            }
      
            string[] fileListTemp;

            if (enumFormType == FormType.FORM_OPEN_FILE)
            {
                // Returns bare file names, not full paths, so the Tag set below is just the name.
                fileListTemp = MultipleFileFilter(this.strFilter, ref this.strCurDirectory);

                Array.Sort(fileListTemp, (item1, item2) =>
                {
                    return string.Compare(Path.GetFileName(item1.ToString()), Path.GetFileName(item2.ToString()), true, System.Globalization.CultureInfo.InvariantCulture);
                });

                foreach (string file in fileListTemp)
                {
                    ListViewItem lvi = new ListViewItem(Path.GetFileName(file));
                    // The match is a case-sensitive substring check. A name with neither ".JPG"
                    // nor ".wav" keeps the list view's default ImageIndex and falls into
                    // ProcessSelection's default case.
                    if (file.Contains(".JPG"))
                    { 
                        lvi.ImageIndex = (int)FileIcon.ICONTYPE_JPG_FILE;
                    }
                    else if(file.Contains(".wav"))
                    {
                        lvi.ImageIndex = (int)FileIcon.ICONTYPE_WAV_FILE;
                    }
                    lvi.Tag = file;
                    listViewFile.Items.Add(lvi);
                }
            }
         

            UpdateDirComboBox();  

            listViewFile.ResumeLayout();

            bIsChangeDir = false;
        }

        /// <summary>
        /// Builds one entry per level of the current path. For example, "\Storage Card\DCIM\100"
        /// has root "\" and parts ["Storage Card","DCIM","100"]. The loop adds "\Storage Card",
        /// then "\Storage Card\DCIM\100" and "\Storage Card\DCIM". Each entry is a prefix of the
        /// next, so the sort orders them from root to deepest, and the last one is selected.
        /// </summary>
        private void UpdateDirComboBox()
        {
            cmbBoxFolders.BeginUpdate();
            cmbBoxFolders.Items.Clear();

            string root = Path.GetPathRoot(strCurDirectory);

            List<string> list = new List<string>();
            list.Add(root);

            if (strCurDirectory != root)
            {
                // Substring(1) drops the leading separator before splitting, so the first part is
                // the top folder name.
                string[] items = CurrentDirectory.Substring(1).Split(Path.DirectorySeparatorChar);
                list.Add(root + items[0]);

                if (items.Length > 1)
                {
                    for (int i = (items.Length - 1); i > 0;--i )
                    {
                        list.Add(root + String.Join(Path.DirectorySeparatorChar.ToString(), items, 0, i + 1));
                    }
                }
            }

            list.Sort();
            foreach (string entry in list)
            {
                cmbBoxFolders.Items.Add(entry);
            }

            // Selects the deepest entry, which is the folder being shown. This raises
            // SelectedValueChanged, which bIsChangeDir suppresses.
            cmbBoxFolders.SelectedIndex = cmbBoxFolders.Items.Count - 1;

            cmbBoxFolders.EndUpdate();
        }

        private void ProcessSelection()
        {
            //Cheack selected item
            ListViewItem item = null;

            // The list's own selection is used only while the list has focus. Otherwise the item
            // whose text equals strSelectedFileName is searched for, and the last match wins.
            if ( (listViewFile.SelectedIndices.Count > 0) && (listViewFile.Focused) )
            {
                item = listViewFile.Items[listViewFile.SelectedIndices[0]];
            }
            else
            {
                for (int i = 0; i < listViewFile.Items.Count; ++i)
                {
                    if (listViewFile.Items[i].Text == strSelectedFileName)
                    {
                        item = listViewFile.Items[i];
                    }
                }
            }

            if (item != null)
            {
                switch (item.ImageIndex)
                {
                    case (int)FileIcon.ICONTYPE_JPG_FILE:
                    case (int)FileIcon.ICONTYPE_WAV_FILE:
                        this.textboxFileFullPath.Text = this.FullFileName;
                        break;
                    case (int)FileIcon.ICONTYPE_DIRECTORY:
                    case (int)FileIcon.ICONTYPE_STORAGECARD:
                    case (int)FileIcon.ICONTYPE_UPFOLDER:
                        // Folder items carry a full path in Tag, so navigation does not depend on
                        // strCurDirectory.
                        this.ShowDirectory(item.Tag.ToString());
                        break;
                    default:
                        textboxFileFullPath.Text = FullFileName;
                        break;
                } 
            }
        }

        /// <summary>
        /// Only checks that a name was chosen. Whether the file exists is checked separately by the
        /// OK handler.
        /// </summary>
        private bool ValidateFile()
        {
            if (String.IsNullOrEmpty(strSelectedFileName))
            { 
                return false;
            }
            return true;
        }

        public bool IsDirectoryName(string strFilePath)
        {
            bool isDirectory = false;

            FileInfo fi = new FileInfo(strFilePath);

            if ((int)(fi.Attributes & (System.IO.FileAttributes.Directory | System.IO.FileAttributes.Temporary)) == (int)(System.IO.FileAttributes.Directory | System.IO.FileAttributes.Temporary))
            {
                isDirectory = false;
            }
            else
            {                
                isDirectory = true;
            }
            return isDirectory;
        }
 

        // Support for multiple filters 
        public static string[] MultipleFileFilter(string strFilter, ref string dir)
        {
            string temp = strFilter;
            string[] filters = temp.Split(',');

            List<string> lstFileNames = new List<string>();

            DirectoryInfo di = new DirectoryInfo(dir);
            string[] files = null;

            try
            {
                foreach (string filter in filters)
                {
                    FileInfo[] fi = di.GetFiles(filter);
                    foreach (FileInfo f in fi)
                    {
                        if (!lstFileNames.Contains(f.Name))
                            lstFileNames.Add(f.Name);
                    }
                }
                files = lstFileNames.ToArray();
            }
            catch (Exception)
            { 
                
            }
            return files;
        }


        #endregion

        /// <summary>
        /// Frees the title button and empties the image and item lists when the dialog closes.
        /// Cancel and a DialogResult close both pass through here.
        /// </summary>
        private void FormFileBrowse_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.rescoImgBtnTitle.Dispose();            
            this.imgListFileType.Images.Clear();
            this.listViewFile.Items.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. ItemActivation.OneClick makes a single tap raise
        /// ItemActivate, and the list shows small icons from imgListFileType.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.panelTitleBack = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.panelSelPicMainBack = new BorderPanel();
            this.textboxFileFullPath = new System.Windows.Forms.TextBox();
            this.panelFileViewBack = new BorderPanel();
            this.listViewFile = new System.Windows.Forms.ListView();
            this.panelFileFolderBack = new BorderPanel();
            this.cmbBoxFolders = new System.Windows.Forms.ComboBox();
            this.panelTitleBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelSelPicMainBack.SuspendLayout();
            this.panelFileViewBack.SuspendLayout();
            this.panelFileFolderBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Cancel";
            this.menuItem1.Click += new System.EventHandler(this.FormFileBrowseCancelMenu_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "OK";
            this.menuItem2.Click += new System.EventHandler(this.FormFileBrowseOKMenu_Click);
            // 
            // panelTitleBack
            // 
            this.panelTitleBack.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelTitleBack.Controls.Add(this.rescoImgBtnTitle);
            this.panelTitleBack.Location = new System.Drawing.Point(4, 4);
            this.panelTitleBack.Name = "panelTitleBack";
            this.panelTitleBack.Size = new System.Drawing.Size(472, 61);
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Image;
            this.rescoImgBtnTitle.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.ForeColorPressed = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(0, 0);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 1;
            this.rescoImgBtnTitle.TextDefault = "Folder Selection";
            // 
            // panelSelPicMainBack
            // 
            this.panelSelPicMainBack.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelSelPicMainBack.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.panelSelPicMainBack.Controls.Add(this.textboxFileFullPath);
            this.panelSelPicMainBack.Controls.Add(this.panelFileViewBack);
            this.panelSelPicMainBack.Controls.Add(this.panelFileFolderBack);
            this.panelSelPicMainBack.Location = new System.Drawing.Point(4, 69);
            this.panelSelPicMainBack.Name = "panelSelPicMainBack";
            this.panelSelPicMainBack.Size = new System.Drawing.Size(472, 623);
            // 
            // textboxFileFullPath
            // 
            this.textboxFileFullPath.BackColor = System.Drawing.Color.White;
            this.textboxFileFullPath.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textboxFileFullPath.ForeColor = System.Drawing.Color.Black;
            this.textboxFileFullPath.Location = new System.Drawing.Point(6, 563);
            this.textboxFileFullPath.Name = "textboxFileFullPath";
            this.textboxFileFullPath.Size = new System.Drawing.Size(457, 51);
            this.textboxFileFullPath.TabIndex = 3;
            // 
            // panelFileViewBack
            // 
            this.panelFileViewBack.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelFileViewBack.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.panelFileViewBack.Controls.Add(this.listViewFile);
            this.panelFileViewBack.Location = new System.Drawing.Point(7, 68);
            this.panelFileViewBack.Name = "panelFileViewBack";
            this.panelFileViewBack.Size = new System.Drawing.Size(458, 484);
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
            this.listViewFile.Size = new System.Drawing.Size(456, 482);
            this.listViewFile.TabIndex = 0;
            this.listViewFile.View = System.Windows.Forms.View.SmallIcon;
            this.listViewFile.ItemActivate += new System.EventHandler(this.listViewFile_ItemActivate);
            this.listViewFile.SelectedIndexChanged += new System.EventHandler(this.listViewFile_SelectedIndexChanged);
            // 
            // panelFileFolderBack
            // 
            this.panelFileFolderBack.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelFileFolderBack.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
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
            // FormFileBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelSelPicMainBack);
            this.Controls.Add(this.panelTitleBack);
            this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormFileBrowse";
            this.Text = "JALREREN Mobile Client";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormFileBrowse_Closing);
            this.panelTitleBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelSelPicMainBack.ResumeLayout(false);
            this.panelFileViewBack.ResumeLayout(false);
            this.panelFileFolderBack.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
