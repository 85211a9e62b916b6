// Stand-in for QC's OTA client (TDAPIOLELib): lists, tree managers and folders of the test plan
// and the test lab, kept in the stand-in server's repository file.
using System;
using System.Collections;
using System.Linq;
using System.Xml.Linq;

namespace TDAPIOLELib
{
    public interface IList : IEnumerable
    {
        int Count { get; }
        object this[int index] { get; }
    }

    public interface ITreeManager
    {
        List get_RootList(short type);
    }

    public interface ISubjectNode
    {
    }

    /// <summary>A 1-based list, as OTA's lists are.</summary>
    public class List : IList
    {
        private readonly object[] items;

        internal List(System.Collections.Generic.IEnumerable<object> items)
        {
            this.items = items.ToArray();
        }

        public int Count { get { return items.Length; } }

        public object this[int index] { get { return items[index - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        internal static List OrNull(System.Collections.Generic.IEnumerable<object> items)
        {
            List list = new List(items);
            return list.Count == 0 ? null : list;
        }
    }

    public class TreeManager : ITreeManager
    {
        private readonly TDConnectionClass connection;
        private readonly XElement root;

        internal TreeManager(TDConnectionClass connection, XElement root)
        {
            this.connection = connection;
            this.root = root;
        }

        public List get_RootList(short type)
        {
            connection.Check(root);
            return new List(new object[] { new SubjectNode(connection, root) });
        }

        public object get_NodeByPath(string path)
        {
            return new SubjectNode(connection, Folder.Find(connection, root, path.TrimEnd('\\') == "" ? root.Attribute("name").Value : path));
        }
    }

    public class TestSetTreeManager
    {
        private readonly TDConnectionClass connection;
        private readonly XElement root;

        internal TestSetTreeManager(TDConnectionClass connection, XElement root)
        {
            this.connection = connection;
            this.root = root;
        }

        public object Root
        {
            get { connection.Check(root); return new TestSetFolder(connection, root); }
        }

        public object get_NodeByPath(string path)
        {
            return new TestSetFolder(connection, Folder.Find(connection, root, path));
        }
    }

    /// <summary>A folder of the test plan or the test lab.</summary>
    public abstract class Folder
    {
        internal readonly TDConnectionClass Connection;
        internal readonly XElement Element;

        internal Folder(TDConnectionClass connection, XElement element)
        {
            Connection = connection;
            Element = element;
        }

        public string Name { get { Connection.Check(Element); return (string)Element.Attribute("name"); } }

        public int NodeID { get { Connection.Check(Element); return (int)Element.Attribute("id"); } }

        public override string ToString()
        {
            return (string)Element.Attribute("name");
        }

        internal abstract Folder Wrap(XElement element);

        public List NewList()
        {
            Connection.Check(Element);
            return new List(Element.Elements("folder").Select(f => (object)Wrap(f)));
        }

        public object FindChildNode(string name)
        {
            Connection.Check(Element);
            XElement child = Element.Elements("folder").FirstOrDefault(f => (string)f.Attribute("name") == name);
            if (child == null)
                throw new ArgumentException("Folder '" + name + "' not found.");
            return Wrap(child);
        }

        public object AddNode(string name)
        {
            Connection.Check(Element);
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("The folder name is empty.");
            if (Element.Elements("folder").Any(f => (string)f.Attribute("name") == name))
                throw new ArgumentException("Folder '" + name + "' already exists.");
            XElement child = new XElement("folder", new XAttribute("id", Connection.NextId()), new XAttribute("name", name));
            Element.Add(child);
            Connection.Save();
            return Wrap(child);
        }

        public void RemoveNode(object node)
        {
            Connection.Check(Element);
            ((Folder)node).Element.Remove();
            Connection.Save();
        }

        /// <summary>Items of this folder whose names contain the pattern; null when none.</summary>
        internal List FindItems(string kind, string pattern, Func<XElement, object> wrap)
        {
            Connection.Check(Element);
            return List.OrNull(Element.Elements(kind).Where(e => ((string)e.Attribute("name")).Contains(pattern)).Select(wrap));
        }

        /// <summary>"Root\A\B" or "Subject\A\" from the root named first; an unknown path throws.</summary>
        internal static XElement Find(TDConnectionClass connection, XElement root, string path)
        {
            connection.Check(root);
            string[] names = path.TrimEnd('\\').Split('\\');
            if (names[0] != (string)root.Attribute("name"))
                throw new ArgumentException("Node '" + path + "' not found.");
            XElement node = root;
            foreach (string name in names.Skip(1))
            {
                node = node.Elements("folder").FirstOrDefault(f => (string)f.Attribute("name") == name);
                if (node == null)
                    throw new ArgumentException("Node '" + path + "' not found.");
            }
            return node;
        }
    }

    public class SubjectNode : Folder, ISubjectNode
    {
        internal SubjectNode(TDConnectionClass connection, XElement element) : base(connection, element) { }

        internal override Folder Wrap(XElement element)
        {
            return new SubjectNode(Connection, element);
        }

        public object TestFactory { get { Connection.Check(Element); return new TestFactory(Connection, Element, Element); } }

        public List FindTests(string pattern)
        {
            return FindItems("test", pattern, t => new Test(Connection, t, null));
        }
    }

    public class TestSetFolder : Folder
    {
        internal TestSetFolder(TDConnectionClass connection, XElement element) : base(connection, element) { }

        internal override Folder Wrap(XElement element)
        {
            return new TestSetFolder(Connection, element);
        }

        public object TestSetFactory { get { Connection.Check(Element); return new TestSetFactory(Connection, Element, Element); } }

        public List FindTestSets(string pattern)
        {
            return FindItems("testset", pattern, t => new TestSet(Connection, t, null));
        }
    }
}
