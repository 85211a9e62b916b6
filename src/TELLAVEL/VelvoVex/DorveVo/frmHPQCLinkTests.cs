/*
 * Lets the user link run-suite tests to a test set on an HPQC server. Every server step goes
 * through `HpqcIntegration` in the same order (`ValidateHPQCSettings`, the operation, then
 * `Disconnect`), and runs only when both domain and project are non-empty. Load fills the folder
 * tree from the server and splits the run suite's test files into an available list and a selected
 * list. Add links the chosen available test under the chosen tree folder and moves it to the
 * selected list. Refresh fetches a folder's tests on one worker thread, while a second thread
 * waits for it and merges the results into the tree on the UI thread. Save copies each selected
 * test's second column into `hpqcViewer`'s list; `Runsuite` and `hpqcViewer` must be assigned
 * before the form is shown and before Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core;
using Automation.Core.CommonFiles.RunSuite;
using TA.CustomControls;

namespace TELLAVEL.VelvoVex.DorveVo
{
    public partial class frmHPQCLinkTests : Form
    {
        /// <summary>
        /// Shared integration object for every server call; created in the parameterless
        /// constructor, and handlers set paths and options on it before each call.
        /// </summary>
        public DorveVo HpqcIntegration { get; set; }

        /// <summary>
        /// Set only by the two-argument constructor; if either value is null or empty, every server
        /// step in this form is skipped, so the tree stays empty and Add links nothing.
        /// </summary>
        private string mDomain
        {
            get;
            set;
        }
        private string mProject
        {
            get;
            set;
        }
        /// <summary>
        /// The viewer that Save rewrites; if it is unassigned, Save's null access is caught and
        /// logged and the form stays open.
        /// </summary>
        private HPQCViewer mHpqcViewer;

        public HPQCViewer hpqcViewer
        {
            get { return mHpqcViewer; }
            set { mHpqcViewer = value; }
        }
        /// <summary>
        /// Source of the test files and of the test set path; if it is null, `Filltestslist` throws
        /// and logs, and both lists stay empty.
        /// </summary>
        public RunSuite Runsuite { get; set; }

        /// <summary>
        /// Holds the whole right-click event, not just the node, because
        /// `newTestToolStripMenuItem_Click` replays it into the double-click handler.
        /// </summary>
        private TreeNodeMouseClickEventArgs mRightclickedNode;
        /// <summary>
        /// Path and node are captured on the UI thread before the refresh threads start, so the
        /// worker threads never read `test_tree` themselves.
        /// </summary>
        private string myNodePath = string.Empty;
        /// <summary>
        /// Scratch parent that the loader thread fills with fetched test nodes; `thrdFillList_Tick`
        /// empties it into `SelectedNode`.
        /// </summary>
        private TreeNode filterNode;
        private TreeNode SelectedNode;
        /// <summary>
        /// Blocks a second refresh while one runs; set in `StartFillTestList` and cleared in
        /// `thrdFillList_Tick`'s finally block.
        /// </summary>
        private bool isFillingTests = false;
        private Thread thrdFillTests;
        private Thread thrdFillList;

        public frmHPQCLinkTests()
        {
            // Both nodes are created up front so they are never null when first read.
            filterNode = new TreeNode();
            SelectedNode = new TreeNode();
            InitializeComponent();
            this.Icon = Routines.GetWindowIcon();
            // Must follow `InitializeComponent`, which creates `tvIcon`.
            LoadTreeIcons();
            ccbRefresh.ButtonBackGroundImage = Routines
                                              .GetImage("200");
            HpqcIntegration = new DorveVo();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so controls, icons and `HpqcIntegration` exist
        /// before domain and project are stored.
        /// </summary>
        public frmHPQCLinkTests(string Domain, string Project)
            : this()
        {
            this.mDomain = Domain;
            this.mProject = Project;
        }

        #region events and methods

        private void frmHPQCLinkTests_Load(object sender, EventArgs e)
        {
            try
            {

                // Add is later enabled only when a test node (image index 1) is clicked; Remove
                // only once the selected list has items.
                ccbAdd.ButtonEnabled = false;
                ccbRemove.ButtonEnabled = false;

                // `ShowWait` pumps messages so the wait label paints before the blocking tree
                // fetch.
                ShowWait(true);

                if (!string.IsNullOrEmpty(mDomain) && !string.IsNullOrEmpty(mProject))
                {
                    HpqcIntegration.ValidateHPQCSettings(mDomain, mProject);
                    HpqcIntegration.FillTestsTree(test_tree);
                    HpqcIntegration.Disconnect();
                }

                ShowWait(false);

                Filltestslist();

                if (lstSelectedTests.Items.Count > 0)
                {
                    ccbRemove.ButtonEnabled = true;
                }
            }
            catch (Exception ex)
            {
                // If any server step throws, this catch also skips `ShowWait(false)` and
                // `Filltestslist`, so the wait label stays up and both lists stay empty.
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to load form.", string.Empty, ex);
            }
        }

        /// <summary>
        /// Images are appended in a fixed order, and tree nodes' image indices point into this
        /// list, so the handlers' test for index 1 depends on this order. An image that fails to
        /// load shifts later ones down one position.
        /// </summary>
        private void LoadTreeIcons()
        {
            Image tmpImage = Automation.Common.Routines.GetImage("153");
            if (tmpImage != null)
            {
                tvIcon.Images.Add(tmpImage);
            }

            tmpImage = Automation.Common.Routines.GetImage("183");
            if (tmpImage != null)
            {
                tvIcon.Images.Add(tmpImage);
            }

            tmpImage = Automation.Common.Routines.GetImage("213");
            if (tmpImage != null)
            {
                tvIcon.Images.Add(tmpImage);
            }
        }

        /// <summary>
        /// A single click enables Add only on a test node. A right-click also sets the menu: a test
        /// node can't get a new folder, the node titled "Root" can't get a new test, and any other
        /// node allows both.
        /// </summary>
        private void test_tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Node.ImageIndex.Equals(1))
                {
                    ccbAdd.ButtonEnabled = true;
                }
                else
                {
                    ccbAdd.ButtonEnabled = false;
                }

                if (e.Button.Equals(MouseButtons.Right))
                {
                    createNewFolderToolStripMenuItem.Enabled = true;
                    newTestToolStripMenuItem.Enabled = true;
                    if (e.Node.ImageIndex.Equals(1))
                    {
                        createNewFolderToolStripMenuItem.Enabled = false;
                    }
                    else
                        if (e.Node.Text.Equals("Root"))
                        {
                            newTestToolStripMenuItem.Enabled = false;
                        }

                    mRightclickedNode = e;
                    // Selecting the right-clicked node makes it the target of the menu's Refresh,
                    // which reads `test_tree.SelectedNode`.
                    test_tree.SelectedNode = e.Node;
                    cmsAddItems.Show(System.Windows.Forms.Cursor.Position);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to display a context menu on clicking a node.", string.Empty, ex);
            }

        }

        /// <summary>
        /// Loads a folder's children from the server straight into the node, and shows a notice
        /// when the node still has no children afterwards.
        /// </summary>
        private void FillSubjectFolders(TreeNode node)
        {
            try
            {

                if (!string.IsNullOrEmpty(mDomain) && !string.IsNullOrEmpty(mProject))
                {
                    HpqcIntegration.ValidateHPQCSettings(mDomain, mProject);
                    HpqcIntegration.FillSubjectFolders(node);
                    HpqcIntegration.Disconnect();
                    if (node.Nodes.Count <= 0)
                    {
                        MessageBox.Show("There are no tests in this folder.", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to fill subject folders.", string.Empty, ex);

            }
        }

        /// <summary>
        /// A double-click on a folder reloads its contents from the server, while on a test node it
        /// only enables Add; New Test reuses this handler to reload a folder.
        /// </summary>
        private void test_tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            try
            {
                if (e.Node.ImageIndex.Equals(1))
                {
                    ccbAdd.ButtonEnabled = true;
                }
                else
                {
                    ccbAdd.ButtonEnabled = false;
                    FillSubjectFolders(e.Node);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to fill subject folders.", string.Empty, ex);
            }
        }

        /// <summary>
        /// Example: with "Root\Suite" selected, Refresh stores that path and node, starts the
        /// loader that fills `filterNode`, and starts the merge thread that waits for it. A click
        /// while the flag is set does nothing. If no node is selected, reading `FullPath` throws,
        /// and the catch resets the flag.
        /// </summary>
        private void StartFillTestList()
        {
            try
            {
                if (isFillingTests == false)
                {
                    isFillingTests = true;
                    myNodePath = test_tree.SelectedNode.FullPath;
                    SelectedNode = test_tree.SelectedNode;
                    thrdFillTests = thrdFillList = null;
                    // `tmrFillTestList_Tick` runs here as the loader thread's body.
                    thrdFillTests = new Thread(new ThreadStart(tmrFillTestList_Tick));
                    thrdFillTests.Start();
                    thrdFillList = new Thread(new ThreadStart(thrdFillList_Tick));
                    thrdFillList.Start();
                }
            }
            catch (Exception ex)
            {
                isFillingTests = false;
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to start filling of the test list using the thread method.", string.Empty, ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread: it waits until the loader ends, then merges the fetched nodes
        /// into the stored node on the UI thread.
        /// </summary>
        private void thrdFillList_Tick()
        {
            try
            {
                if (thrdFillTests != null)
                {
                    // `filterNode` is complete only once the loader thread has ended.
                    while (thrdFillTests.IsAlive) { }

                    if (filterNode.Nodes.Count > 0)
                    {
                        // The nodes are copied out and `filterNode` is cleared so they lose their
                        // parent; WinForms rejects adding a node that already belongs to another
                        // collection. The next refresh also starts from an empty scratch node.
                        TreeNode[] myTreeNodeArray = new TreeNode[filterNode.Nodes.Count];
                        filterNode.Nodes.CopyTo(myTreeNodeArray, 0);
                        filterNode.Nodes.Clear();
                        // Tree controls may only be changed on the UI thread, so the merge is
                        // marshalled through `Invoke`.
                        this.Invoke((MethodInvoker)delegate
                        {
                            TreeNode[] tnArray;
                            foreach (TreeNode tn in myTreeNodeArray)
                            {
                                // A fetched node is added if no child has its name, or if exactly
                                // one does and that one is not a test (index 1). Example: if an
                                // existing "Login" child is a test, the new "Login" is skipped; if
                                // the existing one is a folder, a second "Login" is added.
                                tnArray = SelectedNode.Nodes.Find(tn.Name, false);
                                if (tnArray.Length == 0) { SelectedNode.Nodes.Add(tn); }
                                else if (tnArray.Length == 1 && tnArray[0].ImageIndex != 1) { SelectedNode.Nodes.Add(tn); }
                            }
                            SelectedNode.Expand();
                        });
                    }
                    else
                    {

                        // Reached when the loader returned nothing, which also happens when it was
                        // skipped or threw.
                        MessageBox.Show("There are no tests in this folder.", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to execute tasks after filling the test list using thread method.", string.Empty, ex);
            }
            finally
            {
                // Runs even after an error, so another refresh can start.
                isFillingTests = false;
            }
        }

        /// <summary>
        /// Loader body: fills `filterNode` for the stored path and touches no controls.
        /// </summary>
        private void tmrFillTestList_Tick()
        {
            try
            {
                if (!string.IsNullOrEmpty(mDomain) && !string.IsNullOrEmpty(mProject))
                {
                    HpqcIntegration.ValidateHPQCSettings(mDomain, mProject);
                    HpqcIntegration.FillTests(filterNode, myNodePath);
                    HpqcIntegration.Disconnect();
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to fill tests for the test list using thread method.", string.Empty, ex);
            }
        }

        /// <summary>
        /// Splits the run suite's tests on `TestName`. Tests without a name go to the available
        /// list. Named tests go to the selected list with the name as their second column. Both
        /// lists use the short path as item text, which Add matches against.
        /// </summary>
        private void Filltestslist()
        {
            try
            {
                for (int i = 0; i < Runsuite.TestFiles.Length; i++)
                {
                    string testname = Routines.ConvertToShortPath(Runsuite.TestFiles[i].TestFilePath);
                    if (string.IsNullOrEmpty(Runsuite.TestFiles[i].TestName))
                    {
                        lstAvailableTests.Items.Add(testname);
                    }
                    else
                    {
                        ListViewItem tmpItem = new ListViewItem();
                        tmpItem.Text = testname;
                        tmpItem.SubItems.Add(Runsuite.TestFiles[i].TestName);
                        lstSelectedTests.Items.Add(tmpItem);
                    }
                }

                lstAvailableTests.Refresh();
                lstSelectedTests.Refresh();
                if (lstAvailableTests.Items.Count > 0)
                    lstAvailableTests.Items[0].Selected = true;

                if (lstSelectedTests.Items.Count > 0)
                    lstSelectedTests.Items[0].Selected = true;

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to fill tests in the list.", string.Empty, ex);
            }
        }

        /// <summary>
        /// Looks up the run-suite file whose short path equals the selected available item and
        /// links it to the test set under the selected tree folder. On success the item moves to
        /// the selected list, with the folder path as its second column.
        /// </summary>
        private void ccbAdd_OnButtonClick(object sender, EventArgs e)
        {
            int ix = 0;
            try
            {
                if (lstAvailableTests.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Please select the test to be added to the selected tests list.", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (test_tree.SelectedNode == null)
                {
                    MessageBox.Show("Please select the destination folder.", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    while (ix < Runsuite.TestFiles.Length)
                    {
                        string tmpTestFileName = Routines.ConvertToShortPath(Runsuite.TestFiles[ix].TestFilePath);
                        // The folder's tree path is what the link step receives as the
                        // destination.
                        string destinationFolderPath = test_tree.SelectedNode.FullPath;

                        if (tmpTestFileName.Equals(lstAvailableTests.SelectedItems[0].Text))
                        {
                            string status = string.Empty;

                            if (!string.IsNullOrEmpty(mDomain) && !string.IsNullOrEmpty(mProject))
                            {
                                status = HpqcIntegration.ValidateHPQCSettings(mDomain, mProject);
                                HpqcIntegration.LinkedTestPath = destinationFolderPath;
                                HpqcIntegration.LinkedTestSetPath = Runsuite.TestSet;
                                // The link runs only if validation returned a null or empty
                                // status; the same check then decides success.
                                if (string.IsNullOrEmpty(status))
                                    status = HpqcIntegration.AddTestToTestSet();
                                HpqcIntegration.Disconnect();

                                if (string.IsNullOrEmpty(status))
                                {
                                    ListViewItem testItem = new ListViewItem();
                                    testItem.Text = lstAvailableTests.SelectedItems[0].Text;
                                    testItem.SubItems.Add(destinationFolderPath);
                                    lstSelectedTests.Items.Add(testItem);
                                    lstAvailableTests.SelectedItems[0].Remove();
                                    MessageBox.Show("The test" + tmpTestFileName + "has been successfully linked to the Test set " + destinationFolderPath + " in HPQC.", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(string.Format("Failed to link the selected test(s) to the {0}.", destinationFolderPath), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            // Leaves after the first matching file, whether or not it was linked.
                            break;
                        }
                        ix++;
                    }
                }

                // After any outcome, the first item of each list is reselected so
                // `SelectedItems[0]` is ready for the next Add or Remove.
                lstAvailableTests.Refresh();
                lstSelectedTests.Refresh();
                if (lstAvailableTests.Items.Count == 0)
                {
                    ccbAdd.ButtonEnabled = false;
                }
                else
                {
                    lstAvailableTests.Items[0].Selected = true;
                }

                if (lstSelectedTests.Items.Count > 0)
                {
                    lstSelectedTests.Items[0].Selected = true;
                    ccbRemove.ButtonEnabled = true;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to link the selected tests to the Test set in HPQC.", string.Empty, ex);
            }

        }

        /// <summary>
        /// Moves every selected row back to the available list using only its text. No server call
        /// is made, and the row's second column is dropped.
        /// </summary>
        private void ccbRemove_OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (lstSelectedTests.SelectedItems.Count > 0)
                {
                    while (lstSelectedTests.SelectedItems.Count > 0)
                    {
                        lstAvailableTests.Items.Add(lstSelectedTests.SelectedItems[0].Text);
                        lstSelectedTests.SelectedItems[0].Remove();
                    }
                }

                lstAvailableTests.Refresh();
                lstSelectedTests.Refresh();

                if (lstAvailableTests.Items.Count > 0)
                {
                    lstAvailableTests.Items[0].Selected = true;
                    ccbAdd.ButtonEnabled = true;
                }

                if (lstSelectedTests.Items.Count == 0)
                {
                    ccbRemove.ButtonEnabled = false;
                }
                else
                {
                    lstSelectedTests.Items[0].Selected = true;

                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed while unlinking the test(s) from the Test set is HPQC.", string.Empty, ex);
            }

        }

        /// <summary>
        /// Blanks column 1 of every viewer row, then fills it back in for each selected test, so
        /// rows whose test isn't in the selected list end up empty.
        /// </summary>
        private void ccpLinkTests_OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                ListViewItem.ListViewSubItem emptySubItem = new ListViewItem.ListViewSubItem() { Text = "" };

                // Assumes every viewer row already has at least two columns, since index 1 is
                // replaced in place.
                for (int ix = 0; ix < hpqcViewer.LstviewHPQC.Items.Count; ix++)
                {
                    hpqcViewer.LstviewHPQC.Items[ix].SubItems[1] = emptySubItem;

                }

                foreach (var item in lstSelectedTests.Items)
                {
                    ListViewItem myItem = item as ListViewItem;
                    // The viewer's rows are keyed by short path, and a missing key gives null.
                    // Every selected test must therefore already be listed in the viewer, or the
                    // save stops here and the exception is logged.
                    hpqcViewer.LstviewHPQC.Items[myItem.Text].SubItems[1] = myItem.SubItems[1];

                }

                hpqcViewer.LstviewHPQC.Refresh();
                // Reached only when no row failed; after an exception `IsSaved` is not set and the
                // form stays open.
                hpqcViewer.IsSaved = true;
                Close();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to add linked tests to the viewer and save.", string.Empty, ex);

            }

        }

        private void ccpLinkTests_OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// `DoEvents` shows or hides the label at once, even when the UI thread is about to block.
        /// </summary>
        private void ShowWait(bool wait)
        {
            lblStatus.Visible = wait;
            Application.DoEvents();
        }

        /// <summary>
        /// The folder path and option are set on the shared integration object before `FrmNew`
        /// receives it; `CreateNewTestLabActivity` then calls `CreateNewItem` on that same object.
        /// </summary>
        private void createNewFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                string newFolder = string.Empty;
                HpqcIntegration.FolderPath = mRightclickedNode.Node.FullPath;
                HpqcIntegration.Option = Options.NewTestFolder.ToString();
                FrmNew frmNew = new FrmNew();
                frmNew.hpqc = HpqcIntegration;
                if (frmNew.ShowDialog() == DialogResult.OK)
                {
                    newFolder = CreateNewTestLabActivity();
                }
                frmNew.Dispose();

                // `newFolder` also stays empty when the dialog is cancelled, so the node is
                // reloaded in that case too.
                if (string.IsNullOrEmpty(newFolder))
                {
                    FillSubjectFolders(mRightclickedNode.Node);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to create a new test folder in the selected hierarchy.", string.Empty, ex);
            }
        }

        /// <summary>
        /// Same flow as New Folder, but with the test option; the reload goes through the
        /// double-click handler.
        /// </summary>
        private void newTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string newTest = string.Empty;
                HpqcIntegration.FolderPath = mRightclickedNode.Node.FullPath;
                HpqcIntegration.Option = Options.NewTest.ToString();
                FrmNew frmNew = new FrmNew();
                frmNew.hpqc = HpqcIntegration;
                if (frmNew.ShowDialog() == DialogResult.OK)
                {
                    newTest = CreateNewTestLabActivity();
                }
                frmNew.Dispose();

                if (string.IsNullOrEmpty(newTest))
                {
                    // Passes a null sender and the stored right-click args; a folder node is
                    // reloaded, while a test node only has Add enabled.
                    test_tree_NodeMouseDoubleClick(null, mRightclickedNode);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to create a new test in the selected hierarchy.", string.Empty, ex);
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartFillTestList();
        }

        /// <summary>
        /// Returns validation's status if it is not empty, else `CreateNewItem`'s status. On an
        /// exception, or when domain or project is missing, it returns whatever status held at that
        /// point.
        /// </summary>
        private string CreateNewTestLabActivity()
        {
            string status = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(mDomain) && !string.IsNullOrEmpty(mProject))
                {
                    status = HpqcIntegration.ValidateHPQCSettings(mDomain, mProject);
                    if (string.IsNullOrEmpty(status))
                        status = HpqcIntegration.CreateNewItem();
                    HpqcIntegration.Disconnect();
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to create a new test in the folder.", string.Empty, ex);
            }

            return status;
        }

        private void ccbRefresh_OnButtonClick(object sender, EventArgs e)
        {
            StartFillTestList();
        }


        /// <summary>
        /// F1 works from any control because the designer sets `KeyPreview`.
        /// </summary>
        private void frmHPQCLinkTests_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Routines.ShowHelp(5009, false);
            }
        }


        /// <summary>
        /// Aborting the threads keeps them from touching HPQC or calling Invoke on a disposed form
        /// after close.
        /// </summary>
        private void frmHPQCLinkTests_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Each reference is cleared once its thread is stopped, so no later check sees a
                // finished thread.
                if (thrdFillList != null)
                {
                    if (thrdFillList.IsAlive)
                    {
                        thrdFillList.Abort();
                    }
                    thrdFillList = null;
                }

                if (thrdFillTests != null)
                {
                    if (thrdFillTests.IsAlive)
                    {
                        thrdFillTests.Abort();
                    }
                    thrdFillTests = null;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.MSAccessIntegration, Automation.Common.Log.LogTypes.Exception, "Failed to release all resources used by each thread instance.", string.Empty, ex);
            }
        }

        #endregion
    }
}
