namespace TELLAVEL.VelvoVex.DorveVo
{
    partial class FrmHPQCTrapper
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
            this.lblUpdating = new TA.CustomControls.AALabel();
            this.btnStop = new TA.CustomControls.AACommandButton();
            this.aaPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaPanel1
            // 
            this.aaPanel1.Controls.Add(this.lblUpdating);
            this.aaPanel1.Controls.Add(this.btnStop);
            this.aaPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aaPanel1.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.aaPanel1.Name = "aaPanel1";
            // 
            // lblUpdating
            // 
            this.lblUpdating.AutoSize = true;
            this.lblUpdating.Location = new System.Drawing.Point(15, 18);
            this.lblUpdating.Name = "lblUpdating";
            this.lblUpdating.TabIndex = 0;
            this.lblUpdating.Text = "Updating HPQC ...";
            // 
            // btnStop
            // 
            this.btnStop.ButtonText = "Stop";
            this.btnStop.Location = new System.Drawing.Point(96, 48);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(68, 24);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "&Stop";
            this.btnStop.OnButtonClick += new System.EventHandler(this.btnStop_OnButtonClick);
            // 
            // FrmHPQCTrapper
            // 
            this.ClientSize = new System.Drawing.Size(260, 86);
            this.Controls.Add(this.aaPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHPQCTrapper";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HPQC";
            this.aaPanel1.ResumeLayout(false);
            this.aaPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private TA.CustomControls.AAPanel aaPanel1;
        private TA.CustomControls.AALabel lblUpdating;
        private TA.CustomControls.AACommandButton btnStop;
    }
}
