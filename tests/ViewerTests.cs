using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Automation.Core.CommonFiles.RunSuite;
using TELLAVEL.VelvoVex.DorveVo;
using Xunit;

namespace HPQC.Tests
{
    /// <summary>The jobs of the viewer and its two link dialogs, run from the example host's viewer.</summary>
    public class ViewerTests : QcTest
    {
        private const string Smoke = @"Root\Release 1\Smoke";

        [Fact]
        public void ConnectListsTheServersDomainsAndProjects()
        {
            HPQCViewer viewer = Viewer(new RunSuite(@"C:\Tests\login.atmx"));

            Assert.Equal(new[] { "DEFAULT" }, viewer.cmbDomains.Items.Cast<string>());
            Ui.Until(() => viewer.cmbProjects.Items.Count > 0);
            Assert.Equal(new[] { "Demo" }, viewer.cmbProjects.Items.Cast<string>());
        }

        /// <summary>The test lab dialog, once its tree is loaded.</summary>
        private static void WhenLoaded(Action<frmHPQCLinkTestSets, TreeView> script)
        {
            Ui.When<frmHPQCLinkTestSets>(
                dialog => Ui.Get<TreeView>(dialog, "tvTestSets").Nodes.Count > 0 && !Ui.Get<BackgroundWorker>(dialog, "backworker").IsBusy,
                dialog => script(dialog, Ui.Get<TreeView>(dialog, "tvTestSets")));
        }

        /// <summary>The test plan dialog, once its tree and lists are loaded.</summary>
        private static void WhenLoaded(Action<frmHPQCLinkTests, TreeView> script)
        {
            Ui.When<frmHPQCLinkTests>(
                dialog => Ui.Get<ListView>(dialog, "lstAvailableTests").Items.Count + Ui.Get<ListView>(dialog, "lstSelectedTests").Items.Count > 0,
                dialog => script(dialog, Ui.Get<TreeView>(dialog, "test_tree")));
        }

        /// <summary>Selects the folder and presses the dialog's Refresh button, which lists its items.</summary>
        private static TreeNode Refreshed(Form dialog, TreeView tree, string path)
        {
            TreeNode folder = Ui.Node(tree, path);
            tree.SelectedNode = folder;
            Ui.Click(Ui.Get<Button>(dialog, dialog is frmHPQCLinkTests ? "ccbRefresh" : "btnRefresh"));
            Ui.Until(() => folder.Nodes.Count > 0);
            return folder;
        }

        [Fact]
        public void TheTestLabDialogBrowsesFoldersAndTestSets()
        {
            HPQCViewer viewer = Viewer(new RunSuite(@"C:\Tests\login.atmx"));
            string[] root = null, release = null;
            WhenLoaded((frmHPQCLinkTestSets dialog, TreeView tree) =>
            {
                root = Ui.Children(tree.Nodes[0]);
                Ui.DoubleClick(tree, Ui.Node(tree, @"Root\Release 1"));
                Ui.Until(() => Ui.Messages.Count == 1);
                release = Ui.Children(Refreshed(dialog, tree, @"Root\Release 1"));
                // Cancel while the folder still loads.
                Ui.DoubleClick(tree, Ui.Node(tree, @"Root\Release 1"));
                Ui.Click(Ui.Get<Button>(dialog, "btnCancel"));
                Ui.Until(() => !Ui.Get<BackgroundWorker>(dialog, "backworker").IsBusy);
            });

            Ui.Click(Ui.Get<Button>(viewer, "btnLinkTestSets"));

            Assert.Equal(new[] { "Release 1" }, root);
            Assert.Equal(new[] { "No Test Sets Found" }, Ui.Messages);
            Assert.Equal(new[] { "Smoke Extended", "Smoke" }, release);
        }

