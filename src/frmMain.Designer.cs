namespace ArmA2ProjectOrganizer
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_createSubfolders = new System.Windows.Forms.Button();
            this.txt_rootFolder = new System.Windows.Forms.TextBox();
            this.txt_mapName = new System.Windows.Forms.TextBox();
            this.lbl_rootFolder = new System.Windows.Forms.Label();
            this.lbl_mapName = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btn_exportLog = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.listView_Log = new System.Windows.Forms.ListView();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView_Log);
            this.groupBox1.Controls.Add(this.btn_exportLog);
            this.groupBox1.Controls.Add(this.btn_createSubfolders);
            this.groupBox1.Controls.Add(this.txt_rootFolder);
            this.groupBox1.Controls.Add(this.txt_mapName);
            this.groupBox1.Controls.Add(this.lbl_rootFolder);
            this.groupBox1.Controls.Add(this.lbl_mapName);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(434, 182);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Folder Location";
            // 
            // btn_createSubfolders
            // 
            this.btn_createSubfolders.Enabled = false;
            this.btn_createSubfolders.Location = new System.Drawing.Point(11, 96);
            this.btn_createSubfolders.Name = "btn_createSubfolders";
            this.btn_createSubfolders.Size = new System.Drawing.Size(101, 23);
            this.btn_createSubfolders.TabIndex = 4;
            this.btn_createSubfolders.Text = "Create Subfolders";
            this.btn_createSubfolders.UseVisualStyleBackColor = true;
            this.btn_createSubfolders.Click += new System.EventHandler(this.btn_createSubfolders_Click);
            // 
            // txt_rootFolder
            // 
            this.txt_rootFolder.Location = new System.Drawing.Point(134, 51);
            this.txt_rootFolder.Name = "txt_rootFolder";
            this.txt_rootFolder.Size = new System.Drawing.Size(294, 20);
            this.txt_rootFolder.TabIndex = 3;
            // 
            // txt_mapName
            // 
            this.txt_mapName.Location = new System.Drawing.Point(134, 23);
            this.txt_mapName.Name = "txt_mapName";
            this.txt_mapName.Size = new System.Drawing.Size(294, 20);
            this.txt_mapName.TabIndex = 2;
            // 
            // lbl_rootFolder
            // 
            this.lbl_rootFolder.AutoSize = true;
            this.lbl_rootFolder.Location = new System.Drawing.Point(8, 54);
            this.lbl_rootFolder.Name = "lbl_rootFolder";
            this.lbl_rootFolder.Size = new System.Drawing.Size(104, 13);
            this.lbl_rootFolder.TabIndex = 1;
            this.lbl_rootFolder.Text = "Terrain Root Folder: ";
            // 
            // lbl_mapName
            // 
            this.lbl_mapName.AutoSize = true;
            this.lbl_mapName.Location = new System.Drawing.Point(35, 26);
            this.lbl_mapName.Name = "lbl_mapName";
            this.lbl_mapName.Size = new System.Drawing.Size(77, 13);
            this.lbl_mapName.TabIndex = 0;
            this.lbl_mapName.Text = "Terrain Name: ";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(452, 63);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Browse
            // 
            this.btn_Browse.Enabled = false;
            this.btn_Browse.Location = new System.Drawing.Point(452, 92);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(75, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Exit.Location = new System.Drawing.Point(452, 121);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(75, 23);
            this.btn_Exit.TabIndex = 3;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Tag = "Browse to Terrain Project Folder";
            // 
            // btn_exportLog
            // 
            this.btn_exportLog.Location = new System.Drawing.Point(11, 125);
            this.btn_exportLog.Name = "btn_exportLog";
            this.btn_exportLog.Size = new System.Drawing.Size(101, 23);
            this.btn_exportLog.TabIndex = 6;
            this.btn_exportLog.Text = "Export Log";
            this.btn_exportLog.UseVisualStyleBackColor = true;
            this.btn_exportLog.Click += new System.EventHandler(this.btn_exportLog_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Text File|*.txt";
            this.saveFileDialog.Tag = "Export the Contents of the Log";
            this.saveFileDialog.Title = "Save Text File";
            // 
            // listView_Log
            // 
            this.listView_Log.Location = new System.Drawing.Point(134, 75);
            this.listView_Log.Name = "listView_Log";
            this.listView_Log.Size = new System.Drawing.Size(294, 97);
            this.listView_Log.TabIndex = 7;
            this.listView_Log.UseCompatibleStateImageBehavior = false;
            this.listView_Log.View = System.Windows.Forms.View.List;
            // 
            // frmMain
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Exit;
            this.ClientSize = new System.Drawing.Size(539, 206);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(545, 234);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(545, 234);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nomad Project Organizer";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_rootFolder;
        private System.Windows.Forms.TextBox txt_mapName;
        private System.Windows.Forms.Label lbl_rootFolder;
        private System.Windows.Forms.Label lbl_mapName;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button btn_createSubfolders;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btn_exportLog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ListView listView_Log;
    }
}
