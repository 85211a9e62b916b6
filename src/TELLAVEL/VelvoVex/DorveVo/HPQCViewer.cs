using TA.CustomControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.CommonFiles.RunSuite;

namespace TELLAVEL.VelvoVex.DorveVo
{
    /// <summary>
    /// This class displays the testmatrix information in controls
    /// </summary>
    public partial class HPQCViewer : UserControl
    {

        #region Data Members
        

        private bool isVisible, isEnabled, isLinkButtonEnabled;
        private string runSuiteLinkTo;
        private bool isSaved;

        #endregion

        //Delegate for saving changes made in the HPQC Viewer
        public delegate void HPQCSaveDelegate(bool isDirty);

        //Event defination for save( called in save function of testmatrix module)
        public static event HPQCSaveDelegate SaveHPQC;

        //Delegate for close
        public delegate void HPQCCloseDelegate();

        //Event defination for close( called in close function of testmatrix module)
        public static event HPQCCloseDelegate CloseHPQCViewer;

        
        DorveVo hpqcIntegration;
        Automation.Core.CommonFiles.RunSuite.RunSuite runsuite;
     
        /// <summary>
        /// Constructor for HPQCViewer class
        /// </summary>
        public HPQCViewer()
        {
            isVisible = true;
            isEnabled = true;
            runSuiteLinkTo = "";
            isLinkButtonEnabled = true;
            InitializeComponent();
            picHpqcClose.BackgroundImage = Routines.GetImage(@"VelvoVex\DorveVo\Resources\Cancel.png");
            try
            {
                // If creating the integration object fails the error is only logged and hpqc stays
                // null, so later domain changes fail inside their own catch.
                hpqc = new DorveVo();
            }
            catch(Exception ex)
            {
                Log.Write(Log.Modules.HPQCViewer, Log.LogTypes.Error, "Error while creating HPQC object", string.Empty, ex);
            }
            // The test panel stays hidden until a test set is linked and SetHPQCData shows it.
            PnlLink.Visible = false; 
        }

        #region Properties

        /// <summary>
        /// Propert to access hpqc object
        /// </summary> 
        public DorveVo hpqc
        {
            get { return hpqcIntegration; }
            set { hpqcIntegration = value; }
        }


        /// <summary>
        /// Property to set or get the visibility of the hpqcviewer
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            // Both the control and the stored flag change together, so the getter reflects the
            // last value set here rather than Visible changed elsewhere.
            set { this.Visible = value; isVisible = value; }
        }

