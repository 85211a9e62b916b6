using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Automation.Core.CommonFiles.RunSuite;
using TELLAVEL.VelvoVex.DorveVo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HPQC.Tests
{
    /// <summary>
    /// Each test starts behind the licence check, on its own copy of the QC stand-in's sample
    /// repository, with a fresh set of answers for the windows it opens.
    /// </summary>
    public abstract class QcTest : IDisposable
    {
        protected const string Host = "localhost", Port = "8080", User = "alice", Password = "secret";
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "hpqc-" + Guid.NewGuid().ToString("N"));
        protected readonly string Repository;

        static QcTest()
        {
            // Tests only: an accepting provider for DorveVo in LicenseManager's cache, before
            // DorveVo is first touched.
            FieldInfo providers = typeof(LicenseManager).GetField("s_providers", BindingFlags.NonPublic | BindingFlags.Static);
            Hashtable table = (Hashtable)providers.GetValue(null) ?? new Hashtable();
            table[typeof(DorveVo)] = new AcceptingProvider();
            providers.SetValue(null, table);
        }

        protected QcTest()
        {
            Directory.CreateDirectory(Folder);
            Repository = Path.Combine(Folder, "qc-repository.xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "qc-repository.xml"), Repository);
            Environment.SetEnvironmentVariable("QC_REPOSITORY", Repository);
            Ui.Start();
        }

        public void Dispose()
        {
            Ui.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            Directory.Delete(Folder, true);
        }

        protected XElement Qc { get { return XElement.Load(Repository); } }

        protected XElement TestSet(string name)
        {
            return Qc.Descendants("testset").Single(t => (string)t.Attribute("name") == name);
        }

        protected static string Field(XElement item, string name)
        {
            return (string)item.Elements("field").Single(f => (string)f.Attribute("name") == name);
        }

        protected DorveVo Connected()
        {
            DorveVo hpqc = new DorveVo();
            hpqc.Credentials = HPQCExample.Program.Credentials(Host, Port, User, Password);
            Assert.Equal("", hpqc.ValidateHPQCSettings("DEFAULT", "Demo"));
            return hpqc;
        }

        /// <summary>The example host's viewer window, shown, for a suite kept in the test's folder.</summary>
        protected HPQCViewer Viewer(RunSuite suite)
        {
            Form window = HPQCExample.Program.OpenViewer(suite, SuiteFile, HPQCExample.Program.Credentials(Host, Port, User, Password));
            window.Show();
            Application.DoEvents();
            return (HPQCViewer)window.Controls[0];
        }

        protected string SuiteFile { get { return Path.Combine(Folder, "my.suite"); } }

        protected static RunSuite Linked(string testSet, params string[] testNames)
        {
            RunSuite suite = new RunSuite(testNames.Select((t, i) => @"C:\Tests\test" + i + ".atmx").ToArray());
            suite.Properties.DomainName = "DEFAULT";
            suite.Properties.ProjectName = "Demo";
            suite.TestSet = testSet;
            for (int i = 0; i < testNames.Length; i++)
                suite.UpdateTestEntry(new TestInfo(suite.TestFiles[i].TestFilePath, testNames[i], true), i);
            return suite;
        }

        private class AcceptingProvider : LicenseProvider
        {
            public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
            {
                return new TestLicense();
            }
        }

        private class TestLicense : License
        {
            public override string LicenseKey { get { return "test"; } }
            public override void Dispose() { }
        }
    }

    /// <summary>
    /// Acts on the windows a job opens as a user would: a script runs on each dialog of its type
    /// when it shows, and each message box is closed with the next answer ("OK" when none is left).
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        private static readonly Queue<string> answers = new Queue<string>();
        private static readonly Dictionary<Type, Queue<Script>> scripts = new Dictionary<Type, Queue<Script>>();
        private static readonly Dictionary<Form, DateTime> handled = new Dictionary<Form, DateTime>();
        private static System.Threading.Timer watcher;
        private static Exception failure;

        public static void Start()
        {
            lock (handled)
            {
                Messages.Clear();
                answers.Clear();
                scripts.Clear();
                handled.Clear();
                failure = null;
            }
            watcher = new System.Threading.Timer(Watch, null, 50, 50);
        }

        /// <summary>Fails the test with what went wrong in a script, if anything did.</summary>
        public static void Stop()
        {
            watcher.Dispose();
            if (failure != null)
                throw new Exception("A script failed.", failure);
        }

        public static void Answer(params string[] buttons)
        {
            lock (handled)
                foreach (string button in buttons)
                    answers.Enqueue(button);
        }

        /// <summary>The script runs on the next window of type T once ready holds for it.</summary>
        public static void When<T>(Func<T, bool> ready, Action<T> script) where T : Form
        {
            lock (handled)
            {
                if (!scripts.ContainsKey(typeof(T)))
                    scripts[typeof(T)] = new Queue<Script>();
                scripts[typeof(T)].Enqueue(new Script { Ready = f => ready((T)f), Run = f => script((T)f) });
            }
        }

        private class Script
        {
            public Func<Form, bool> Ready;
            public Action<Form> Run;
        }

        /// <summary>FrmNew gets the name typed and OK pressed.</summary>
        public static void NewName(string name)
        {
            When<FrmNew>(f => true, f =>
            {
                Get<TextBox>(f, "txtName").Text = name;
                Click(Get<Button>(f, "btnOK"));
            });
        }

        private static void Watch(object state)
        {
            if (!Monitor.TryEnter(handled))
                return;
            try
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.IsHandleCreated || !form.Visible)
                        continue;
                    if (handled.ContainsKey(form))
                    {
                        // A window that a script or an answer left open would hang the test.
                        if (handled[form] < DateTime.Now.AddSeconds(-30))
                        {
                            failure = failure ?? new TimeoutException(form.Text + " stayed open.");
                            form.BeginInvoke((MethodInvoker)form.Close);
                            handled[form] = DateTime.Now;
                        }
                        continue;
                    }
                    if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                    {
                        handled.Add(form, DateTime.Now);
                        Messages.Add(Get<string>(form, "msgbox_text"));
                        string answer = answers.Count > 0 ? answers.Dequeue() : "OK";
                        form.BeginInvoke((MethodInvoker)(() => Click(form.Controls.OfType<Button>().Single(b => b.Text == answer))));
                    }
                    else if (scripts.ContainsKey(form.GetType()) && scripts[form.GetType()].Count > 0 && scripts[form.GetType()].Peek().Ready(form))
                    {
                        handled.Add(form, DateTime.Now);
                        Action<Form> script = scripts[form.GetType()].Dequeue().Run;
                        form.BeginInvoke((MethodInvoker)delegate
                        {
                            try
                            {
                                script(form);
                            }
                            catch (Exception ex)
                            {
                                failure = failure ?? ex;
                                form.Close();
                            }
                        });
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // A window closed while it was being looked at: the next tick looks again.
            }
            finally
            {
                Monitor.Exit(handled);
            }
        }

        /// <summary>Lets the windows of this thread work until the condition holds.</summary>
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "Timed out waiting.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (info != null)
                    return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Raises a control's event through its protected On… method, as WinForms does.</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            for (Type type = control.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null);
                if (info != null)
                {
                    info.Invoke(control, new object[] { args });
                    return;
                }
            }
            throw new MissingMethodException(control.GetType().Name, method);
        }

        public static void Click(Button button)
        {
            Raise(button, "OnClick", EventArgs.Empty);
        }

        public static void DoubleClick(TreeView tree, TreeNode node)
        {
            tree.SelectedNode = node;
            Raise(tree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
        }

        public static void Click(TreeView tree, TreeNode node, MouseButtons button = MouseButtons.Left)
        {
            Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, button, 1, 0, 0));
        }

        /// <summary>Right-clicks a node and picks the context menu's item with that text.</summary>
        public static void Menu(TreeView tree, TreeNode node, string item)
        {
            Click(tree, node, MouseButtons.Right);
            Form form = tree.FindForm();
            ToolStripMenuItem menuItem = form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(ToolStripMenuItem)).Select(f => (ToolStripMenuItem)f.GetValue(form)).Single(m => m.Text == item);
            menuItem.Owner.Hide();
            Assert.True(menuItem.Enabled, item + " is disabled");
            menuItem.PerformClick();
        }

        public static TreeNode Node(TreeView tree, string path)
        {
            return tree.Nodes.Cast<TreeNode>().SelectMany(Flatten).FirstOrDefault(n => n.FullPath == path);
        }

        private static IEnumerable<TreeNode> Flatten(TreeNode node)
        {
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Flatten));
        }

        public static string[] Children(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }
    }
}
