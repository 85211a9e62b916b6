namespace TELLAVEL.VelvoVex.DorveVo
{
    partial class frmHPQCLinkTestSets
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.aaHeaderPanel1 = new TA.CustomControls.AAHeaderPanel();
            this.aaPanel1 = new TA.CustomControls.AAPanel();
            this.btnRefresh = new TA.CustomControls.AACommandButton();
            this.lblRepository = new TA.CustomControls.AALabel();
            this.lineRepository = new TA.CustomControls.AALineControl();
            this.lblDomain = new TA.CustomControls.AALabel();
            this.txtDomain = new TA.CustomControls.AATextBox();
            this.lblProject = new TA.CustomControls.AALabel();
            this.txtProject = new TA.CustomControls.AATextBox();
            this.lblNavigateTestSets = new TA.CustomControls.AALabel();
            this.tvTestSets = new TA.CustomControls.AATreeView();
            this.imlTreeIcons = new System.Windows.Forms.ImageList(this.components);
            this.aaPanel2 = new TA.CustomControls.AAPanel();
            this.btnOK = new TA.CustomControls.AACommandButton();
            this.btnCancel = new TA.CustomControls.AACommandButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblLoading = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTestSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aaPanel1.SuspendLayout();
            this.aaPanel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaHeaderPanel1
            // 
            this.aaHeaderPanel1.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.aaHeaderPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.aaHeaderPanel1.ExampleVisible = true;
            this.aaHeaderPanel1.HeaderText = "Navigate Test Sets";

            this.aaHeaderPanel1.HelpIndexExample = 0;
            this.aaHeaderPanel1.HelpIndexHowToUse = 0;
            this.aaHeaderPanel1.HelpIndexRounded = 5230;
            this.aaHeaderPanel1.HowToUseVisible = true;
            this.aaHeaderPanel1.Location = new System.Drawing.Point(0, 0);
            this.aaHeaderPanel1.Name = "aaHeaderPanel1";
            this.aaHeaderPanel1.RoundedHelp = true;
            this.aaHeaderPanel1.Size = new System.Drawing.Size(401, 39);
            this.aaHeaderPanel1.TabIndex = 0;
            this.aaHeaderPanel1.VersionText = null;
            this.aaHeaderPanel1.VersionTextVisible = false;
            // 
            // aaPanel1
            // 
            this.aaPanel1.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.aaPanel1.Controls.Add(this.tvTestSets);
            this.aaPanel1.Controls.Add(this.lblNavigateTestSets);
            this.aaPanel1.Controls.Add(this.txtProject);
            this.aaPanel1.Controls.Add(this.lblProject);
            this.aaPanel1.Controls.Add(this.txtDomain);
            this.aaPanel1.Controls.Add(this.lblDomain);
            this.aaPanel1.Controls.Add(this.lineRepository);
            this.aaPanel1.Controls.Add(this.lblRepository);
            this.aaPanel1.Controls.Add(this.btnRefresh);
            this.aaPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aaPanel1.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.aaPanel1.IsRoundedPanel = true;
            this.aaPanel1.Location = new System.Drawing.Point(0, 39);
            this.aaPanel1.Name = "aaPanel1";
            this.aaPanel1.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.aaPanel1.Size = new System.Drawing.Size(401, 355);
            this.aaPanel1.TabIndex = 1;
            this.aaPanel1.XPosition = 10;
            this.aaPanel1.YPosition = 3;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnRefresh.ButtonBackGroundImage = null;
            this.btnRefresh.ButtonDisableImage = null;
            this.btnRefresh.ButtonEnabled = true;
            this.btnRefresh.ButtonText = null;
            this.btnRefresh.ButtonTextFont = null;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRefresh.IsDefault = false;
            this.btnRefresh.Location = new System.Drawing.Point(285, 90);
            this.btnRefresh.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Standard;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(95, 21);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.ToolTip = "";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.OnButtonClick += new System.EventHandler(this.btnRefresh_OnButtonClick);
            // 
            // lblRepository
            // 
            this.lblRepository.AutoSize = true;
            this.lblRepository.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblRepository.DoNotChangeFont = false;
            this.lblRepository.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepository.ForeColor = System.Drawing.Color.Black;
            this.lblRepository.Location = new System.Drawing.Point(19, 13);
            this.lblRepository.Name = "lblRepository";
            this.lblRepository.Size = new System.Drawing.Size(59, 14);
            this.lblRepository.TabIndex = 0;
            this.lblRepository.Text = "Repository";

            // 
            // lineRepository
            // 
            this.lineRepository.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lineRepository.Location = new System.Drawing.Point(23, 32);
            this.lineRepository.Name = "lineRepository";
            this.lineRepository.Size = new System.Drawing.Size(359, 2);
            this.lineRepository.TabIndex = 1;
            // 
            // lblDomain
            // 
            this.lblDomain.AutoSize = true;
            this.lblDomain.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblDomain.DoNotChangeFont = false;
            this.lblDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblDomain.ForeColor = System.Drawing.Color.Black;
            this.lblDomain.Location = new System.Drawing.Point(21, 43);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(37, 14);
            this.lblDomain.TabIndex = 2;
            this.lblDomain.Text = "Domain";

            // 
            // txtDomain
            // 
            this.txtDomain.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.txtDomain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDomain.DoNotChangeFont = false;
            this.txtDomain.EnableF2Support = true;
            this.txtDomain.F2Form = null;
            this.txtDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtDomain.ForeColor = System.Drawing.Color.Black;
            this.txtDomain.Location = new System.Drawing.Point(82, 43);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.ReadOnly = true;
            this.txtDomain.Size = new System.Drawing.Size(300, 13);
            this.txtDomain.TabIndex = 3;
            this.txtDomain.Text = "uft3nac";
            this.txtDomain.ToolTip = "";
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblProject.DoNotChangeFont = false;
            this.lblProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblProject.ForeColor = System.Drawing.Color.Black;
            this.lblProject.Location = new System.Drawing.Point(21, 66);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(56, 14);
            this.lblProject.TabIndex = 4;
            this.lblProject.Text = "Project";

            // 
            // txtProject
            // 
            this.txtProject.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.txtProject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProject.DoNotChangeFont = false;
            this.txtProject.EnableF2Support = true;
            this.txtProject.F2Form = null;
            this.txtProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtProject.ForeColor = System.Drawing.Color.Black;
            this.txtProject.Location = new System.Drawing.Point(83, 66);
            this.txtProject.Name = "txtProject";
            this.txtProject.ReadOnly = true;
            this.txtProject.Size = new System.Drawing.Size(297, 13);
            this.txtProject.TabIndex = 5;
            this.txtProject.Text = "Automation Anywhere";
            this.txtProject.ToolTip = "";
            // 
            // lblNavigateTestSets
            // 
            this.lblNavigateTestSets.AutoSize = true;
            this.lblNavigateTestSets.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblNavigateTestSets.DoNotChangeFont = false;
            this.lblNavigateTestSets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblNavigateTestSets.ForeColor = System.Drawing.Color.Black;
            this.lblNavigateTestSets.Location = new System.Drawing.Point(21, 95);
            this.lblNavigateTestSets.Name = "lblNavigateTestSets";
            this.lblNavigateTestSets.Size = new System.Drawing.Size(80, 14);
            this.lblNavigateTestSets.TabIndex = 6;
            this.lblNavigateTestSets.Text = "Navigate Test Sets";

            // 
            // tvTestSets
            // 
            this.tvTestSets.BackColor = System.Drawing.Color.White;
            this.tvTestSets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.tvTestSets.HideSelection = false;
            this.tvTestSets.ImageIndex = 0;
            this.tvTestSets.ImageList = this.imlTreeIcons;
            this.tvTestSets.Location = new System.Drawing.Point(23, 117);
            this.tvTestSets.Name = "tvTestSets";
            this.tvTestSets.SelectedImageIndex = 0;
            this.tvTestSets.Size = new System.Drawing.Size(357, 225);
            this.tvTestSets.TabIndex = 7;
            this.tvTestSets.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTestSets_NodeMouseClick);
            this.tvTestSets.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTestSets_NodeMouseDoubleClick);
            // 
            // imlTreeIcons
            // 
            this.imlTreeIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlTreeIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.imlTreeIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // aaPanel2
            // 
            this.aaPanel2.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.aaPanel2.Controls.Add(this.btnCancel);
            this.aaPanel2.Controls.Add(this.btnOK);
            this.aaPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aaPanel2.InnerPanelColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.aaPanel2.IsRoundedPanel = true;
            this.aaPanel2.Location = new System.Drawing.Point(0, 394);
            this.aaPanel2.Name = "aaPanel2";
            this.aaPanel2.OuterBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.aaPanel2.Size = new System.Drawing.Size(401, 38);
            this.aaPanel2.TabIndex = 2;
            this.aaPanel2.XPosition = 3;
            this.aaPanel2.YPosition = 3;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnOK.ButtonBackGroundImage = null;
            this.btnOK.ButtonDisableImage = null;
            this.btnOK.ButtonEnabled = true;
            this.btnOK.ButtonText = "OK";

            this.btnOK.ButtonTextFont = null;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOK.IsDefault = false;
            this.btnOK.Location = new System.Drawing.Point(137, 8);
            this.btnOK.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Standard;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";

            this.btnOK.ToolTip = "";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.OnButtonClick += new System.EventHandler(this.btnOK_OnButtonClick);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnCancel.ButtonBackGroundImage = null;
            this.btnCancel.ButtonDisableImage = null;
            this.btnCancel.ButtonEnabled = true;
            this.btnCancel.ButtonText = "Cancel";

            this.btnCancel.ButtonTextFont = null;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.IsDefault = false;
            this.btnCancel.Location = new System.Drawing.Point(204, 7);
            this.btnCancel.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Standard;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";

            this.btnCancel.ToolTip = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.OnButtonClick += new System.EventHandler(this.btnCancel_OnButtonClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.White;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.Location = new System.Drawing.Point(162, 259);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(69, 13);
            this.lblLoading.TabIndex = 9;
            this.lblLoading.Text = "Loading ...";
            this.lblLoading.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFolderToolStripMenuItem,
            this.newTestSetToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(146, 70);
            // 
            // newFolderToolStripMenuItem
            // 
            this.newFolderToolStripMenuItem.Name = "newFolderToolStripMenuItem";
            this.newFolderToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.newFolderToolStripMenuItem.Text = "&New Folder";

            this.newFolderToolStripMenuItem.Click += new System.EventHandler(this.newFolderToolStripMenuItem_Click);
            // 
            // newTestSetToolStripMenuItem
            // 
            this.newTestSetToolStripMenuItem.Name = "newTestSetToolStripMenuItem";
            this.newTestSetToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.newTestSetToolStripMenuItem.Text = "&New Test Set";

            this.newTestSetToolStripMenuItem.Click += new System.EventHandler(this.newTestSetToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.refreshToolStripMenuItem.Text = "&Refresh";

            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // frmHPQCLinkTestSets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 432);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.aaPanel1);
            this.Controls.Add(this.aaPanel2);
            this.Controls.Add(this.aaHeaderPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHPQCLinkTestSets";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Link with HP QC Test Sets";
            this.Load += new System.EventHandler(this.frmHPQCLinkTestSets_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHPQCLinkTestSets_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmHPQCLinkTestSets_FormClosed);
            this.aaPanel1.ResumeLayout(false);
            this.aaPanel1.PerformLayout();
            this.aaPanel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TA.CustomControls.AAHeaderPanel aaHeaderPanel1;
        private TA.CustomControls.AAPanel aaPanel1;
        private TA.CustomControls.AATreeView tvTestSets;
        private TA.CustomControls.AALabel lblNavigateTestSets;
        private TA.CustomControls.AATextBox txtProject;
        private TA.CustomControls.AALabel lblProject;
        private TA.CustomControls.AATextBox txtDomain;
        private TA.CustomControls.AALabel lblDomain;
        private TA.CustomControls.AALineControl lineRepository;
        private TA.CustomControls.AALabel lblRepository;
        private TA.CustomControls.AAPanel aaPanel2;
        private TA.CustomControls.AACommandButton btnCancel;
        private TA.CustomControls.AACommandButton btnOK;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem newFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTestSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ImageList imlTreeIcons;
        private TA.CustomControls.AACommandButton btnRefresh;
    }
}
