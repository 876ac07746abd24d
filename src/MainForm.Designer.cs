namespace WirelessTransferWin
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.listBoxAlbum = new System.Windows.Forms.ListBox();
            this.queuedBackgroundWorker1 = new Manina.Windows.Forms.QueuedBackgroundWorker();
            this.labelAlbumName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxDestFolder = new System.Windows.Forms.ComboBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.comboBoxAddress = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.imageListView1 = new Manina.Windows.Forms.ImageListView();
            this.buttonFolder = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.buttonDownloadSelected = new System.Windows.Forms.Button();
            this.pictureFooter = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.label1.ForeColor = System.Drawing.Color.MintCream;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // listBoxAlbum
            // 
            resources.ApplyResources(this.listBoxAlbum, "listBoxAlbum");
            this.listBoxAlbum.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.listBoxAlbum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxAlbum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBoxAlbum.FormattingEnabled = true;
            this.listBoxAlbum.Name = "listBoxAlbum";
            this.listBoxAlbum.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxAlbum_DrawItem);
            this.listBoxAlbum.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBoxAlbum_MeasureItem);
            this.listBoxAlbum.SelectedIndexChanged += new System.EventHandler(this.listBoxAlbum_SelectedIndexChanged);
            // 
            // queuedBackgroundWorker1
            // 
            this.queuedBackgroundWorker1.IsBackground = true;
            // 
            // labelAlbumName
            // 
            resources.ApplyResources(this.labelAlbumName, "labelAlbumName");
            this.labelAlbumName.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.labelAlbumName.Name = "labelAlbumName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxDestFolder
            // 
            resources.ApplyResources(this.comboBoxDestFolder, "comboBoxDestFolder");
            this.comboBoxDestFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDestFolder.FormattingEnabled = true;
            this.comboBoxDestFolder.Name = "comboBoxDestFolder";
            this.comboBoxDestFolder.SelectedIndexChanged += new System.EventHandler(this.comboBoxDestFolder_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // comboBoxAddress
            // 
            resources.ApplyResources(this.comboBoxAddress, "comboBoxAddress");
            this.comboBoxAddress.FormattingEnabled = true;
            this.comboBoxAddress.Name = "comboBoxAddress";
            this.comboBoxAddress.SelectedIndexChanged += new System.EventHandler(this.comboBoxAddress_SelectedIndexChanged);
            this.comboBoxAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxAddress_KeyDown);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelAlbumName);
            this.panel1.Name = "panel1";
            // 
            // panelStatus
            // 
            resources.ApplyResources(this.panelStatus, "panelStatus");
            this.panelStatus.Controls.Add(this.labelStatus);
            this.panelStatus.Name = "panelStatus";
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = global::WirelessTransferWin.Properties.Resources.btn;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button3.Name = "button3";
            this.button3.TabStop = false;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // imageListView1
            // 
            resources.ApplyResources(this.imageListView1, "imageListView1");
            this.imageListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imageListView1.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.imageListView1.GroupHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.imageListView1.Name = "imageListView1";
            this.imageListView1.PersistentCacheFile = "";
            this.imageListView1.PersistentCacheSize = ((long)(100));
            this.imageListView1.ThumbnailSize = new System.Drawing.Size(120, 120);
            this.imageListView1.SelectionChanged += new System.EventHandler(this.imageListView1_SelectionChanged);
            // 
            // buttonFolder
            // 
            resources.ApplyResources(this.buttonFolder, "buttonFolder");
            this.buttonFolder.BackgroundImage = global::WirelessTransferWin.Properties.Resources.normal_folder;
            this.buttonFolder.FlatAppearance.BorderSize = 0;
            this.buttonFolder.Name = "buttonFolder";
            this.buttonFolder.UseVisualStyleBackColor = true;
            this.buttonFolder.Click += new System.EventHandler(this.buttonFolder_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.button2.BackgroundImage = global::WirelessTransferWin.Properties.Resources.add2;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Image = global::WirelessTransferWin.Properties.Resources.upload;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Image = global::WirelessTransferWin.Properties.Resources.xdown;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // buttonDownloadSelected
            // 
            resources.ApplyResources(this.buttonDownloadSelected, "buttonDownloadSelected");
            this.buttonDownloadSelected.Image = global::WirelessTransferWin.Properties.Resources.alldown;
            this.buttonDownloadSelected.Name = "buttonDownloadSelected";
            this.buttonDownloadSelected.UseVisualStyleBackColor = true;
            this.buttonDownloadSelected.Click += new System.EventHandler(this.buttonDownloadSelected_Click);
            // 
            // pictureFooter
            // 
            resources.ApplyResources(this.pictureFooter, "pictureFooter");
            this.pictureFooter.BackgroundImage = global::WirelessTransferWin.Properties.Resources.footer;
            this.pictureFooter.Name = "pictureFooter";
            this.pictureFooter.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::WirelessTransferWin.Properties.Resources.l_shuax2;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = global::WirelessTransferWin.Properties.Resources.head_right;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WirelessTransferWin.Properties.Resources.head_win1;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.imageListView1);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBoxAddress);
            this.Controls.Add(this.buttonFolder);
            this.Controls.Add(this.comboBoxDestFolder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.buttonDownloadSelected);
            this.Controls.Add(this.pictureFooter);
            this.Controls.Add(this.listBoxAlbum);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox listBoxAlbum;
        private Manina.Windows.Forms.QueuedBackgroundWorker queuedBackgroundWorker1;
        private Manina.Windows.Forms.ImageListView imageListView1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelAlbumName;
        private System.Windows.Forms.PictureBox pictureFooter;
        private System.Windows.Forms.Button buttonDownloadSelected;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxDestFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonFolder;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox comboBoxAddress;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button button3;
    }
}
