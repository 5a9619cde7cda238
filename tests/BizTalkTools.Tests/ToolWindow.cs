namespace BizTalkTools.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using ConfigurationToolForBizTalk;

    /// <summary>
    /// The configuration tool's window, shown on a workspace that is the current directory, so that
    /// the tool edits the workspace's BizTool.exe.config (see the tests' App.config).
    /// </summary>
    public class ToolWindow : IDisposable
    {
        public readonly Workspace Work;
        private readonly ConfigManager form;
        private readonly string oldDirectory = Environment.CurrentDirectory;

        public ToolWindow(Workspace work)
        {
            Work = work;
            Environment.CurrentDirectory = work.Folder;
            // The tool's test mail waits on the console once it is sent.
            Console.SetIn(TextReader.Null);
            form = new ConfigManager();
            form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(ConfigManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public string[] Items(string listBox)
        {
            return Get<ListBox>(listBox).Items.Cast<string>().ToArray();
        }

        public void Select(string tabPage)
        {
            TabPage page = Get<TabPage>(tabPage);
            ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
        }

        public void Pick(string listBox, params string[] items)
        {
            ListBox list = Get<ListBox>(listBox);
            list.ClearSelected();
            foreach (string item in items)
                list.SetSelected(list.Items.IndexOf(item), true);
        }

        public void Type(string textBox, string text)
        {
            Get<Control>(textBox).Text = text;
        }

        /// <summary>
        /// Clicks the button; a message box that the click opens is closed. Returns how many were.
        /// </summary>
        public int Click(string button)
        {
            HashSet<Form> closed = new HashSet<Form>();
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                {
                    box.Close();
                    closed.Add(box);
                }
            };
            closer.Start();
            Get<Button>(button).PerformClick();
            closer.Stop();
            Application.DoEvents();
            return closed.Count;
        }

        public void Dispose()
        {
            form.Dispose();
            Environment.CurrentDirectory = oldDirectory;
        }
    }
}