        [Fact]
        public void OkOnATestSetLinksTheRunSuiteAndTheViewerShowsIt()
        {
            RunSuite suite = new RunSuite(@"C:\Tests\login.atmx", @"C:\Tests\pay.atmx");
            HPQCViewer viewer = Viewer(suite);
            WhenLoaded((frmHPQCLinkTestSets dialog, TreeView tree) =>
            {
                Refreshed(dialog, tree, @"Root\Release 1");
                Ui.Click(Ui.Get<Button>(dialog, "btnOK"));
                tree.SelectedNode = Ui.Node(tree, Smoke);
                Ui.Click(Ui.Get<Button>(dialog, "btnOK"));
                Ui.Click(Ui.Get<Button>(dialog, "btnCancel"));
            });

            Ui.Click(Ui.Get<Button>(viewer, "btnLinkTestSets"));

            Assert.Equal("Please select a test set", Ui.Messages[0]);
            Assert.Equal(Smoke, suite.TestSet);
            Assert.Equal("Demo", suite.Properties.ProjectName);
            Assert.Equal(Smoke, viewer.txtlinkedtovalue.Text);
            Assert.Equal("Unlink", Ui.Get<Button>(viewer, "btnLinkTestSets").Text);
            Assert.Equal(new[] { "login.atmx", "pay.atmx" }, viewer.LstviewHPQC.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(Smoke, RunSuite.Load(SuiteFile).TestSet);
        }

        [Fact]
        public void UnlinkClearsTheSuitesLinks()
        {
            RunSuite suite = Linked(Smoke, @"Subject\Login\Valid login");
            HPQCViewer viewer = Viewer(suite);
            Ui.Answer("Yes");

            Ui.Click(Ui.Get<Button>(viewer, "btnLinkTestSets"));

            Assert.Equal("", suite.TestSet);
            Assert.Equal("", suite.TestFiles[0].TestName);
            Assert.Equal("Nil", viewer.txtlinkedtovalue.Text);
            Assert.Empty(viewer.LstviewHPQC.Items);
            Assert.Equal("", RunSuite.Load(SuiteFile).TestFiles[0].TestName);
        }

        private static Button Panel(frmHPQCLinkTests dialog, string button)
        {
            return Ui.Get<Control>(dialog, "ccpLinkTests").Controls.OfType<Button>().Single(b => b.Text == button);
        }

        [Fact]
        public void TheTestPlanDialogBrowsesFoldersAndTests()
        {
            HPQCViewer viewer = Viewer(Linked(Smoke, ""));
            string[] subject = null, login = null;
            WhenLoaded((frmHPQCLinkTests dialog, TreeView tree) =>
            {
                subject = Ui.Children(tree.Nodes[0]);
                Ui.DoubleClick(tree, Ui.Node(tree, @"Subject\Reports"));
                login = Ui.Children(Refreshed(dialog, tree, @"Subject\Login"));
                Ui.Click(Panel(dialog, "Cancel"));
            });

            Ui.Click(Ui.Get<Button>(viewer, "btnSaveHPQC"));

            Assert.Equal(new[] { "Login", "Checkout", "Reports" }, subject);
            Assert.Equal(new[] { "There are no tests in this folder." }, Ui.Messages);
            Assert.Equal(new[] { "Valid login", "Wrong password" }, login);
        }

        [Fact]
        public void AddRemoveAndSaveLinkTestFilesToQcTestsAndCancelLeavesThem()
        {
            // The name of the second file begins the first's: each link must reach its own row.
            RunSuite suite = new RunSuite(@"C:\Tests\login extended", @"C:\Tests\login") { TestSet = Smoke };
            suite.Properties.DomainName = "DEFAULT";
            suite.Properties.ProjectName = "Demo";
            HPQCViewer viewer = Viewer(suite);
            WhenLoaded((frmHPQCLinkTests dialog, TreeView tree) =>
            {
                ListView available = Ui.Get<ListView>(dialog, "lstAvailableTests"), selected = Ui.Get<ListView>(dialog, "lstSelectedTests");
                TreeNode login = Refreshed(dialog, tree, @"Subject\Login");
                foreach (TreeNode test in login.Nodes)
                {
                    available.Items[0].Selected = true;
                    Ui.Click(tree, test);
                    tree.SelectedNode = test;
                    Ui.Click(Ui.Get<Button>(dialog, "ccbAdd"));
                }
                selected.Items[0].Selected = true;
                selected.Items[1].Selected = false;
                Ui.Click(Ui.Get<Button>(dialog, "ccbRemove"));
                Assert.Equal(new[] { "login extended" }, available.Items.Cast<ListViewItem>().Select(i => i.Text));
                Ui.Click(Panel(dialog, "Save"));
            });
            WhenLoaded((frmHPQCLinkTests dialog, TreeView tree) =>
            {
                ListView selected = Ui.Get<ListView>(dialog, "lstSelectedTests");
                selected.Items[0].Selected = true;
                Ui.Click(Ui.Get<Button>(dialog, "ccbRemove"));
                Ui.Click(Panel(dialog, "Cancel"));
            });

            Ui.Click(Ui.Get<Button>(viewer, "btnSaveHPQC"));
            Ui.Click(Ui.Get<Button>(viewer, "btnSaveHPQC"));

            Assert.Equal(2, Ui.Messages.Count(m => m.Contains("successfully linked")));
            Assert.Equal(new[] { "", @"Subject\Login\Wrong password" }, RunSuite.Load(SuiteFile).TestFiles.Select(t => t.TestName));
            Assert.Equal(new[] { "3", "4" }, TestSet("Smoke").Elements("instance").Select(i => (string)i.Attribute("test")));
            Assert.Empty(TestSet("Smoke Extended").Elements("instance"));
        }

        [Fact]
        public void TheContextMenusCreateFoldersTestsAndTestSetsThroughFrmNew()
        {
            HPQCViewer viewer = Viewer(new RunSuite(@"C:\Tests\login.atmx"));
            string[] login = null, root = null, release = null;
            WhenLoaded((frmHPQCLinkTestSets dialog, TreeView tree) =>
            {
                Ui.NewName("Release 2");
                Ui.Menu(tree, tree.Nodes[0], "&New Folder");
                TreeNode folder = Ui.Node(tree, @"Root\Release 1");
                Ui.NewName("Regression");
                Ui.Menu(tree, folder, "&New Test Set");
                Ui.Until(() => folder.Nodes.Count == 3);
                root = Ui.Children(tree.Nodes[0]);
                release = Ui.Children(folder);
                tree.SelectedNode = Ui.Node(tree, Smoke);
                Ui.Click(Ui.Get<Button>(dialog, "btnOK"));
                Ui.Click(Ui.Get<Button>(dialog, "btnCancel"));
            });
            WhenLoaded((frmHPQCLinkTests dialog, TreeView tree) =>
            {
                TreeNode folder = Ui.Node(tree, @"Subject\Login");
                Ui.NewName("Smoke tests");
                Ui.Menu(tree, folder, "New Folder");
                Ui.NewName("Logout");
                Ui.Menu(tree, folder, "New Test");
                Ui.NewName("");
                Ui.Menu(tree, folder, "New Folder");
                login = Ui.Children(folder);
                Ui.Click(Panel(dialog, "Cancel"));
            });

            Ui.Click(Ui.Get<Button>(viewer, "btnLinkTestSets"));
            Ui.Click(Ui.Get<Button>(viewer, "btnSaveHPQC"));

            Assert.Equal(new[] { "Release 1", "Release 2" }, root);
            Assert.Equal(new[] { "Smoke Extended", "Smoke", "Regression" }, release);
            Assert.NotNull(TestSet("Regression"));
            Assert.Equal(new[] { "Smoke tests" }, login);
            Assert.Equal(DorveVo.ErrMsgUnableToCreateFolder, Ui.Messages.Last());
            Assert.Equal(new[] { "Valid login", "Wrong password", "Logout" }, Qc.Descendants("folder").Single(f => (string)f.Attribute("name") == "Login").Elements("test").Select(t => (string)t.Attribute("name")));
            XElement logout = Qc.Descendants("test").Single(t => (string)t.Attribute("name") == "Logout");
            Assert.Equal("No Run", Field(logout, "TS_EXEC_STATUS"));
            Assert.Equal("", Field(logout, "TS_EXEC_DATE"));
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), Field(logout, "TS_CREATION_DATE"));
        }

