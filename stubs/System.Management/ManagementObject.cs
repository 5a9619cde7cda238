// Stand-in for BizTalk Server's WMI provider: the System.Management members that the two programs
// call, working on the XML store of BizTalkStore.cs instead of WMI.
namespace System.Management
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// The store stands for the one local BizTalk group, so the scope path is not kept.
    /// </summary>
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        internal string QueryString { get; private set; }
    }

    public class WqlObjectQuery : ObjectQuery
    {
        public WqlObjectQuery(string query) : base(query)
        {
        }
    }

    public class EnumerationOptions
    {
        public bool ReturnImmediately { get; set; }
    }

    public class ManagementObjectSearcher
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectSearcher(string scope, string queryString, EnumerationOptions options)
            : this(new ManagementScope(scope), new ObjectQuery(queryString))
        {
        }

        /// <summary>
        /// Runs the query on the store as it is now; each call reads it again.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(BizTalkStore.Query(query.QueryString));
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    /// <summary>
    /// One instance: a snapshot of its properties as enumerated, bound to the stored instance by
    /// its class and key, so that a method call acts on the store.
    /// </summary>
    public class ManagementObject
    {
        private readonly string className;
        private readonly string key;
        private readonly Dictionary<string, string> properties;

        /// <summary>
        /// Binds to "scope:Class.KeyProperty=\"value\"", the form Program.cs builds for a host queue.
        /// </summary>
        public ManagementObject(string path)
        {
            string relativePath = path.Substring(path.IndexOf(':') + 1);
            className = relativePath.Substring(0, relativePath.IndexOf('.'));
            key = BizTalkStore.Literal(relativePath.Substring(relativePath.IndexOf('=') + 1));
            properties = new Dictionary<string, string>();
        }

        internal ManagementObject(string className, string key, Dictionary<string, string> properties)
        {
            this.className = className;
            this.key = key;
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                string value;
                return properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }

        public object InvokeMethod(string methodName, object[] args)
        {
            return BizTalkStore.Invoke(className, key, methodName, args);
        }
    }
}
