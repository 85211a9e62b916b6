using System.ComponentModel;

namespace TELLAVEL.VelvoVex.DorveVo
{
    partial class frmHPQCLinkTests
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ccpLinkTests = new TA.CustomControls.AACompletePanel();
            this.pnlAvailableTests = new TA.CustomControls.AAPanel();
            this.lstAvailableTests = new TA.CustomControls.AAListView();
            this.colAvailableTest = new System.Windows.Forms.ColumnHeader();
            this.pnlTestTree = new TA.CustomControls.AAPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.test_tree = new TA.CustomControls.AATreeView();
            this.tvIcon = new System.Windows.Forms.ImageList(this.components);
            this.lblAvailableTests = new TA.CustomControls.AALabel();
            this.lblDestinationFolder = new TA.CustomControls.AALabel();
            this.ccbAdd = new TA.CustomControls.AACommandButton();
            this.ccbRemove = new TA.CustomControls.AACommandButton();
            this.lblSelectedTests = new TA.CustomControls.AALabel();
            this.lstSelectedTests = new TA.CustomControls.AAListView();
            this.colTestName = new System.Windows.Forms.ColumnHeader();
            this.colTestPath = new System.Windows.Forms.ColumnHeader();
            this.ccbRefresh = new TA.CustomControls.AACommandButton();
            this.tmrFillTestList = new System.Windows.Forms.Timer(this.components);
            this.cmsAddItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createNewFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ccpLinkTests.SuspendLayout();
            this.pnlAvailableTests.SuspendLayout();
            this.pnlTestTree.SuspendLayout();
            this.cmsAddItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // ccpLinkTests
            // 
            this.ccpLinkTests.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ccpLinkTests.CancelTabIndex = 0;
            this.ccpLinkTests.Controls.Add(this.ccbRefresh);
            this.ccpLinkTests.Controls.Add(this.lstSelectedTests);
            this.ccpLinkTests.Controls.Add(this.lblSelectedTests);
            this.ccpLinkTests.Controls.Add(this.ccbRemove);
            this.ccpLinkTests.Controls.Add(this.ccbAdd);
            this.ccpLinkTests.Controls.Add(this.lblDestinationFolder);
            this.ccpLinkTests.Controls.Add(this.lblAvailableTests);
            this.ccpLinkTests.Controls.Add(this.pnlTestTree);
            this.ccpLinkTests.Controls.Add(this.pnlAvailableTests);
            this.ccpLinkTests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccpLinkTests.ExampleVisible = true;
            this.ccpLinkTests.HeaderText = "Link Test(s) to Test Set";
            this.ccpLinkTests.HelpIndexExample = 0;
            this.ccpLinkTests.HelpIndexHowToUse = 0;
            this.ccpLinkTests.HelpIndexRounded = 5230;
            this.ccpLinkTests.HowToUseVisible = true;
            this.ccpLinkTests.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.ccpLinkTests.IsRoundedPanel = true;
            this.ccpLinkTests.Location = new System.Drawing.Point(0, 0);
            this.ccpLinkTests.MousePointer = TA.CustomControls.AACompletePanel.MouseSymbol.None;
            this.ccpLinkTests.Name = "ccpLinkTests";
            this.ccpLinkTests.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.ccpLinkTests.RoundedHelp = true;
            this.ccpLinkTests.SaveTabIndex = 0;
            this.ccpLinkTests.Size = new System.Drawing.Size(635, 557);
            this.ccpLinkTests.TabIndex = 1;
            this.ccpLinkTests.VersionText = null;
            this.ccpLinkTests.VersionTextVisible = false;
            this.ccpLinkTests.OnSaveClick += new System.EventHandler(this.ccpLinkTests_OnSaveClick);
            this.ccpLinkTests.OnCancelClick += new System.EventHandler(this.ccpLinkTests_OnCancelClick);
            // 
            // pnlAvailableTests
            // 
            this.pnlAvailableTests.BackColor = System.Drawing.Color.White;
            this.pnlAvailableTests.Controls.Add(this.lstAvailableTests);
            this.pnlAvailableTests.InnerPanelColor = System.Drawing.Color.White;
            this.pnlAvailableTests.IsRoundedPanel = false;
            this.pnlAvailableTests.Location = new System.Drawing.Point(21, 82);
            this.pnlAvailableTests.Name = "pnlAvailableTests";
            this.pnlAvailableTests.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.pnlAvailableTests.Size = new System.Drawing.Size(243, 220);
            this.pnlAvailableTests.TabIndex = 221;
            this.pnlAvailableTests.XPosition = 1;
            this.pnlAvailableTests.YPosition = 1;
            // 
            // lstAvailableTests
            // 
            this.lstAvailableTests.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAvailableTest});
            this.lstAvailableTests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAvailableTests.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lstAvailableTests.FullRowSelect = true;
            this.lstAvailableTests.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstAvailableTests.HideSelection = false;
            this.lstAvailableTests.Location = new System.Drawing.Point(0, 0);
            this.lstAvailableTests.MultiSelect = false;
            this.lstAvailableTests.Name = "lstAvailableTests";
            this.lstAvailableTests.Size = new System.Drawing.Size(243, 220);
            this.lstAvailableTests.TabIndex = 0;
            this.lstAvailableTests.UseCompatibleStateImageBehavior = false;
            this.lstAvailableTests.View = System.Windows.Forms.View.Details;
            // 
            // colAvailableTest
            // 
            this.colAvailableTest.Text = "";
            this.colAvailableTest.Width = 238;
            // 
            // pnlTestTree
            // 
            this.pnlTestTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlTestTree.Controls.Add(this.test_tree);
            this.pnlTestTree.Controls.Add(this.lblStatus);
            this.pnlTestTree.InnerPanelColor = System.Drawing.Color.White;
            this.pnlTestTree.IsRoundedPanel = false;
            this.pnlTestTree.Location = new System.Drawing.Point(360, 82);
            this.pnlTestTree.Name = "pnlTestTree";
            this.pnlTestTree.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.pnlTestTree.Size = new System.Drawing.Size(253, 220);
            this.pnlTestTree.TabIndex = 222;
            this.pnlTestTree.XPosition = 1;
            this.pnlTestTree.YPosition = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(92, 106);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(69, 13);
            this.lblStatus.TabIndex = 10;
            this.lblStatus.Text = "Please wait...";
            this.lblStatus.Visible = false;
            // 
            // test_tree
            // 
            this.test_tree.BackColor = System.Drawing.Color.White;
            this.test_tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.test_tree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.test_tree.HideSelection = false;
            this.test_tree.ImageIndex = 0;
            this.test_tree.ImageList = this.tvIcon;
            this.test_tree.Location = new System.Drawing.Point(0, 0);
            this.test_tree.Name = "test_tree";
            this.test_tree.SelectedImageIndex = 0;
            this.test_tree.Size = new System.Drawing.Size(253, 220);
            this.test_tree.TabIndex = 8;
            this.test_tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.test_tree_NodeMouseClick);
            this.test_tree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.test_tree_NodeMouseDoubleClick);
            // 
            // tvIcon
            // 
            this.tvIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.tvIcon.ImageSize = new System.Drawing.Size(16, 16);
            this.tvIcon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblAvailableTests
            // 
            this.lblAvailableTests.AutoSize = true;
            this.lblAvailableTests.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblAvailableTests.DoNotChangeFont = false;
            this.lblAvailableTests.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailableTests.ForeColor = System.Drawing.Color.Black;
            this.lblAvailableTests.Location = new System.Drawing.Point(19, 56);
            this.lblAvailableTests.Name = "lblAvailableTests";
            this.lblAvailableTests.Size = new System.Drawing.Size(89, 14);
            this.lblAvailableTests.TabIndex = 223;
            this.lblAvailableTests.Text = "Available Tests ";
            // 
            // lblDestinationFolder
            // 
            this.lblDestinationFolder.AutoSize = true;
            this.lblDestinationFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblDestinationFolder.DoNotChangeFont = false;
            this.lblDestinationFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestinationFolder.ForeColor = System.Drawing.Color.Black;
            this.lblDestinationFolder.Location = new System.Drawing.Point(361, 56);
            this.lblDestinationFolder.Name = "lblDestinationFolder";
            this.lblDestinationFolder.Size = new System.Drawing.Size(136, 14);
            this.lblDestinationFolder.TabIndex = 224;
            this.lblDestinationFolder.Text = "Select Destination Folder";
            // 
            // ccbAdd
            // 
            this.ccbAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(230)))));
            this.ccbAdd.ButtonBackGroundImage = null;
            this.ccbAdd.ButtonDisableImage = null;
            this.ccbAdd.ButtonEnabled = true;
            this.ccbAdd.ButtonText = "<< Add";
            this.ccbAdd.ButtonTextFont = null;
            this.ccbAdd.Cursor = System.Windows.Forms.Cursors.Default;
            this.ccbAdd.IsDefault = false;
            this.ccbAdd.Location = new System.Drawing.Point(279, 180);
            this.ccbAdd.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.None;
            this.ccbAdd.Name = "ccbAdd";
            this.ccbAdd.Size = new System.Drawing.Size(66, 21);
            this.ccbAdd.TabIndex = 225;
            this.ccbAdd.Text = "<< Add";
            this.ccbAdd.ToolTip = "";
            this.ccbAdd.UseVisualStyleBackColor = false;
            this.ccbAdd.OnButtonClick += new System.EventHandler(this.ccbAdd_OnButtonClick);
            // 
            // ccbRemove
            // 
            this.ccbRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(230)))));
            this.ccbRemove.ButtonBackGroundImage = null;
            this.ccbRemove.ButtonDisableImage = null;
            this.ccbRemove.ButtonEnabled = true;
            this.ccbRemove.ButtonText = "Remove";
            this.ccbRemove.ButtonTextFont = null;
            this.ccbRemove.Cursor = System.Windows.Forms.Cursors.Default;
            this.ccbRemove.IsDefault = false;
            this.ccbRemove.Location = new System.Drawing.Point(550, 316);
            this.ccbRemove.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.None;
            this.ccbRemove.Name = "ccbRemove";
            this.ccbRemove.Size = new System.Drawing.Size(64, 21);
            this.ccbRemove.TabIndex = 226;
            this.ccbRemove.Text = "Remove";
            this.ccbRemove.ToolTip = "";
            this.ccbRemove.UseVisualStyleBackColor = false;
            this.ccbRemove.OnButtonClick += new System.EventHandler(this.ccbRemove_OnButtonClick);
            // 
            // lblSelectedTests
            // 
            this.lblSelectedTests.AutoSize = true;
            this.lblSelectedTests.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblSelectedTests.DoNotChangeFont = false;
            this.lblSelectedTests.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedTests.ForeColor = System.Drawing.Color.Black;
            this.lblSelectedTests.Location = new System.Drawing.Point(19, 329);
            this.lblSelectedTests.Name = "lblSelectedTests";
            this.lblSelectedTests.Size = new System.Drawing.Size(79, 14);
            this.lblSelectedTests.TabIndex = 227;
            this.lblSelectedTests.Text = "Selected Tests";
            // 
            // lstSelectedTests
            // 
            this.lstSelectedTests.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTestName,
            this.colTestPath});
            this.lstSelectedTests.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectedTests.FullRowSelect = true;
            this.lstSelectedTests.GridLines = true;
            this.lstSelectedTests.HideSelection = false;
            this.lstSelectedTests.Location = new System.Drawing.Point(21, 348);
            this.lstSelectedTests.Name = "lstSelectedTests";
            this.lstSelectedTests.Size = new System.Drawing.Size(593, 162);
            this.lstSelectedTests.TabIndex = 228;
            this.lstSelectedTests.UseCompatibleStateImageBehavior = false;
            this.lstSelectedTests.View = System.Windows.Forms.View.Details;
            // 
            // colTestName
            // 
            this.colTestName.Text = "Test Name";
            this.colTestName.Width = 285;
            // 
            // colTestPath
            // 
            this.colTestPath.Text = "Test Path";
            this.colTestPath.Width = 300;
            // 
            // ccbRefresh
            // 
            this.ccbRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ccbRefresh.ButtonBackGroundImage = null;
            this.ccbRefresh.ButtonDisableImage = null;
            this.ccbRefresh.ButtonEnabled = true;
            this.ccbRefresh.ButtonText = null;
            this.ccbRefresh.ButtonTextFont = null;
            this.ccbRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.ccbRefresh.IsDefault = false;
            this.ccbRefresh.Location = new System.Drawing.Point(535, 53);
            this.ccbRefresh.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.None;
            this.ccbRefresh.Name = "ccbRefresh";
            this.ccbRefresh.Size = new System.Drawing.Size(78, 21);
            this.ccbRefresh.TabIndex = 229;
            this.ccbRefresh.ToolTip = "";
            this.ccbRefresh.UseVisualStyleBackColor = false;
            this.ccbRefresh.OnButtonClick += new System.EventHandler(this.ccbRefresh_OnButtonClick);
            // 
            // tmrFillTestList
            // 
            this.tmrFillTestList.Interval = 200;
            // 
            // cmsAddItems
            // 
            this.cmsAddItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createNewFolderToolStripMenuItem,
            this.newTestToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.cmsAddItems.Name = "cmsAddItems";
            this.cmsAddItems.Size = new System.Drawing.Size(141, 70);
            // 
            // createNewFolderToolStripMenuItem
            // 
            this.createNewFolderToolStripMenuItem.Name = "createNewFolderToolStripMenuItem";
            this.createNewFolderToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.createNewFolderToolStripMenuItem.Text = "New Folder";
            this.createNewFolderToolStripMenuItem.Click += new System.EventHandler(this.createNewFolderToolStripMenuItem_Click);
            // 
            // newTestToolStripMenuItem
            // 
            this.newTestToolStripMenuItem.Name = "newTestToolStripMenuItem";
            this.newTestToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.newTestToolStripMenuItem.Text = "New Test";
            this.newTestToolStripMenuItem.Click += new System.EventHandler(this.newTestToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // frmHPQCLinkTests
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 557);
            this.Controls.Add(this.ccpLinkTests);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHPQCLinkTests";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Tests";
            this.Load += new System.EventHandler(this.frmHPQCLinkTests_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHPQCLinkTests_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmHPQCLinkTests_FormClosed);
            this.ccpLinkTests.ResumeLayout(false);
            this.ccpLinkTests.PerformLayout();
            this.pnlAvailableTests.ResumeLayout(false);
            this.pnlTestTree.ResumeLayout(false);
            this.pnlTestTree.PerformLayout();
            this.cmsAddItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TA.CustomControls.AACompletePanel ccpLinkTests;
        private TA.CustomControls.AAListView lstSelectedTests;
        private TA.CustomControls.AALabel lblSelectedTests;
        private TA.CustomControls.AACommandButton ccbRemove;
        private TA.CustomControls.AACommandButton ccbAdd;
        private TA.CustomControls.AALabel lblDestinationFolder;
        private TA.CustomControls.AALabel lblAvailableTests;
        private TA.CustomControls.AAPanel pnlTestTree;
        private TA.CustomControls.AAPanel pnlAvailableTests;
        private TA.CustomControls.AATreeView test_tree;
        private System.Windows.Forms.Timer tmrFillTestList;
        private TA.CustomControls.AAListView lstAvailableTests;
        private System.Windows.Forms.ColumnHeader colTestName;
        private System.Windows.Forms.ColumnHeader colTestPath;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ColumnHeader colAvailableTest;
        private System.Windows.Forms.ContextMenuStrip cmsAddItems;
        private System.Windows.Forms.ToolStripMenuItem createNewFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ImageList tvIcon;
        private TA.CustomControls.AACommandButton ccbRefresh;
    }
}