        /// <summary>
        /// Property to set or get the enability of the hpqcviewer
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set { this.Enabled = value; isEnabled = value; }
        }

        /// <summary>
        /// Property to set or get the enability of the link button 
        /// </summary>
        public bool IsLinkButtonEnabled
        {
            get { return isLinkButtonEnabled; }
            // The flag is also checked in the link click handler, so it gates linking even if the
            // button still raises clicks.
            set { btnLinkTestSets.ButtonEnabled = value; isLinkButtonEnabled = value; }
        }
        

        /// <summary>
        /// Property to set or get the RunSuiteLinkTo object. Holds information regarding the LinkType for testmatrix linking.
        /// </summary>
        public string RunSuiteLinkTo
        {
            set { runSuiteLinkTo = value; }
            get { return runSuiteLinkTo; }
        }

        /// <summary>
        /// Property to set or get the  IsSaved object. Holds information regarding the hpqc information is saved data in the HPQCviewer control or not
        /// </summary>
        public bool IsSaved
        {
            set { isSaved = value; }
            get { return isSaved; }
        }
        
        /// <summary>
        /// Property to set or get the RunSuite object. 
        /// </summary>
        public Automation.Core.CommonFiles.RunSuite.RunSuite Runsuite
        {
            set { runsuite = value; }
            get { return runsuite; }
        }

        #endregion


        /// <summary>
        /// Click Event for the linktestset button 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLinkTestSets_Click(object sender, EventArgs e)
        {
            if (isLinkButtonEnabled)
            {
                try
                {
                    // The button's caption is the link state: "Link" opens the test-set picker,
                    // anything else (SetHPQCData sets "Unlink") takes the unlink branch.
                    if (btnLinkTestSets.Text.Equals("Link"))
                    {
                        frmHPQCLinkTestSets frmsets = new frmHPQCLinkTestSets(cmbDomains.SelectedValue.ToString(), cmbProjects.SelectedValue.ToString(), RunSuiteLinkTo);
                        frmsets.hpqc = hpqc;
                        frmsets.Runsuite = Runsuite;
                        frmsets.ShowDialog();
                        // The dialog writes its choice into Runsuite; an empty TestSet afterwards
                        // means nothing was linked, so the view and the host are left untouched.
                        if (!string.IsNullOrEmpty(Runsuite.TestSet))
                        {
                            SetHPQCData();
                            // SaveHPQC is a static event with no null check; if no host has
                            // subscribed, this throws and the catch below only logs it.
                            SaveHPQC(true);
                        }
                    }
                    else
                    {
                        DialogResult res = MessageBox.Show("You are about to unlink the test from HPQC. Do you want to continue?", Routines.GetProductTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == DialogResult.Yes)
                        {
                            PnlLink.Visible = false;
                            // Unlinking keeps each test's path and Enabled flag but clears its
                            // server test name, so every entry goes back to unmapped.
                            for (int i = 0; i < Runsuite.TestFiles.Length; i++)
                            {
                                Automation.Core.CommonFiles.RunSuite.TestInfo info = new Automation.Core.CommonFiles.RunSuite.TestInfo(Runsuite.TestFiles[i].TestFilePath, string.Empty, Runsuite.TestFiles[i].Enabled);
                                Runsuite.UpdateTestEntry(info, i);
                            }

                            // Cleared before the next link because FillListView only adds rows
                            // whose file text is not already listed, and it would otherwise keep
                            // the old names.
                            LstviewHPQC.Items.Clear();
                            Runsuite.TestSet = string.Empty;
                            txtlinkedtovalue.Text = "Nil";
                            btnLinkTestSets.Text = "Link";
                            SaveHPQC(true);
                        }
                    }
                }
                catch(Exception ex)
                {
                    Log.Write(Log.Modules.HPQCViewer, Log.LogTypes.Error, "Error while linking HPQC test set", string.Empty, ex);
                }
            }
        }

        /// <summary>
        /// Click Event for the Link testbutton 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveHPQC_Click(object sender, EventArgs e)
        {
            try
            {
                // Both combos must have a selection here; a null SelectedValue throws and is only
                // logged by the catch.
                frmHPQCLinkTests hpqctests = new frmHPQCLinkTests(cmbDomains.SelectedValue.ToString(), cmbProjects.SelectedValue.ToString());
                hpqctests.Runsuite = Runsuite;
                hpqctests.HpqcIntegration = hpqc;
                // The dialog gets this viewer so it can set IsSaved and edit LstviewHPQC; IsSaved
                // is read straight after the dialog closes.
                hpqctests.hpqcViewer = this;
                hpqctests.ShowDialog();
                // Only a dialog that set IsSaved causes the test entries to be rewritten and the
                // host to be told of a change.
                if (IsSaved)
                {
                    UpdateTestInfo();
                    SaveHPQC(true);
                }
                // IsSaved is not reset here, so once true it stays true for later Save clicks
                // unless the host clears it.
                LstviewHPQC.Refresh();
            }
            catch(Exception ex)
            {
                Log.Write(Log.Modules.HPQCViewer, Log.LogTypes.Error, "Error while Linking HPQC test", string.Empty, ex);
            }
        }

        /// <summary>
        /// To Fill Domains in the cmbDomains 
        /// </summary> 
        public void FillDomains(List<string> domains)
        {
            try
            {
                BindingSource bind = new BindingSource();
                bind.DataSource = domains;
                // The list itself, not the BindingSource, becomes the data source; the combo then
                // shows the strings as they are.
                cmbDomains.DataSource = bind.DataSource;
            }
            catch(Exception ex)
            {
                Log.Write(Log.Modules.HPQCViewer, Log.LogTypes.Error, "Error while filling domains in HPQC", string.Empty, ex);
            }
        }

        /// <summary>
        /// To Fill Projects in the cmbProjects control 
        /// </summary>
        /// <param name="projects"></param>
        public void Fillprojects(List<string> projects)
        {
            try
            {
                BindingSource bind = new BindingSource();
                bind.DataSource = projects;
                // Replacing the data source also changes the selected project, typically to the
                // first entry of the new list, or none if it is empty.
                cmbProjects.DataSource = bind.DataSource;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.HPQCViewer, Log.LogTypes.Error, "Error while filling projects in HPQC", string.Empty, ex);
            }
        }

        /// <summary>
        /// Sets HPQC data into HPQCViewer
        /// </summary>
        public void SetHPQCData()
        {
            try
            {
                // Runsuite must be set before this is called; a null Runsuite is caught and only
                // logged.
                txtlinkedtovalue.Text = Runsuite.TestSet;
                btnLinkTestSets.Text = "Unlink";
                PnlLink.Visible = true;
                FillListView();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.HPQCViewer, Log.LogTypes.Error, "Error while setting HPQC data", string.Empty, ex);
            }
        }

        /// <summary>
        /// To fill the listview
        /// </summary>
        public void FillListView()
        {
            // Rows are only built when the test matrix is active; otherwise the list keeps
            // whatever it already holds.
            if (AAData.IsTestMatrix)
            {
                try
                {
                    for (int i = 0; i < Runsuite.TestFiles.Length; i++)
                    {
                        ListViewItem li = new ListViewItem();
                        li.Text = Routines.ConvertToShortPath(Runsuite.TestFiles[i].TestFilePath);
                        li.Name = li.Text;
                        // "NA" marks a file with no server test name; UpdateTestInfo turns "NA"
                        // back into an empty name, so a real test named "NA" cannot be kept.
                        if (string.IsNullOrEmpty(Runsuite.TestFiles[i].TestName))
                        {
                            li.SubItems.Add("NA");
                        }
                        else
                        {
                            li.SubItems.Add(Runsuite.TestFiles[i].TestName);
                        }
                        // Rows are keyed by the short path, so two files with the same short path
                        // produce a single row and the second name is dropped.
                        if (!LstviewHPQC.Items.ContainsKey(li.Text))
                        {
                            LstviewHPQC.Items.Add(li);
                        }
                    }
                    LstviewHPQC.Refresh();
                }
                catch(Exception ex)
                {
                    Log.Write(Log.Modules.HPQCViewer, Log.LogTypes.Error, "Error while setting the test matrix information", string.Empty, ex);
                }
            }
        }


        /// <summary>
        /// To fIll the listview information to the testinfo information
        /// </summary>
        public void UpdateTestInfo()
        {
            //if dirty then only save the data.if it is not dirty (i.e) only the testset is linked and no test is linked then there is no need to save the test info as the test set is already saved.
            if (IsSaved)
            {
                try
                {
                    for (int i = 0; i < Runsuite.TestFiles.Length; i++)
                    {
                        // Each entry is matched to its row by short path; an entry with no row is
                        // left as it is.
                        string testName = Routines.ConvertToShortPath(Runsuite.TestFiles[i].TestFilePath);
                        ListViewItem li = LstviewHPQC.Items[testName];
                        if (li == null)
                            continue;
                        Automation.Core.CommonFiles.RunSuite.TestInfo info;
                        if (li.SubItems[1].Text.Equals("NA"))
                        {
                            info = new Automation.Core.CommonFiles.RunSuite.TestInfo(Runsuite.TestFiles[i].TestFilePath, string.Empty, Runsuite.TestFiles[i].Enabled);
                        }
                        else
                        {
                            info = new Automation.Core.CommonFiles.RunSuite.TestInfo(Runsuite.TestFiles[i].TestFilePath, li.SubItems[1].Text, Runsuite.TestFiles[i].Enabled);
                        }

                        // The index i is the entry's position in Runsuite.TestFiles, which this
                        // loop keeps in step with.
                        Runsuite.UpdateTestEntry(info, i);
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.HPQCViewer, Log.LogTypes.Error, "Error in adding the information in the testinfo object", string.Empty, ex);
                }
            }
        }
        
        /// <summary>
        /// Event for picHpqcClose's closebutton event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picHpqcClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Raised with no null check, so closing throws if the host has not subscribed to
            // CloseHPQCViewer.
            CloseHPQCViewer();
        }

        /// <summary>
        /// Event for domain combo changes its item 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDomain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null while the list is being bound or is empty; loading projects
                // is skipped then.
                if (cmbDomains.SelectedItem != null)
                {
                    // The project list is fetched on the calling thread; Invoke then fills the
                    // combo through the control's own thread.
                    List<string> projects = hpqc.GetProjectList(cmbDomains.SelectedItem.ToString());
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        Fillprojects(projects);
                    }));
                }
            }
            catch(Exception ex)
            {
                Log.Write(Log.Modules.HPQCViewer, Log.LogTypes.Error, "Error while loading project", string.Empty, ex);
            }
        }
    }
}
