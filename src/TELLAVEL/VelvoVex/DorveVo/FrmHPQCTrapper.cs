using System;
using System.Windows.Forms;
using Automation.Common;

namespace TELLAVEL.VelvoVex.DorveVo
{
    /// <summary>
    /// The window the host shows while it posts results to HPQC. Stop raises StopUpdate, to which
    /// every DorveVo subscribes its Disconnect, so the update in progress fails at its next call.
    /// </summary>
    public partial class FrmHPQCTrapper : Form
    {
        public delegate string HPQCCommunicationDelegate();

        public static event HPQCCommunicationDelegate StopUpdate;

        public FrmHPQCTrapper()
        {
            InitializeComponent();
            this.Icon = Routines.GetWindowIcon();
        }

        private void btnStop_OnButtonClick(object sender, EventArgs e)
        {
            if (StopUpdate != null)
            {
                StopUpdate();
            }
        }
    }
}
