// Stand-in for the host program's Automation.Core.CommonFiles.TestLog library: a test log in a
// plain format of its own, one "Key=Value" line each for Status, StartTime and EndTime.
using System.IO;
using System.Linq;

namespace Automation.Core.CommonFiles.TestLog
{
    public class TestLogProperties
    {
        public string Status { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
    }

    public class TestLogFile
    {
        public TestLogFile(string fileName)
        {
            var values = File.ReadAllLines(fileName).Select(l => l.Split(new[] { '=' }, 2)).Where(f => f.Length == 2).ToDictionary(f => f[0].Trim(), f => f[1].Trim());
            if (!values.ContainsKey("Status"))
                throw new InvalidDataException("The test log '" + fileName + "' has no status.");
            string start, end;
            values.TryGetValue("StartTime", out start);
            values.TryGetValue("EndTime", out end);
            Properties = new TestLogProperties { Status = values["Status"], StartTime = start, EndTime = end };
        }

        public TestLogProperties Properties { get; private set; }

        public void Close()
        {
        }
    }
}
