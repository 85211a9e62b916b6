// The example host: it does the host program's part for the HPQC plug-in and no more.
//   HPQCExample HOST PORT USER PASSWORD SUITE [TESTFILE...] [--log FILE]
// It checks the account, then shows the HPQC viewer beside the run suite SUITE (created from the
// test files given when it does not exist), or with --log records FILE as the run of every
// linked test of the suite.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.CommonFiles.RunSuite;
using TELLAVEL.VelvoVex.DorveVo;

namespace HPQCExample
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // The --log flag and its value are taken out first so the positional arguments keep
            // their places. For "h p u pw s.txt a.tst --log out.txt", logFile is out.txt and six
            // arguments remain.
            List<string> arguments = args.ToList();
            int log = arguments.IndexOf("--log");
            string logFile = log >= 0 && log + 1 < arguments.Count ? arguments[log + 1] : null;
            if (log >= 0)
                arguments.RemoveRange(log, Math.Min(2, arguments.Count - log));
            // A --log given last has no file, so it is refused like too few arguments. Exit code 2
            // marks a usage error.
            if (arguments.Count < 5 || (log >= 0 && logFile == null))
            {
                Console.Error.WriteLine("usage: HPQCExample HOST PORT USER PASSWORD SUITE [TESTFILE...] [--log FILE]");
                return 2;
            }

            string error;
            // A licence failure is raised while the type initialises, so it arrives wrapped in
            // TypeInitializationException. It exits with 3, which keeps it apart from a refused
            // account (1).
            try
            {
                error = DorveVo.TestAccountSettings(arguments[0], arguments[1], arguments[2], arguments[3]);
            }
            catch (TypeInitializationException ex) when (ex.InnerException is LicenseException)
            {
                Console.Error.WriteLine(ex.InnerException.Message);
                return 3;
            }
            if (!string.IsNullOrEmpty(error))
            {
                Console.Error.WriteLine(DorveVo.ErrMsgAccountTestUnSuccessfully + " " + error);
                return 1;
            }
            Console.WriteLine(DorveVo.ErrMsgAccountTestSuccessfully);

            string suiteFile = arguments[4];
            RunSuite suite;
            // An existing suite file wins, and any test files given are then ignored. A new suite
            // is saved at once, with an empty domain, project and test set.
            if (File.Exists(suiteFile))
                suite = RunSuite.Load(suiteFile);
            else
            {
                suite = new RunSuite(arguments.Skip(5).ToArray());
                suite.Save(suiteFile);
            }
            Dictionary<string, string> credentials = Credentials(arguments[0], arguments[1], arguments[2], arguments[3]);
            if (logFile != null)
                return Record(suite, credentials, logFile);
            Application.Run(OpenViewer(suite, suiteFile, credentials));
            return 0;
        }

        public static Dictionary<string, string> Credentials(string host, string port, string user, string password)
        {
            return new Dictionary<string, string>
            {
                { QCCredentials.qcHost.ToString(), host },
                { QCCredentials.qcPort.ToString(), port },
                { QCCredentials.qcUser.ToString(), user },
                { QCCredentials.qcPassword.ToString(), password }
            };
        }

        /// <summary>
        /// Returns 1 if the settings fail to validate or any test fails to record. A validation
        /// error skips every test, but the connection is still closed and the error printed last.
        /// Tests without a QC test name are skipped.
        /// </summary>
        private static int Record(RunSuite suite, Dictionary<string, string> credentials, string logFile)
        {
            DorveVo hpqc = new DorveVo();
            hpqc.Credentials = credentials;
            string error = hpqc.ValidateHPQCSettings(suite.Properties.DomainName, suite.Properties.ProjectName);
            int failures = string.IsNullOrEmpty(error) ? 0 : 1;
            using (FrmHPQCTrapper trapper = new FrmHPQCTrapper())
            {
                trapper.Show();
                foreach (TestInfo test in suite.TestFiles.Where(t => !string.IsNullOrEmpty(t.TestName) && string.IsNullOrEmpty(error)))
                {
                    hpqc.LinkedTestSetPath = suite.TestSet;
                    hpqc.LinkedTestPath = test.TestName;
                    string result = hpqc.UpdateTestRunLog(logFile);
                    Console.WriteLine(test.TestFilePath + ": " + (string.IsNullOrEmpty(result) ? "recorded" : result));
                    failures += string.IsNullOrEmpty(result) ? 0 : 1;
                }
                trapper.Close();
            }
            hpqc.Disconnect();
            if (!string.IsNullOrEmpty(error))
                Console.Error.WriteLine(error);
            return failures == 0 ? 0 : 1;
        }

        /// <summary>The window with the viewer beside the suite, which is saved whenever the viewer asks.</summary>
        public static Form OpenViewer(RunSuite suite, string suiteFile, Dictionary<string, string> credentials)
        {
            AAData.IsTestMatrix = true;
            Form window = new Form { Text = Routines.GetProductTitle(), ClientSize = new System.Drawing.Size(310, 462) };
            HPQCViewer viewer = new HPQCViewer { Dock = DockStyle.Fill };
            window.Controls.Add(viewer);
            // The viewer's events are static, so the handlers are removed when the window is
            // disposed. Otherwise a later window's viewer would still save this suite and close
            // this window.
            HPQCViewer.HPQCSaveDelegate save = isDirty => suite.Save(suiteFile);
            HPQCViewer.HPQCCloseDelegate close = () => window.Close();
            HPQCViewer.SaveHPQC += save;
            HPQCViewer.CloseHPQCViewer += close;
            window.Disposed += delegate
            {
                HPQCViewer.SaveHPQC -= save;
                HPQCViewer.CloseHPQCViewer -= close;
            };
            // Work that needs the connection waits for Load. Credentials are set before Connect,
            // and domains are listed after it. SetHPQCData runs only for a suite already linked to
            // a test set.
            window.Load += delegate
            {
                viewer.hpqc.Credentials = credentials;
                viewer.hpqc.Connect();
                viewer.Runsuite = suite;
                viewer.FillDomains(viewer.hpqc.GetDomainList());
                if (!string.IsNullOrEmpty(suite.TestSet))
                    viewer.SetHPQCData();
            };
            return window;
        }
    }
}
