namespace TELLAVEL.VelvoVex.DorveVo
{
    partial class HPQCViewer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.pnlHPQCViewerHeader = new TA.CustomControls.AAPanel();
            this.btnLinkTestSets = new TA.CustomControls.AACommandButton();
            this.txtlinkedtovalue = new TA.CustomControls.AATextBox();
            this.aaLabel3 = new TA.CustomControls.AALabel();
            this.cmbProjects = new TA.CustomControls.AACombobox();
            this.lblDomain = new TA.CustomControls.AALabel();
            this.lblProject = new TA.CustomControls.AALabel();
            this.cmbDomains = new TA.CustomControls.AACombobox();
            this.PnlLink = new TA.CustomControls.AAPanel();
            this.aaLabel2 = new TA.CustomControls.AALabel();
            this.LstviewHPQC = new TA.CustomControls.AAListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.aaLineControl1 = new TA.CustomControls.AALineControl();
            this.btnSaveHPQC = new TA.CustomControls.AACommandButton();
            this.lblTestSet = new TA.CustomControls.AALabel();
            this.picHpqcClose = new System.Windows.Forms.PictureBox();
            this.pnlHPQCViewerHeader.SuspendLayout();
            this.PnlLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHpqcClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHPQCViewerHeader
            // 
            this.pnlHPQCViewerHeader.BackColor = System.Drawing.Color.White;
            this.pnlHPQCViewerHeader.Controls.Add(this.picHpqcClose);
            this.pnlHPQCViewerHeader.Controls.Add(this.PnlLink);
            this.pnlHPQCViewerHeader.Controls.Add(this.cmbDomains);
            this.pnlHPQCViewerHeader.Controls.Add(this.lblProject);
            this.pnlHPQCViewerHeader.Controls.Add(this.lblDomain);
            this.pnlHPQCViewerHeader.Controls.Add(this.cmbProjects);
            this.pnlHPQCViewerHeader.Controls.Add(this.aaLabel3);
            this.pnlHPQCViewerHeader.Controls.Add(this.txtlinkedtovalue);
            this.pnlHPQCViewerHeader.Controls.Add(this.btnLinkTestSets);
            this.pnlHPQCViewerHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHPQCViewerHeader.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlHPQCViewerHeader.IsRoundedPanel = true;
            this.pnlHPQCViewerHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHPQCViewerHeader.Name = "pnlHPQCViewerHeader";
            this.pnlHPQCViewerHeader.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.pnlHPQCViewerHeader.Size = new System.Drawing.Size(310, 462);
            this.pnlHPQCViewerHeader.TabIndex = 0;
            this.pnlHPQCViewerHeader.XPosition = 1;
            this.pnlHPQCViewerHeader.YPosition = 1;
            // 
            // btnLinkTestSets
            // 
            this.btnLinkTestSets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnLinkTestSets.ButtonBackGroundImage = null;
            this.btnLinkTestSets.ButtonDisableImage = null;
            this.btnLinkTestSets.ButtonEnabled = true;
            this.btnLinkTestSets.ButtonText = "Link Test Sets";
            this.btnLinkTestSets.ButtonTextFont = null;
            this.btnLinkTestSets.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnLinkTestSets.IsDefault = false;
            this.btnLinkTestSets.Location = new System.Drawing.Point(16, 130);
            this.btnLinkTestSets.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Arrow;
            this.btnLinkTestSets.Name = "btnLinkTestSets";
            this.btnLinkTestSets.Size = new System.Drawing.Size(68, 24);
            this.btnLinkTestSets.TabIndex = 6;
            this.btnLinkTestSets.Text = "Link";
            this.btnLinkTestSets.ToolTip = "";
            this.btnLinkTestSets.UseVisualStyleBackColor = false;
            this.btnLinkTestSets.OnButtonClick += new System.EventHandler(this.btnLinkTestSets_Click);
            // 
            // txtlinkedtovalue
            // 
            this.txtlinkedtovalue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.txtlinkedtovalue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtlinkedtovalue.DoNotChangeFont = false;
            this.txtlinkedtovalue.EnableF2Support = true;
            this.txtlinkedtovalue.F2Form = null;
            this.txtlinkedtovalue.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.txtlinkedtovalue.ForeColor = System.Drawing.Color.Black;
            this.txtlinkedtovalue.Location = new System.Drawing.Point(70, 104);
            this.txtlinkedtovalue.Name = "aaTextBox3";
            this.txtlinkedtovalue.ReadOnly = true;
            this.txtlinkedtovalue.Size = new System.Drawing.Size(235, 13);
            this.txtlinkedtovalue.TabIndex = 5;
            this.txtlinkedtovalue.Text = "Nil";
            this.txtlinkedtovalue.ToolTip = "";
            // 
            // aaLabel3
            // 
            this.aaLabel3.AutoSize = true;
            this.aaLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel3.DoNotChangeFont = false;
            this.aaLabel3.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.aaLabel3.ForeColor = System.Drawing.Color.Black;
            this.aaLabel3.Location = new System.Drawing.Point(17, 104);
            this.aaLabel3.Name = "aaLabel3";
            this.aaLabel3.Size = new System.Drawing.Size(53, 14);
            this.aaLabel3.TabIndex = 4;
            this.aaLabel3.Text = "Linked to";
            // 
            // cmbProjects
            // 
            this.cmbProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbProjects.DoNotChangeFont = false;
            this.cmbProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProjects.EnableF2Support = true;
            this.cmbProjects.F2Form = null;
            this.cmbProjects.FormattingEnabled = true;
            this.cmbProjects.IntegralHeight = false;
            this.cmbProjects.Location = new System.Drawing.Point(69, 64);
            this.cmbProjects.Name = "cmbProject";
            this.cmbProjects.Size = new System.Drawing.Size(195, 21);
            this.cmbProjects.TabIndex = 3;
            this.cmbProjects.ToolTip = "";
            // 
            // lblDomain
            // 
            this.lblDomain.AutoSize = true;
            this.lblDomain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblDomain.DoNotChangeFont = false;
            this.lblDomain.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.lblDomain.ForeColor = System.Drawing.Color.Black;
            this.lblDomain.Location = new System.Drawing.Point(17, 36);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(45, 14);
            this.lblDomain.TabIndex = 0;
            this.lblDomain.Text = "Domain";
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblProject.DoNotChangeFont = false;
            this.lblProject.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.lblProject.ForeColor = System.Drawing.Color.Black;
            this.lblProject.Location = new System.Drawing.Point(17, 67);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(43, 14);
            this.lblProject.TabIndex = 1;
            this.lblProject.Text = "Project";
            // 
            // cmbDomains
            // 
            this.cmbDomains.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDomains.DoNotChangeFont = false;
            this.cmbDomains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDomains.EnableF2Support = true;
            this.cmbDomains.F2Form = null;
            this.cmbDomains.FormattingEnabled = true;
            this.cmbDomains.IntegralHeight = false;
            this.cmbDomains.Location = new System.Drawing.Point(69, 33);
            this.cmbDomains.Name = "cmbDomain";
            this.cmbDomains.Size = new System.Drawing.Size(195, 21);
            this.cmbDomains.TabIndex = 2;
            this.cmbDomains.ToolTip = "";
            this.cmbDomains.SelectedIndexChanged += new System.EventHandler(this.cmbDomain_SelectedIndexChanged);
            // 
            // PnlLink
            // 
            this.PnlLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.PnlLink.Controls.Add(this.lblTestSet);
            this.PnlLink.Controls.Add(this.btnSaveHPQC);
            this.PnlLink.Controls.Add(this.aaLineControl1);
            this.PnlLink.Controls.Add(this.LstviewHPQC);
            this.PnlLink.Controls.Add(this.aaLabel2);
            this.PnlLink.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.PnlLink.IsRoundedPanel = true;
            this.PnlLink.Location = new System.Drawing.Point(3, 156);
            this.PnlLink.Name = "pnlLink";
            this.PnlLink.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.PnlLink.Size = new System.Drawing.Size(307, 285);
            this.PnlLink.TabIndex = 12;
            this.PnlLink.XPosition = 3;
            this.PnlLink.YPosition = 3;
            // 
            // aaLabel2
            // 
            this.aaLabel2.AutoSize = true;
            this.aaLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel2.DoNotChangeFont = false;
            this.aaLabel2.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.aaLabel2.ForeColor = System.Drawing.Color.Black;
            this.aaLabel2.Location = new System.Drawing.Point(11, 10);
            this.aaLabel2.Name = "aaLabel2";
            this.aaLabel2.Size = new System.Drawing.Size(33, 14);
            this.aaLabel2.TabIndex = 7;
            this.aaLabel2.Text = "Tests";
            // 
            // LstviewHPQC
            // 
            this.LstviewHPQC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LstviewHPQC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.LstviewHPQC.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LstviewHPQC.FullRowSelect = true;
            this.LstviewHPQC.GridLines = true;
            this.LstviewHPQC.HideSelection = false;
            this.LstviewHPQC.Location = new System.Drawing.Point(14, 36);
            this.LstviewHPQC.Name = "aaListView1";
            this.LstviewHPQC.Size = new System.Drawing.Size(278, 178);
            this.LstviewHPQC.TabIndex = 9;
            this.LstviewHPQC.UseCompatibleStateImageBehavior = false;
            this.LstviewHPQC.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "TestFiles";
            this.columnHeader1.Width = 140;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Hpqc TestNames";
            this.columnHeader2.Width = 133;
            // 
            // aaLineControl1
            // 
            this.aaLineControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aaLineControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLineControl1.Location = new System.Drawing.Point(13, 26);
            this.aaLineControl1.Name = "aaLineControl1";
            this.aaLineControl1.Size = new System.Drawing.Size(280, 2);
            this.aaLineControl1.TabIndex = 8;
            // 
            // btnSaveHPQC
            // 
            this.btnSaveHPQC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveHPQC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnSaveHPQC.ButtonBackGroundImage = null;
            this.btnSaveHPQC.ButtonDisableImage = null;
            this.btnSaveHPQC.ButtonEnabled = true;
            this.btnSaveHPQC.ButtonText = "Save";
            this.btnSaveHPQC.ButtonTextFont = null;
            this.btnSaveHPQC.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSaveHPQC.IsDefault = false;
            this.btnSaveHPQC.Location = new System.Drawing.Point(13, 227);
            this.btnSaveHPQC.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Arrow;
            this.btnSaveHPQC.Name = "btnSaveHPQC";
            this.btnSaveHPQC.Size = new System.Drawing.Size(68, 24);
            this.btnSaveHPQC.TabIndex = 10;
            this.btnSaveHPQC.Text = "Save";
            this.btnSaveHPQC.ToolTip = "";
            this.btnSaveHPQC.UseVisualStyleBackColor = false;
            this.btnSaveHPQC.OnButtonClick += new System.EventHandler(this.btnSaveHPQC_Click);
            // 
            // lblTestSet
            // 
            this.lblTestSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTestSet.AutoSize = true;
            this.lblTestSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblTestSet.DoNotChangeFont = false;
            this.lblTestSet.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.lblTestSet.ForeColor = System.Drawing.Color.Black;
            this.lblTestSet.Location = new System.Drawing.Point(14, 261);
            this.lblTestSet.Name = "lblTestSet";
            this.lblTestSet.Size = new System.Drawing.Size(279, 14);
            this.lblTestSet.TabIndex = 11;
            this.lblTestSet.Text = "Hpqc TestSet -";
            // 
            // picHpqcClose
            // 
            this.picHpqcClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picHpqcClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.picHpqcClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHpqcClose.Location = new System.Drawing.Point(289, 0);
            this.picHpqcClose.Name = "picHpqcClose";
            this.picHpqcClose.Size = new System.Drawing.Size(21, 21);
            this.picHpqcClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHpqcClose.TabIndex = 55;
            this.picHpqcClose.TabStop = false;
            this.picHpqcClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picHpqcClose_MouseClick);
            // 
            // HPQCViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlHPQCViewerHeader);
            this.Name = "HPQCViewer";
            this.Size = new System.Drawing.Size(310, 462);
            this.pnlHPQCViewerHeader.ResumeLayout(false);
            this.pnlHPQCViewerHeader.PerformLayout();
            this.PnlLink.ResumeLayout(false);
            this.PnlLink.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHpqcClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TA.CustomControls.AAPanel pnlHPQCViewerHeader;
        private TA.CustomControls.AALabel lblDomain;
        private TA.CustomControls.AALabel lblProject;
        public TA.CustomControls.AACombobox cmbDomains;
        public TA.CustomControls.AACombobox cmbProjects;
        public TA.CustomControls.AATextBox txtlinkedtovalue;
        private TA.CustomControls.AALabel aaLabel3;
        private TA.CustomControls.AACommandButton btnLinkTestSets;
        public TA.CustomControls.AAListView LstviewHPQC;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private TA.CustomControls.AALineControl aaLineControl1;
        private TA.CustomControls.AALabel aaLabel2;
        public TA.CustomControls.AAPanel PnlLink;
        private System.Windows.Forms.PictureBox picHpqcClose;
        private TA.CustomControls.AACommandButton btnSaveHPQC;
        private TA.CustomControls.AALabel lblTestSet;
    }
}
