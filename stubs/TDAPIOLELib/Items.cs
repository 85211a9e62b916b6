// Stand-in for QC's OTA client (TDAPIOLELib): tests, test sets, test instances and runs, with
// their factories and filters, kept in the stand-in server's repository file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace TDAPIOLELib
{
    /// <summary>A stored item. A new one hangs on its owner only once it is posted.</summary>
    public abstract class Item
    {
        // Fields that the stand-in keeps as attributes of the item.
        private static readonly Dictionary<string, string> Attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "TS_TEST_ID", "test" }, { "test_id", "test" }, { "CY_CYCLE", "name" }
        };

        internal readonly TDConnectionClass Connection;
        internal readonly XElement Element;
        internal readonly XElement Owner;

        internal Item(TDConnectionClass connection, XElement element, XElement owner)
        {
            Connection = connection;
            Element = element;
            Owner = owner ?? element.Parent;
        }

        protected void Check()
        {
            Connection.Check(Element.Parent ?? Owner);
        }

        public override string ToString()
        {
            return (string)Element.Attribute("name");
        }

        internal static string Value(XElement element, string field)
        {
            string attribute;
            if (Attributes.TryGetValue(field, out attribute))
                return (string)element.Attribute(attribute);
            return (string)element.Elements("field").FirstOrDefault(f => (string)f.Attribute("name") == field);
        }

        internal string Text(string name)
        {
            Check();
            return (string)Element.Attribute(name);
        }

        internal void SetText(string name, object value)
        {
            Check();
            Element.SetAttributeValue(name, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public virtual object get_Field(string field)
        {
            Check();
            return Value(Element, field);
        }

        public virtual void set_Field(string field, object value)
        {
            Check();
            string attribute;
            if (Attributes.TryGetValue(field, out attribute))
            {
                SetText(attribute, value);
                return;
            }
            XElement stored = Element.Elements("field").FirstOrDefault(f => (string)f.Attribute("name") == field);
            if (stored == null)
                Element.Add(stored = new XElement("field", new XAttribute("name", field)));
            stored.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public virtual void Post()
        {
            Check();
            if (Element.Parent == null)
                Owner.Add(Element);
            Connection.Save();
        }

        internal static XElement New(TDConnectionClass connection, string kind, object name)
        {
            if (name is string && ((string)name).Length == 0)
                throw new ArgumentException("The " + kind + " name is empty.");
            XElement element = new XElement(kind, new XAttribute("id", connection.NextId()));
            if (name is string)
                element.SetAttributeValue("name", name);
            return element;
        }

        /// <summary>The items of a factory that match a filter's text ("" for all).</summary>
        internal static List Filtered(IEnumerable<XElement> items, string filterText, Func<XElement, object> wrap)
        {
            IEnumerable<string[]> conditions = TDFilter.Parse(filterText);
            // Each condition is an exact string match on the stored value. QC filter values are
            // expressions (wildcards, Or, comparisons), which this stub does not evaluate.
            return new List(items.Where(e => conditions.All(c => Value(e, c[0]) == c[1])).Select(wrap));
        }
    }

    public class TDFilter
    {
        private readonly Dictionary<string, string> conditions = new Dictionary<string, string>();

        public void set_Filter(string field, string value)
        {
            conditions[field] = value;
        }

        public string Text
        {
            get { return string.Join("\n", conditions.Select(c => c.Key + "=" + c.Value)); }
        }

        internal static IEnumerable<string[]> Parse(string text)
        {
            return (text ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Split(new[] { '=' }, 2)).ToList();
        }
    }

    public class Test : Item
    {
        private int? subject;

        internal Test(TDConnectionClass connection, XElement element, XElement owner) : base(connection, element, owner) { }

        public object ID { get { Check(); return (int)Element.Attribute("id"); } }
        public string Name { get { return Text("name"); } set { SetText("name", value); } }
        public string Type { get { return Text("type"); } set { SetText("type", value); } }

        /// <summary>TS_SUBJECT is the NodeID of the test's folder: setting it moves the test there when posted.</summary>
        public override object get_Field(string field)
        {
            if (field == "TS_SUBJECT")
                return subject ?? (int)(Element.Parent ?? Owner).Attribute("id");
            return base.get_Field(field);
        }

        public override void set_Field(string field, object value)
        {
            if (field == "TS_SUBJECT")
                subject = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            else
                base.set_Field(field, value);
        }

        public override void Post()
        {
            Check();
            if (subject != null)
            {
                XElement plan = (Element.Parent ?? Owner).AncestorsAndSelf("plan").First();
                XElement folder = plan.Descendants("folder").FirstOrDefault(f => (int)f.Attribute("id") == subject);
                if (folder == null)
                    throw new ArgumentException("Folder " + subject + " not found.");
                if (Element.Parent != null)
                    Element.Remove();
                folder.Add(Element);
            }
            base.Post();
        }
    }

    public class TestFactory
    {
        private readonly TDConnectionClass connection;
        private readonly XElement owner;
        private readonly XElement folder;

        internal TestFactory(TDConnectionClass connection, XElement owner, XElement folder)
        {
            this.connection = connection;
            this.owner = owner;
            this.folder = folder;
        }

        /// <summary>The folder's tests, or every test of the plan for the project's factory.</summary>
        public List NewList(string filterText)
        {
            connection.Check(owner);
            return Item.Filtered(folder != null ? folder.Elements("test") : owner.Descendants("test"), filterText, t => new Test(connection, t, null));
        }

        public object AddItem(object name)
        {
            connection.Check(owner);
            return new Test(connection, Item.New(connection, "test", name), owner);
        }

        public void RemoveItem(object id)
        {
            connection.Check(owner);
            XElement test = owner.AncestorsAndSelf("plan").First().Descendants("test").FirstOrDefault(t => (string)t.Attribute("id") == Convert.ToString(id, CultureInfo.InvariantCulture));
            if (test == null)
                throw new ArgumentException("Test " + id + " not found.");
            test.Remove();
            connection.Save();
        }
    }

    public class TestSet : Item
    {
        internal TestSet(TDConnectionClass connection, XElement element, XElement owner) : base(connection, element, owner) { }

        public string Name { get { return Text("name"); } }

        public object TSTestFactory { get { Check(); return new TSTestFactory(Connection, Element); } }
    }

    public class TestSetFactory
    {
        private readonly TDConnectionClass connection;
        private readonly XElement owner;
        private readonly XElement folder;
        private readonly TDFilter filter = new TDFilter();

        internal TestSetFactory(TDConnectionClass connection, XElement owner, XElement folder)
        {
            this.connection = connection;
            this.owner = owner;
            this.folder = folder;
        }

        public object Filter { get { return filter; } }

        public List NewList(string filterText)
        {
            connection.Check(owner);
            return Item.Filtered(folder != null ? folder.Elements("testset") : owner.Descendants("testset"), filterText, t => new TestSet(connection, t, null));
        }

        public object AddItem(object name)
        {
            connection.Check(owner);
            return new TestSet(connection, Item.New(connection, "testset", name), owner);
        }

        public void RemoveItem(object testSet)
        {
            connection.Check(owner);
            ((TestSet)testSet).Element.Remove();
            connection.Save();
        }
    }

    public class TSTest : Item
    {
        internal TSTest(TDConnectionClass connection, XElement element, XElement owner) : base(connection, element, owner) { }

        public string Status { get { return Text("status"); } set { SetText("status", value); } }

        public object RunFactory { get { Check(); return new RunFactory(Connection, Element); } }
    }

    public class TSTestFactory
    {
        private readonly TDConnectionClass connection;
        private readonly XElement testSet;
        private readonly TDFilter filter = new TDFilter();

        internal TSTestFactory(TDConnectionClass connection, XElement testSet)
        {
            this.connection = connection;
            this.testSet = testSet;
        }

        public object Filter { get { return filter; } }

        public List NewList(string filterText)
        {
            connection.Check(testSet);
            return Item.Filtered(testSet.Elements("instance"), filterText, i => new TSTest(connection, i, null));
        }

        public object AddItem(object nothing)
        {
            connection.Check(testSet);
            return new TSTest(connection, Item.New(connection, "instance", nothing), testSet);
        }
    }

    public class Run : Item
    {
        internal Run(TDConnectionClass connection, XElement element, XElement owner) : base(connection, element, owner) { }

        public string Name { get { return Text("name"); } set { SetText("name", value); } }
        public string Status { get { return Text("status"); } set { SetText("status", value); } }
    }

    public class RunFactory
    {
        private readonly TDConnectionClass connection;
        private readonly XElement instance;

        internal RunFactory(TDConnectionClass connection, XElement instance)
        {
            this.connection = connection;
            this.instance = instance;
        }

        public object AddItem(object name)
        {
            connection.Check(instance);
            return new Run(connection, Item.New(connection, "run", name), instance);
        }
    }
}
