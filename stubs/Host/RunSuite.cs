// Stand-in for the host program's Automation.Core.CommonFiles.RunSuite library: a run suite, its
// test entries and their link to QC, kept in a plain text file of its own.
using System.IO;
using System.Linq;

namespace Automation.Core.CommonFiles.RunSuite
{
    public class TestInfo
    {
        public TestInfo(string testFilePath, string testName, bool enabled)
        {
            TestFilePath = testFilePath;
            TestName = testName;
            Enabled = enabled;
        }

        public string TestFilePath { get; private set; }
        public string TestName { get; private set; }
        public bool Enabled { get; private set; }
    }

    public class RunSuiteProperties
    {
        public string DomainName { get; set; }
        public string ProjectName { get; set; }
        public string TestSet { get; set; }
    }

    public class RunSuite
    {
        public RunSuite(params string[] testFilePaths)
        {
            Properties = new RunSuiteProperties { DomainName = "", ProjectName = "", TestSet = "" };
            TestFiles = testFilePaths.Select(p => new TestInfo(p, "", true)).ToArray();
        }

        public RunSuiteProperties Properties { get; private set; }
        public TestInfo[] TestFiles { get; private set; }

        public string TestSet
        {
            get { return Properties.TestSet; }
            set { Properties.TestSet = value; }
        }

        public void UpdateTestEntry(TestInfo info, int index)
        {
            TestFiles[index] = info;
        }

        /// <summary>Lines: domain, project, test set, then one tab-separated line per test (path, QC test, enabled).</summary>
        public static RunSuite Load(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            RunSuite suite = new RunSuite();
            suite.Properties.DomainName = lines[0];
            suite.Properties.ProjectName = lines[1];
            suite.Properties.TestSet = lines[2];
            suite.TestFiles = lines.Skip(3).Select(l => l.Split('\t')).Select(f => new TestInfo(f[0], f[1], bool.Parse(f[2]))).ToArray();
            return suite;
        }

        public void Save(string fileName)
        {
            File.WriteAllLines(fileName, new[] { Properties.DomainName, Properties.ProjectName, Properties.TestSet }
                .Concat(TestFiles.Select(t => t.TestFilePath + "\t" + t.TestName + "\t" + t.Enabled)));
        }
    }
}
