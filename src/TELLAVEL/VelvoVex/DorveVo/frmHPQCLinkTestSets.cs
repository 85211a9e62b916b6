/*
 * Shows a dialog for browsing test set folders in a repository tree and linking a chosen test set
 * to a RunSuite. The domain and project given to the three-argument constructor gate the
 * connecting methods. If either is empty, they skip their work. Each of those methods validates
 * settings on the shared hpqc object, does its work, then disconnects. On load, a timer starts the
 * BackgroundWorker, which marshals the first tree fill back to the UI thread. LoadTestSets uses
 * two plain threads instead: one fills the scratch node found, and the other waits for it and
 * merges the results under root. OK copies domain, project and the selected test set's path into
 * Runsuite.Properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TELLAVEL.VelvoVex.DorveVo;
using Automation;
using Automation.Common;
using Automation.Core.CommonFiles.RunSuite;


namespace TELLAVEL.VelvoVex.DorveVo
{
    public partial class frmHPQCLinkTestSets : Form
    {
        /// <summary>
        /// Gates timer1_Tick so the first tick only arms it and the second one starts the tree
        /// load. JobCompleted sets it back to false.
        /// </summary>
        private bool first = false;
        /// <summary>
        /// Must be assigned by the caller before OK is pressed, because btnOK_OnButtonClick writes
        /// into its Properties and a null value only produces a logged exception.
        /// </summary>
        private Automation.Core.CommonFiles.RunSuite.RunSuite _Runsuite;

        public Automation.Core.CommonFiles.RunSuite.RunSuite Runsuite
        {
            get { return _Runsuite; }
            set { _Runsuite = value; }
        }
        /// <summary>
        /// Full path of the node being refreshed. LoadTestSets captures it on the UI thread so that
        /// GetRepository can read it from its own thread.
        /// </summary>
        private string _selectedfullpath = string.Empty;
        /// <summary>
        /// Scratch parent filled by GetRepository on productThread. waitTest empties it into root,
        /// so it holds children only between those two steps.
        /// </summary>
        TreeNode found = new TreeNode();
        /// <summary>
        /// The node that the results in found are merged into. LoadTestSets sets it from the
        /// selected node.
        /// </summary>
        TreeNode root = new TreeNode();
        /// <summary>
        /// Carries the filltree and click jobs. The busy check at each start keeps at most one of
        /// them running, because RunWorkerAsync throws if the worker is already busy.
        /// </summary>
        private BackgroundWorker backworker;
        public frmHPQCLinkTestSets()
        {
            InitializeComponent();
            this.Icon = Automation.Common.Routines.GetWindowIcon();



            // Adds the images in a fixed order, so image index 1, which the rest of the form
            // treats as the test-set marker, belongs to the second image that loaded.
            addicons();


            


            this.btnRefresh.ButtonBackGroundImage = Automation.Common.Routines.GetImage("AATFs.bmpnac");

            backworker = new BackgroundWorker();
            backworker.WorkerReportsProgress = true;
            backworker.WorkerSupportsCancellation = true;

            backworker.DoWork += new DoWorkEventHandler(RunBackgroundJob);
            backworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(JobCompleted);

            // One DorveVo instance is shared by every handler and by FrmNew. Its FolderPath and
            // Option therefore keep whatever the last menu action set.
            hpqc = new DorveVo();
        }
        /// <summary>
        /// The only shown way to set DomainName, ProjectName and TestSetPath. With the
        /// parameterless constructor they stay empty, and every repository load is skipped.
        /// </summary>
        public frmHPQCLinkTestSets(string Domain , string Project , string LinkToTestSets):this()
        {
            DomainName = Domain;
            ProjectName = Project;
            TestSetPath = LinkToTestSets;
        }

        /// <summary>
        /// An image that fails to load is skipped rather than replaced. For example, if the first
        /// image is missing, the second slides to index 0 and index 1 no longer marks test sets.
        /// </summary>
        private void addicons()
        {
           

            System.Drawing.Image image = Automation.Common.Routines.GetImage("folders.GIFnac");

            if (image != null)
            {
                this.imlTreeIcons.Images.Add(image);
            }
            image = Automation.Common.Routines.GetImage("Temas.gifnac");
            if (image != null)
            {
                this.imlTreeIcons.Images.Add(image);
            }
            image = Automation.Common.Routines.GetImage("CreateSnapShot.bmpnac");
            if (image != null)
            {
                this.imlTreeIcons.Images.Add(image);
            }
        }
        /// <summary>
        /// Runs once any worker job ends, including a double-click job. It stops the timer and
        /// resets first, so the initial load is not started again.
        /// </summary>
        void JobCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timer1.Enabled = false;
            first = false;
            ShowLoadingLabel(false);
            
        }

        /// <summary>
        /// Assigned in the parameterless constructor, which the other constructor chains to.
        /// </summary>
        public DorveVo hpqc
        {
            get;
            set;
        }

        /// <summary>
        /// Runs on the worker thread. p[0] holds the Action, and p[1] holds the mouse event for the
        /// click cases. Each branch marshals its real work back to the UI thread.
        /// </summary>
        private void RunBackgroundJob(object sender, DoWorkEventArgs e)
        {
            Object[] p = e.Argument as Object[];
            Action name = (Action)p[0];

            switch (name)
            {
                case Action.filltree:
                    LoadTree();
                    break;
                case Action.click:
                    LoadFolders((TreeNodeMouseClickEventArgs)p[1]);
                    break;
                case Action.doubleclick:
                    LoadTestSets((TreeNodeMouseClickEventArgs)p[1]);
                    break;
            }
        }

        /// <summary>
        /// The timer is only enabled here. Deferring the fill to a tick lets the form appear before
        /// the repository is contacted.
        /// </summary>
        private void frmHPQCLinkTestSets_Load(object sender, EventArgs e)
        {
            this.txtDomain.Text = TestSetPath;
            timer1.Enabled = true;
        }



        /// <summary>
        /// Only right clicks are handled. They select the clicked node, because LoadTestSets later
        /// reads SelectedNode, and they store the event in rightPress for the menu handlers.
        /// </summary>
        private void tvTestSets_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            try
            {
                if (e.Button.Equals(MouseButtons.Right))
                {
                    newFolderToolStripMenuItem.Enabled = true;
                    newTestSetToolStripMenuItem.Enabled = true;
                    // Test set nodes (image 1) can't hold a new folder, and Root can't take a
                    // new test set. Both items are re-enabled first so state from an earlier
                    // right-click doesn't carry over.
                    if (e.Node.ImageIndex.Equals(1))
                    {
                        newFolderToolStripMenuItem.Enabled = false;
                    }
                    else if(e.Node.Text.Equals("Root"))
                    {
                        newTestSetToolStripMenuItem.Enabled = false;
                    }
                    rightPress = e;
                    this.tvTestSets.SelectedNode = e.Node;
                    contextMenuStrip1.Show(Cursor.Position);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.tvTestSets_NodeMouseClick", string.Empty, ex);
            }
        }

        /// <summary>
        /// Sends Action.click, so a double-click runs LoadFolders on the node. A double-click while
        /// a job is running is ignored.
        /// </summary>
        private void tvTestSets_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!backworker.IsBusy)
            {
                backworker.RunWorkerAsync(new Object[] { Action.click, e });
            }
        }

        /// <summary>
        /// Called on the worker thread. Invoke blocks that thread until MarshalLoad finishes on the
        /// UI thread, so the worker stays busy for the whole fill.
        /// </summary>
        private void LoadTree()
        {
            try
            {
                this.Invoke(new MethodInvoker(MarshalLoad));
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.Load", string.Empty, ex);
            }
        }

        /// <summary>
        /// Body of productThread. It writes only into found, and waitTest detects completion by
        /// watching this thread end. Exceptions are logged, which leaves found empty, so waitTest
        /// reports that no test sets were found.
        /// </summary>
        private void GetRepository()
        {
            try
            {
                if (!string.IsNullOrEmpty(DomainName) && !string.IsNullOrEmpty(ProjectName))
                {
                    hpqc.ValidateHPQCSettings(DomainName, ProjectName);
                    hpqc.FillTestSets(found, _selectedfullpath);
                    hpqc.Disconnect();

                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.GetRepository", string.Empty, ex);

            
            }
        }

        /// <summary>
        /// Safe to call from the worker or from the UI thread, because Invoke on the UI thread runs
        /// the delegate directly. The empty-children message also appears when the domain or
        /// project is missing, because the node then stays unfilled.
        /// </summary>
        private void LoadFolders(TreeNodeMouseClickEventArgs e)
        {
            MethodInvoker act = delegate
            {
                if (!string.IsNullOrEmpty(DomainName) && !string.IsNullOrEmpty(ProjectName))
                {

                    hpqc.ValidateHPQCSettings(DomainName, ProjectName);
                    hpqc.FillRootFolders(e.Node);
                    hpqc.Disconnect();

                }
                if (e.Node.Nodes.Count <= 0)
                {
                    MessageBox.Show("No Test Sets Found", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            };
            try
            {
                this.Invoke(act);
            }
            catch (Exception ex)
            {
            
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.LoadFolders", string.Empty, ex);
            }
        }

        /// <summary>
        /// The e argument is not read. The node comes from SelectedNode, so btnRefresh can pass
        /// null. If nothing is selected, the exception is logged and isbusy is cleared again.
        /// </summary>
        private void LoadTestSets(TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // isbusy stays true until waitTest's finally block, so a second call while the
                // threads run does nothing.
                if(!isbusy)
                {
                isbusy = true;
            _selectedfullpath = this.tvTestSets.SelectedNode.FullPath;
            root =  this.tvTestSets.SelectedNode;
            // start the Actual thread that fills the treeview
            productThreadtree = productThread = null;

            // GetRepository must start before waitTest reads productThread. Otherwise waitTest
            // would see null and skip the merge.
            productThread =
                new Thread(new ThreadStart(GetRepository));

            productThread.Start();

            productThreadtree =
                new Thread(new ThreadStart(waitTest));

            productThreadtree.Start();
            }
                }
            catch (Exception ex)
            {
                isbusy = false;
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.LoadTestSets", string.Empty, ex); 
            }
        }

        Thread productThread;
        Thread productThreadtree;

        /// <summary>
        /// Called on the UI thread from the timer and from JobCompleted. DoEvents repaints the
        /// label at once, before the UI thread blocks in MarshalLoad.
        /// </summary>
        void ShowLoadingLabel(bool visible)
        {
            lblLoading.Visible = visible;
            Application.DoEvents();
        }

        /// <summary>
        /// Ticks every 200 ms. Tick 1 only sets first, and tick 2 shows the label and starts
        /// filltree. Later ticks find the worker busy until JobCompleted stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (first)
            {
                if(!backworker.IsBusy)
                {
                ShowLoadingLabel(true);
                backworker.RunWorkerAsync(new Object[] { Action.filltree });
                }
            }
            first = true;
        }

        /// <summary>
        /// The selected node must carry image index 1. With no selection the null reference is
        /// logged, and nothing is linked.
        /// </summary>
        private void btnOK_OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (this.tvTestSets.SelectedNode.ImageIndex!=1)
                {
                    MessageBox.Show("Please select a test set", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Runsuite.Properties.ProjectName = ProjectName;
                    Runsuite.Properties.DomainName = DomainName;
                    Runsuite.Properties.TestSet = this.tvTestSets.SelectedNode.FullPath;
                    this.txtProject.Text = Runsuite.Properties.TestSet;
                    // txtDomain holds the TestSetPath passed in, because the Load handler copied
                    // it there.
                    MessageBox.Show("Project Type : " + this.txtDomain.Text + ". '" + Runsuite.Properties.TestSet + "'" + " has been linked to the current workspace.", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);


                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.btnOK_OnButtonClick", string.Empty, ex); 
            }

            
        }

        /// <summary>
        /// RunBackgroundJob never reads CancellationPending, so CancelAsync only sets that flag.
        /// </summary>
        private void btnCancel_OnButtonClick(object sender, EventArgs e)
        {
            Close();
            if(backworker.IsBusy)
            {
                backworker.CancelAsync();
            }
        }

        /// <summary>
        /// rightPress comes from the last right click, which is the only place the context menu is
        /// shown. err stays empty when the dialog is cancelled, so the node is reloaded in that
        /// case too.
        /// </summary>
        private void newFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                string err = string.Empty;
                hpqc.FolderPath = rightPress.Node.FullPath;

                hpqc.Option = Options.NewTestSetFolder.ToString();

                FrmNew frmnew = new FrmNew();
                frmnew.hpqc = hpqc;
                if (frmnew.ShowDialog() == DialogResult.OK)
                {
                    err = ValidateandCreatenew();
                }
                frmnew.Dispose();
                if (string.IsNullOrEmpty(err))
                {
                    
                    // Runs on the UI thread here, so the folder fill blocks the dialog until it is
                    // done.
                    LoadFolders(rightPress);
                }
            }


            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.newFolderToolStripMenuItem_Click", string.Empty, ex); 
            }
        
        }
        TreeNodeMouseClickEventArgs rightPress = null;
        
        /// <summary>
        /// The right click already made rightPress.Node the SelectedNode, so LoadTestSets refreshes
        /// the node the menu was opened on.
        /// </summary>
        private void newTestSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                string err = string.Empty;
                hpqc.FolderPath = rightPress.Node.FullPath;

                hpqc.Option = Options.NewTestSet.ToString();

                FrmNew frmnew = new FrmNew();
                frmnew.hpqc = hpqc;
                if (frmnew.ShowDialog() == DialogResult.OK)
                {
                    err = ValidateandCreatenew();
                }
                frmnew.Dispose();
                if (string.IsNullOrEmpty(err))
                {
                    LoadTestSets(rightPress);
                }

            }


            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.newTestSetToolStripMenuItem_Click", string.Empty, ex); 
            }
        
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadTestSets(rightPress);


        }

        /// <summary>
        /// An empty return means success: settings were valid and CreateNewItem returned nothing.
        /// It is also empty when the domain or project is missing or an exception was logged, and
        /// the callers then reload as if creation had worked.
        /// </summary>
        private string ValidateandCreatenew()
        {
            string err = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(DomainName) && !string.IsNullOrEmpty(ProjectName))
                {
                    err = hpqc.ValidateHPQCSettings(DomainName, ProjectName);
                    if (string.IsNullOrEmpty(err))
                    err =  hpqc.CreateNewItem();
                    hpqc.Disconnect();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.ValidateandCreatenew", string.Empty, ex); 
            }
            return err;
        }

        private void btnRefresh_OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                LoadTestSets(null);

            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.btnRefresh_OnButtonClick", string.Empty, ex); 
            }
        }
        /// <summary>
        /// Guards LoadTestSets against overlapping runs. It is cleared in waitTest's finally block,
        /// or in LoadTestSets' catch if starting the threads failed.
        /// </summary>
        bool isbusy { get; set; }

        /// <summary>
        /// Body of productThreadtree. It spins until productThread ends and then handles found. The
        /// finally block always clears isbusy, whatever happens above it.
        /// </summary>
        private void waitTest()
        {
            try
            {
                if (productThread != null)
                {
                    do

                    {

                    }
                    while (productThread.IsAlive);

                    if (found.Nodes.Count > 0)
                    {
                        // The nodes are copied out and found is cleared before merging. A TreeNode
                        // still owned by one collection cannot be added to another.
                        TreeNode[] myTreeNodeArray = new TreeNode[found.Nodes.Count];
                        found.Nodes.CopyTo(myTreeNodeArray, 0);
                        found.Nodes.Clear();

                        MethodInvoker action = delegate
                        {
                            TreeNode[] check;
                            foreach (var treenode in myTreeNodeArray)

                            {
                                // Matches by Name among root's direct children only. A new name is
                                // added. A single match that is a test set (image 1) is skipped.
                                // If two or more nodes match, nothing is added.
                                check = root.Nodes.Find(treenode.Name, false);

                                if (check.Length == 0)
                                {
                                    root.Nodes.Add(treenode);
                                }
                                else if (check.Length == 1)
                                {
                                    if (check[0].ImageIndex != 1)
                                    {
                                        root.Nodes.Add(treenode);
                                    }
                                }
                            }
                            root.Expand();

                        };
                        // Blocks this thread until the merge has run on the UI thread, so isbusy
                        // is cleared only after root has been updated.
                        this.Invoke(action);

                    }
                    else
                    {

                        MessageBox.Show("No Test Sets Found", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }



            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.waitTest", string.Empty, ex); 
            }
            finally
            {
                isbusy = false;
            }

        }


        /// <summary>
        /// KeyPreview is set on the form, so F1 reaches here even while a child control has focus.
        /// </summary>
        private void frmHPQCLinkTestSets_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Routines.ShowHelp(5009, false);
            }
        }

        /// <summary>
        /// Aborts both LoadTestSets threads if they are still running. The BackgroundWorker is left
        /// to Cancel, which only flags it.
        /// </summary>
        private void frmHPQCLinkTestSets_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            if (productThreadtree != null)
            {
                if (productThreadtree.IsAlive)
                {
                    productThreadtree.Abort();
                }
                productThreadtree = null;
            }
            if (productThread != null)
            {
                if (productThread.IsAlive)
                {
                    productThread.Abort();
                }
                productThread = null;
            }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Services, Log.LogTypes.Exception, "frmHPQCLinkTestSets.frmHPQCLinkTestSets_FormClosed", string.Empty, ex); 
            }
        }

        /// <summary>
        /// Runs on the UI thread through LoadTree's Invoke. FillTestSetsTree writes straight into
        /// tvTestSets, so no merge step follows.
        /// </summary>
        private void MarshalLoad()
        {
            if (!string.IsNullOrEmpty(DomainName) && !string.IsNullOrEmpty(ProjectName))
            {
                hpqc.ValidateHPQCSettings(DomainName, ProjectName);
                hpqc.FillTestSetsTree(this.tvTestSets);
                hpqc.Disconnect();
            }
        }
        /// <summary>
        /// Tags the first element of the worker argument array so RunBackgroundJob can choose the
        /// job.
        /// </summary>
        enum Action { filltree = 0, click, doubleclick }
        private string _DomainName = string.Empty;
        /// <summary>
        /// Empty by default. Every repository method here checks this property and ProjectName
        /// before connecting.
        /// </summary>
        private string DomainName
        {
            get
            {
                return _DomainName;
            }
            set
            {
                _DomainName = value;
            }
        }
        private string _ProjectName = string.Empty;
        private string ProjectName
        {
            get
            {
                return _ProjectName;
            }
            set
            {
                _ProjectName = value;
            }
        }
        private string _TestSetPath = string.Empty;
        /// <summary>
        /// Shown only in txtDomain and the OK message. The tree-loading code never reads it.
        /// </summary>
        private string TestSetPath
        {
            get
            {
                return _TestSetPath;
            }
            set
            {
                _TestSetPath = value;
            }
        }
    }
}
