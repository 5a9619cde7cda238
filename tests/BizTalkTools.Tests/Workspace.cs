namespace BizTalkTools.Tests
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    /// <summary>
    /// A folder of its own for one test: BizTool.exe with its settings file and a copy of the
    /// sample store, which the stand-in WMI provider uses through BIZTALK_STORE.
    /// </summary>
    public class Workspace : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "biztalk-tests-" + Guid.NewGuid().ToString("N"));

        public Workspace()
        {
            string build = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Folder);
            foreach (string file in new[] { "BizTool.exe", "BizTool.exe.config", "System.Management.dll", "BizTalkStore.xml" })
                File.Copy(Path.Combine(build, file), Path.Combine(Folder, file));
            Environment.SetEnvironmentVariable("BIZTALK_STORE", StorePath);
            // No SMTP server listens here unless a test starts one.
            Set("PortNumber", FreePort().ToString());
        }

        public string StorePath
        {
            get { return Path.Combine(Folder, "BizTalkStore.xml"); }
        }

        private Configuration Settings()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = Path.Combine(Folder, "BizTool.exe.config");
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        public string Get(string key)
        {
            return Settings().AppSettings.Settings[key].Value;
        }

        public void Set(params string[] keysAndValues)
        {
            Configuration config = Settings();
            for (int i = 0; i < keysAndValues.Length; i += 2)
                config.AppSettings.Settings[keysAndValues[i]].Value = keysAndValues[i + 1];
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// The stored instance named item: a host instance by HostName, anything else by Name or by
        /// the last part of its dotted Name; a service instance by the end of its InstanceID.
        /// </summary>
        public XElement Stored(string item)
        {
            return XDocument.Load(StorePath).Root.Elements().FirstOrDefault(e =>
                (string)e.Attribute("HostName") == item && e.Name.LocalName == "MSBTS_HostInstance"
                || ((string)e.Attribute("Name") ?? "").Split('.').Last() == item
                || ((string)e.Attribute("InstanceID") ?? "").EndsWith(item + "}"));
        }

        public string Stored(string item, string property)
        {
            return (string)Stored(item).Attribute(property);
        }

        /// <summary>
        /// Sets a property of the stored instance named item, as Stored finds it; null takes it away.
        /// </summary>
        public void Store(string item, string property, string value)
        {
            XElement element = Stored(item);
            element.SetAttributeValue(property, value);
            element.Document.Save(StorePath);
        }

        /// <summary>
        /// Runs BizTool as a process in this folder, with no standard input, and returns its output.
        /// </summary>
        public string RunBizTool()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "BizTool.exe");
            start.WorkingDirectory = Folder;
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["BIZTALK_STORE"] = StorePath;
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(60000))
                    throw new TimeoutException("BizTool did not end");
                return output;
            }
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("BIZTALK_STORE", null);
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// A local SMTP server, aiosmtpd from Debian's python3-aiosmtpd, that keeps each message it
    /// receives as a file in a Maildir.
    /// </summary>
    public class SmtpServer : IDisposable
    {
        public readonly int Port = Workspace.FreePort();
        private readonly string mailDir = Path.Combine(Path.GetTempPath(), "biztalk-mail-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        public SmtpServer()
        {
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                string.Format("-m aiosmtpd -n -l 127.0.0.1:{0} -c aiosmtpd.handlers.Mailbox {1}", Port, mailDir)) { UseShellExecute = false });
            for (int i = 0; ; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                        return;
                }
                catch (SocketException)
                {
                    if (i == 100)
                        throw;
                    Thread.Sleep(100);
                }
            }
        }

        public string[] Messages()
        {
            string received = Path.Combine(mailDir, "new");
            return Directory.Exists(received) ? Directory.GetFiles(received).Select(File.ReadAllText).ToArray() : new string[0];
        }

        /// <summary>
        /// The base64 body of the attachment with this file name, decoded.
        /// </summary>
        public static string Attachment(string message, string fileName)
        {
            string part = message.Substring(message.IndexOf("filename=" + fileName));
            part = part.Substring(part.IndexOf("\n\n") + 2);
            part = part.Substring(0, part.IndexOf("\n--"));
            return Encoding.ASCII.GetString(Convert.FromBase64String(part));
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            if (Directory.Exists(mailDir))
                Directory.Delete(mailDir, true);
        }
    }
}