        [Fact]
        public void ThePictureClosesTheViewer()
        {
            HPQCViewer viewer = Viewer(new RunSuite());
            Form window = viewer.FindForm();

            Ui.Raise(Ui.Get<PictureBox>(viewer, "picHpqcClose"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

            Assert.True(window.IsDisposed || !window.Visible);
        }

        [Fact]
        public void F1InEitherDialogAsksForHelpTopic5009()
        {
            HPQCViewer viewer = Viewer(Linked(Smoke, ""));
            StringWriter error = new StringWriter();
            TextWriter standardError = Console.Error;
            Console.SetError(error);
            try
            {
                WhenLoaded((frmHPQCLinkTestSets dialog, TreeView tree) =>
                {
                    Ui.Raise(dialog, "OnKeyDown", new KeyEventArgs(Keys.F1));
                    dialog.Close();
                });
                WhenLoaded((frmHPQCLinkTests dialog, TreeView tree) =>
                {
                    Ui.Raise(dialog, "OnKeyDown", new KeyEventArgs(Keys.F1));
                    dialog.Close();
                });
                Ui.Click(Ui.Get<Button>(viewer, "btnSaveHPQC"));
                Assert.Contains("Help topic 5009", error.ToString());
                Ui.Answer("Yes");
                Ui.Click(Ui.Get<Button>(viewer, "btnLinkTestSets"));
                Ui.Click(Ui.Get<Button>(viewer, "btnLinkTestSets"));
            }
            finally
            {
                Console.SetError(standardError);
            }

            Assert.Equal(2, error.ToString().Split('\n').Count(l => l.Contains("Help topic 5009")));
        }
    }
}
