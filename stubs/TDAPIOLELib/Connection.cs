// Stand-in for QC's OTA client (TDAPIOLELib) and the QC server behind it. The server's data is one
// XML repository file: the environment variable QC_REPOSITORY names it, else qc-repository.xml
// beside this assembly. Every change is written back to that file.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TDAPIOLELib
{
    public enum tagTDAPI_ERRORCODES
    {
        TDAPIERR_CMD_FAILED = 1,
        TDAPIERR_NOT_CONNECTED,
        TDAPIERR_NO_CONNECTION,
        TDAPIERR_NODE_DOES_NOT_EXIST,
        TDAPIERR_OTA_CMD_FAILED,
        TDAPIERR_UNKNOWN_TREE_MANAGER_TYPE
    }

    public enum TDTreeNodeType { TDT_SUBJECT = 1 }

    public class TDConnectionClass
    {
        private XDocument repository;
        private string repositoryFile;
        private XElement project;

        public bool Connected { get; private set; }
        public bool LoggedIn { get; private set; }
        public bool ProjectConnected { get { return project != null; } }

        public void InitConnectionEx(string serverName)
        {
            if (string.IsNullOrEmpty(serverName))
                throw new ArgumentException("The server name is empty.");
            // The server name is only checked to be non-empty; the repository file stands in for
            // the server that the OTA client would reach by that name.
            repositoryFile = Environment.GetEnvironmentVariable("QC_REPOSITORY");
            if (string.IsNullOrEmpty(repositoryFile))
                repositoryFile = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TDConnectionClass).Assembly.CodeBase).LocalPath), "qc-repository.xml");
            Connected = LoggedIn = false;
            project = null;
            repository = XDocument.Load(repositoryFile);
            Connected = true;
        }

        public void Login(string user, string password)
        {
            if (!Connected)
                throw new InvalidOperationException("Not connected to the server.");
            // Failures here throw .NET exceptions of their own types, while the OTA client, used
            // through COM, raises COMException.
            if (!repository.Root.Elements("user").Any(u => (string)u.Attribute("name") == user && (string)u.Attribute("password") == password))
                throw new UnauthorizedAccessException("Failed to login: invalid user name or password.");
            LoggedIn = true;
        }

        public void Logout()
        {
            LoggedIn = false;
        }

        public List VisibleDomains
        {
            get { return new List(Domains().Select(d => (object)(string)d.Attribute("name"))); }
        }

        public List get_VisibleProjects(string domain)
        {
            return new List(Named(Domains(), domain, "domain").Elements("project").Select(p => (object)(string)p.Attribute("name")));
        }

        public void Connect(string domain, string projectName)
        {
            project = Named(Named(Domains(), domain, "domain").Elements("project"), projectName, "project");
        }

        public void DisconnectProject()
        {
            project = null;
        }

        public void Disconnect()
        {
            project = null;
        }

        public object TreeManager { get { return new TreeManager(this, Open().Element("plan").Element("folder")); } }
        public object TestSetTreeManager { get { return new TestSetTreeManager(this, Open().Element("lab").Element("folder")); } }
        public object TestFactory { get { return new TestFactory(this, Open().Element("plan").Element("folder"), null); } }
        public object TestSetFactory { get { return new TestSetFactory(this, Open().Element("lab").Element("folder"), null); } }

        private System.Collections.Generic.IEnumerable<XElement> Domains()
        {
            if (!LoggedIn)
                throw new InvalidOperationException("Not logged in.");
            return repository.Root.Elements("domain");
        }

        private static XElement Named(System.Collections.Generic.IEnumerable<XElement> items, string name, string kind)
        {
            XElement found = items.FirstOrDefault(e => (string)e.Attribute("name") == name);
            if (found == null)
                throw new ArgumentException("Unknown " + kind + " '" + name + "'.");
            return found;
        }

        private XElement Open()
        {
            if (project == null)
                throw new InvalidOperationException("No project is connected.");
            return project;
        }

        // Every object of the project checks that its project is still the open one.
        internal void Check(XElement element)
        {
            if (project == null || !element.AncestorsAndSelf("project").Contains(project))
                throw new InvalidOperationException("No project is connected.");
        }

        internal int NextId()
        {
            // One id sequence here covers every kind of item in the project, whereas QC numbers
            // each entity type separately.
            return Open().Descendants().Select(e => (int?)e.Attribute("id")).Max().GetValueOrDefault() + 1;
        }

        internal void Save()
        {
            repository.Save(repositoryFile);
        }
    }
}
