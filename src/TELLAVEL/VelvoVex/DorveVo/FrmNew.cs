using System;
using System.Windows.Forms;
using Automation.Common;

namespace TELLAVEL.VelvoVex.DorveVo
{
    /// <summary>
    /// Asks for the name of the item that DorveVo.CreateNewItem creates: OK hands the name to
    /// hpqc.NewName and closes with OK, Cancel closes with Cancel.
    /// </summary>
    public partial class FrmNew : Form
    {
        public FrmNew()
        {
            InitializeComponent();
            this.Icon = Routines.GetWindowIcon();
        }

        public DorveVo hpqc
        {
            get;
            set;
        }

        private void btnOK_OnButtonClick(object sender, EventArgs e)
        {
            hpqc.NewName = txtName.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_OnButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
