using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Automation.Core.CommonFiles.RunSuite;
using TELLAVEL.VelvoVex.DorveVo;
using Xunit;

namespace HPQC.Tests
{
    /// <summary>The jobs the host reaches through DorveVo and the example's command line.</summary>
    public class IntegrationTests : QcTest
    {
        private const string Smoke = @"Root\Release 1\Smoke";

        private int Start(StringWriter output, params string[] args)
        {
            TextWriter standardOut = Console.Out, standardError = Console.Error;
            Console.SetOut(output);
            Console.SetError(output);
            try
            {
                return HPQCExample.Program.Main(args);
            }
            finally
            {
                Console.SetOut(standardOut);
                Console.SetError(standardError);
            }
        }

        [Fact]
        public void WithoutALicenceTheProviderRefusesAndTheStartStops()
        {
            LicenseProvider provider = (LicenseProvider)Activator.CreateInstance(typeof(DorveVo).Assembly.GetType("Licensing.EncryptedLicenseProvider"), true);
            Assert.Throws<LicenseException>(() => provider.GetLicense(LicenseManager.CurrentContext, typeof(DorveVo), null, true));
            Assert.Null(provider.GetLicense(LicenseManager.CurrentContext, typeof(DorveVo), null, false));

            ProcessStartInfo start = new ProcessStartInfo("mono", string.Join(" ", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HPQCExample.exe"), Host, Port, User, Password, SuiteFile))
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (Process example = Process.Start(start))
            {
                string error = example.StandardError.ReadToEnd();
                example.WaitForExit();
                Assert.Equal(3, example.ExitCode);
                Assert.Contains("A valid license cannot be granted for the type TELLAVEL.VelvoVex.DorveVo.DorveVo", error);
            }
            Assert.False(File.Exists(SuiteFile));
        }

        [Fact]
        public void TheAccountCheckAcceptsTheServersUserOnly()
        {
            Assert.Equal("", DorveVo.TestAccountSettings(Host, Port, User, Password));
            Assert.Contains("invalid user name or password", DorveVo.TestAccountSettings(Host, Port, User, "wrong"));

            StringWriter output = new StringWriter();
            Assert.Equal(1, Start(output, Host, Port, User, "wrong", SuiteFile));
            Assert.Contains(DorveVo.ErrMsgAccountTestUnSuccessfully, output.ToString());
        }

        private string Log(string text)
        {
            string log = Path.Combine(Folder, "run.log");
            File.WriteAllText(log, text);
            return log;
        }

        [Fact]
        public void RecordingALogAddsARunToTheLinkedTestInstance()
        {
            Linked(Smoke, @"Subject\Login\Valid login", "").Save(SuiteFile);
            string log = Log("Status=Passed\nStartTime=2026-12-14 10:00:00\nEndTime=2026-12-14 10:01:30\n");
            StringWriter output = new StringWriter();

            Assert.Equal(0, Start(output, Host, Port, User, Password, SuiteFile, "--log", log));

            Assert.Contains(@"C:\Tests\test0.atmx: recorded", output.ToString());
            XElement instance = TestSet("Smoke").Elements("instance").Single();
            Assert.Equal("3", (string)instance.Attribute("test"));
            Assert.Equal("Passed", (string)instance.Attribute("status"));
            Assert.Equal("Passed", Field(instance, "TS_EXEC_STATUS"));
            XElement run = instance.Elements("run").Single();
            Assert.Equal("Passed", (string)run.Attribute("status"));
            Assert.Equal("90", Field(run, "RN_DURATION"));
            Assert.Equal(Host, Field(run, "RN_HOST"));
            Assert.Equal(User, Field(run, "RN_TESTER_NAME"));
            Assert.Empty(TestSet("Smoke Extended").Elements("instance"));

            Assert.Equal(1, Start(output, Host, Port, User, Password, SuiteFile, "--log", Path.Combine(Folder, "missing.log")));
            Assert.Contains("missing.log", output.ToString().Split('\n').Last(l => l.Contains("test0.atmx")));
        }

        [Fact]
        public void StopDuringAnUpdateFailsIt()
        {
            DorveVo hpqc = Connected();
            hpqc.LinkedTestSetPath = Smoke;
            hpqc.LinkedTestPath = @"Subject\Login\Valid login";
            string log = Log("Status=Failed\nStartTime=2026-12-14 10:00:00\nEndTime=2026-12-14 10:00:10\n");
            using (FrmHPQCTrapper trapper = new FrmHPQCTrapper())
            {
                trapper.Show();
                trapper.BeginInvoke((MethodInvoker)(() => Ui.Click(Ui.Get<Button>(trapper, "btnStop"))));

                Assert.NotEqual("", hpqc.UpdateTestRunLog(log));
            }
            Assert.Empty(TestSet("Smoke").Elements("instance"));
        }

        [Fact]
        public void AddingATestToATestSetThatCannotBeFoundReportsTheError()
        {
            DorveVo hpqc = Connected();
            hpqc.LinkedTestSetPath = @"Root\Missing\Smoke";
            hpqc.LinkedTestPath = @"Subject\Login\Valid login";

            Assert.Contains("Missing", hpqc.AddTestToTestSet());
        }

        private static void Create(DorveVo hpqc, Options option, string folder, string name)
        {
            hpqc.Option = option.ToString();
            hpqc.FolderPath = folder;
            hpqc.NewName = name;
            Assert.Equal("", hpqc.CreateNewItem());
        }

        [Fact]
        public void AnExistingNameAsksItsOwnQuestionAndNoLeavesItAsItWas()
        {
            DorveVo hpqc = Connected();
            Ui.Answer("No", "No", "No");

            Create(hpqc, Options.NewTestSetFolder, "Root", "Release 1");
            Create(hpqc, Options.NewTestSet, @"Root\Release 1", "Smoke");
            Create(hpqc, Options.NewTest, @"Subject\Login", "Valid login");

            Assert.Equal(new[] { DorveVo.ErrMsgHPQCFolderxists, DorveVo.ErrMsgHPQCTestSetExists, DorveVo.ErrMsgHPQCTestExists }, Ui.Messages);
            Assert.Equal(new[] { "9" }, Qc.Descendants("folder").Where(f => (string)f.Attribute("name") == "Release 1").Select(f => (string)f.Attribute("id")));
            Assert.Equal(new[] { "11" }, Qc.Descendants("testset").Where(f => (string)f.Attribute("name") == "Smoke").Select(f => (string)f.Attribute("id")));
            Assert.Equal(new[] { "3" }, Qc.Descendants("test").Where(f => (string)f.Attribute("name") == "Valid login").Select(f => (string)f.Attribute("id")));
        }
    }
}
