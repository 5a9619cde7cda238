// Stand-in for BizTalk Server's WMI provider (root\MicrosoftBizTalkServer), which no Linux machine
// has. BizTalk's state lives in one XML file: one element per instance, named after its WMI class,
// with its properties as attributes. The file is named by the BIZTALK_STORE environment variable,
// or is BizTalkStore.xml in the current directory. Every query reads the file afresh and every
// method call writes it back, so the next query, and the next program, sees the change.
namespace System.Management
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;

    internal static class BizTalkStore
    {
        // The property that tells the instances of each class apart, as the key of a WMI path does.
        private static readonly Dictionary<string, string> KeyProperty = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "MSBTS_HostInstance", "Name" },
            { "MSBTS_SendPort", "Name" },
            { "MSBTS_ReceiveLocation", "Name" },
            { "MSBTS_Orchestration", "Name" },
            { "MSBTS_ServiceInstance", "InstanceID" },
            { "MSBTS_HostQueue", "HostName" }
        };

        // A string literal in double or single quotes with backslash escapes, an operator, or a word.
        private static readonly Regex Token = new Regex("\\G\\s*(?:(?<str>\"(?:\\\\.|[^\"\\\\])*\"|'(?:\\\\.|[^'\\\\])*')|(?<op><>|=|\\*)|(?<word>[^\\s=<>*'\"]+))");

        private static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("BIZTALK_STORE");
                return string.IsNullOrEmpty(path) ? "BizTalkStore.xml" : path;
            }
        }

        /// <summary>
        /// Evaluates "SELECT * FROM Class [WHERE Prop op value [AND ...]]", where op is =, &lt;&gt; or
        /// LIKE. Strings compare without regard to case, as in WQL. A property that an instance
        /// lacks is null, and null matches no condition.
        /// </summary>
        internal static List<ManagementObject> Query(string wql)
        {
            List<string> tokens = new List<string>();
            int position = 0;
            while (position < wql.Length)
            {
                Match m = Token.Match(wql, position);
                if (!m.Success || m.Length == 0)
                {
                    if (wql.Substring(position).Trim().Length == 0)
                        break;
                    throw new ArgumentException("Invalid query: " + wql);
                }
                tokens.Add(m.Value.Trim());
                position += m.Length;
            }

            if (tokens.Count < 4 || !Is(tokens[0], "SELECT") || tokens[1] != "*" || !Is(tokens[2], "FROM"))
                throw new ArgumentException("Invalid query: " + wql);
            string className = tokens[3];

            List<string[]> conditions = new List<string[]>();
            int i = 4;
            if (tokens.Count > i)
            {
                if (!Is(tokens[i], "WHERE"))
                    throw new ArgumentException("Invalid query: " + wql);
                do
                {
                    i++;
                    if (tokens.Count < i + 3 || !(tokens[i + 1] == "=" || tokens[i + 1] == "<>" || Is(tokens[i + 1], "LIKE")))
                        throw new ArgumentException("Invalid query: " + wql);
                    conditions.Add(new string[] { tokens[i], tokens[i + 1].ToUpperInvariant(), Literal(tokens[i + 2]) });
                    i += 3;
                }
                while (tokens.Count > i && Is(tokens[i], "AND"));
                if (tokens.Count > i)
                    throw new ArgumentException("Invalid query: " + wql);
            }

            List<ManagementObject> result = new List<ManagementObject>();
            foreach (XElement element in XDocument.Load(FilePath).Root.Elements())
            {
                if (Is(element.Name.LocalName, className) && conditions.All(c => Matches(Property(element, c[0]), c[1], c[2])))
                {
                    Dictionary<string, string> properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (XAttribute attribute in element.Attributes())
                        properties[attribute.Name.LocalName] = attribute.Value;
                    result.Add(new ManagementObject(element.Name.LocalName, Property(element, KeyProperty[element.Name.LocalName]), properties));
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a method on the instance of className whose key property is key, and saves the store.
        /// </summary>
        internal static object Invoke(string className, string key, string methodName, object[] args)
        {
            XDocument document = XDocument.Load(FilePath);
            if (Is(className, "MSBTS_HostQueue"))
            {
                // The queue of a host holds that host's service instances; args[2] lists their IDs.
                string[] instanceIds = (string[])args[2];
                List<XElement> instances = document.Root.Elements()
                    .Where(e => Is(e.Name.LocalName, "MSBTS_ServiceInstance") && Is(Property(e, "HostName"), key)
                        && instanceIds.Any(id => Is(Property(e, "InstanceID"), id)))
                    .ToList();
                if (methodName == "ResumeServiceInstancesByID")
                    instances.ForEach(e => e.SetAttributeValue("ServiceStatus", "2"));
                else if (methodName == "TerminateServiceInstancesByID")
                    instances.ForEach(e => e.Remove());
                else
                    throw new InvalidOperationException("Invalid method: " + methodName);
            }
            else
            {
                XElement instance = document.Root.Elements()
                    .FirstOrDefault(e => Is(e.Name.LocalName, className) && Is(Property(e, KeyProperty[className]), key));
                if (instance == null)
                    throw new InvalidOperationException("Not found: " + className + " " + key);
                switch (instance.Name.LocalName + "." + methodName)
                {
                    case "MSBTS_HostInstance.Start":
                        // A disabled host instance cannot be started.
                        if (Is(Property(instance, "IsDisabled"), "true"))
                            throw new InvalidOperationException("The host instance is disabled: " + key);
                        instance.SetAttributeValue("ServiceState", "4");
                        break;
                    case "MSBTS_HostInstance.Stop":
                        instance.SetAttributeValue("ServiceState", "1");
                        break;
                    case "MSBTS_SendPort.Start":
                        // A send port whose primary transport type is set empty has no transport to
                        // start; one without the property is taken as configured.
                        if (Property(instance, "PTTransportType") == "")
                            throw new InvalidOperationException("The send port has no primary transport: " + key);
                        instance.SetAttributeValue("Status", "3");
                        break;
                    case "MSBTS_ReceiveLocation.Enable":
                        instance.SetAttributeValue("IsDisabled", "false");
                        break;
                    case "MSBTS_Orchestration.Enlist":
                        instance.SetAttributeValue("OrchestrationStatus", "3");
                        break;
                    case "MSBTS_Orchestration.Start":
                        // Only an enlisted orchestration (3 stopped, 4 started) can be started.
                        string status = Property(instance, "OrchestrationStatus");
                        if (status != "3" && status != "4")
                            throw new InvalidOperationException("The orchestration is not enlisted: " + key);
                        instance.SetAttributeValue("OrchestrationStatus", "4");
                        break;
                    default:
                        throw new InvalidOperationException("Invalid method: " + methodName);
                }
            }
            document.Save(FilePath);
            return null;
        }

        /// <summary>
        /// The text of a quoted literal with its backslash escapes undone, or a bare word as it is.
        /// </summary>
        internal static string Literal(string token)
        {
            if (token.Length < 2 || (token[0] != '"' && token[0] != '\''))
                return token;
            StringBuilder text = new StringBuilder();
            for (int i = 1; i < token.Length - 1; i++)
            {
                if (token[i] == '\\')
                    i++;
                text.Append(token[i]);
            }
            return text.ToString();
        }

        private static bool Matches(string value, string op, string operand)
        {
            if (value == null)
                return false;
            if (op == "=")
                return Is(value, operand);
            if (op == "<>")
                return !Is(value, operand);
            // LIKE: % stands for any run of characters and _ for any one character.
            string pattern = Regex.Escape(operand).Replace("%", ".*").Replace("_", ".");
            return Regex.IsMatch(value, "^" + pattern + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        private static string Property(XElement element, string name)
        {
            XAttribute attribute = element.Attributes().FirstOrDefault(a => Is(a.Name.LocalName, name));
            return attribute == null ? null : attribute.Value;
        }

        private static bool Is(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
