namespace TELLAVEL.VelvoVex.DorveVo
{
    partial class FrmNew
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.aaPanel1 = new TA.CustomControls.AAPanel();
            this.lblName = new TA.CustomControls.AALabel();
            this.txtName = new TA.CustomControls.AATextBox();
            this.btnOK = new TA.CustomControls.AACommandButton();
            this.btnCancel = new TA.CustomControls.AACommandButton();
            this.aaPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaPanel1
            // 
            this.aaPanel1.Controls.Add(this.lblName);
            this.aaPanel1.Controls.Add(this.txtName);
            this.aaPanel1.Controls.Add(this.btnOK);
            this.aaPanel1.Controls.Add(this.btnCancel);
            this.aaPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aaPanel1.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.aaPanel1.Name = "aaPanel1";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 18);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(60, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 20);
            this.txtName.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.ButtonText = "OK";
            this.btnOK.Location = new System.Drawing.Point(140, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.OnButtonClick += new System.EventHandler(this.btnOK_OnButtonClick);
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(212, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.OnButtonClick += new System.EventHandler(this.btnCancel_OnButtonClick);
            // 
            // FrmNew
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 88);
            this.Controls.Add(this.aaPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New";
            this.aaPanel1.ResumeLayout(false);
            this.aaPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private TA.CustomControls.AAPanel aaPanel1;
        private TA.CustomControls.AALabel lblName;
        private TA.CustomControls.AATextBox txtName;
        private TA.CustomControls.AACommandButton btnOK;
        private TA.CustomControls.AACommandButton btnCancel;
    }
}
