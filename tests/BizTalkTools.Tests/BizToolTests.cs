/*
 * Runs BizTool end to end against a Workspace of its own for each test: a test writes settings
 * with Set or edits the sample store with Store, then starts the tool with RunBizTool. It then
 * reads statuses back with Stored and matches phrases in the captured console output. The mail
 * tests add an SmtpServer and write its port into the settings. They take the BizTalkReport.html
 * attachment from the received message and flatten it with Text, so that table rows can be matched
 * as words separated by spaces. Workspace sets PortNumber to an unused port, so a run without an
 * SmtpServer has nothing to mail to.
 */
namespace BizTalkTools.Tests
{
    using System.Linq;
    using System.Text.RegularExpressions;
    using Xunit;

    /// <summary>
    /// BizTool run as a process on a copy of the sample store, with its own settings file.
    /// </summary>
    public class BizToolTests
    {
        /// <summary>
        /// The three resume filters work together: instances 0001 to 0004 end with ServiceStatus 2,
        /// while 0005 to 0007 keep 32. A listed name that matches nothing only adds a line to the
        /// output; the run is not stopped.
        /// </summary>
        [Fact]
        public void ResumesSuspendedInstancesMatchedByErrorDescriptionSendPortAndOrchestrationName()
        {
            using (Workspace work = new Workspace())
            {
                // Set takes key and value pairs, and each value is a comma separated list;
                // SP_Missing and NoSuchOrchestration name nothing in the store, so their messages
                // can be checked below.
                work.Set("ResumableMessages_ErrorDescription", "cannot write to the folder",
                    "ResumableMessages_SendPort", ",SP_Invoices_FTP,SP_Missing",
                    "ResumableMessages_OrchestrationName", "ValidateOrder,NoSuchOrchestration");

                string output = work.RunBizTool();

                foreach (string instance in new[] { "0001", "0002", "0003", "0004" })
                    Assert.Equal("2", work.Stored(instance, "ServiceStatus"));
                foreach (string instance in new[] { "0005", "0006", "0007" })
                    Assert.Equal("32", work.Stored(instance, "ServiceStatus"));
                // The output names a resumed instance by its full InstanceID; Stored finds 0004 by
                // the end of this same ID.
                Assert.Contains("{6F1A0C3E-0004-4C55-9A51-2B7E2D1A0004}", output);
                Assert.Contains("There is no send port associating with outbound URL 'SP_Missing'.", output);
                Assert.Contains("There is no suspended (resumable) service instance found for orchestration 'NoSuchOrchestration'.", output);
                // The leading empty entry of the send port list is skipped, not looked up.
                Assert.DoesNotContain("''", output);
            }

            // A fresh workspace, so the first run's changes do not carry over.
            using (Workspace work = new Workspace())
            {
                // Each error text matches instances on two hosts; each host's queue gets its own.
                work.Set("ResumableMessages_ErrorDescription", "Order",
                    "TerminateMessages_ErrorDescription", "i");

                work.RunBizTool();

                foreach (string instance in new[] { "0001", "0002", "0003" })
                    Assert.Equal("2", work.Stored(instance, "ServiceStatus"));
                // 0004 keeps ServiceStatus 4 in spite of the broad terminate text "i", since
                // terminating leaves resumable instances as they are.
                Assert.Equal("4", work.Stored("0004", "ServiceStatus"));
                // A terminated instance is taken out of the store, so Stored finds no element and
                // returns null.
                Assert.Null(work.Stored("0005"));
                Assert.Null(work.Stored("0006"));
            }
        }

        /// <summary>
        /// Terminate settings name an error text, two send ports and an orchestration. Instances
        /// 0005 to 0007 are removed, while 0001, 0002 and 0004, which the resume test shows are
        /// resumable, keep ServiceStatus 4.
        /// </summary>
        [Fact]
        public void TerminatesNonResumableInstancesMatchedThreeWaysAndLeavesResumableOnes()
        {
            using (Workspace work = new Workspace())
            {
                work.Set("TerminateMessages_ErrorDescription", "Timeout expired",
                    "TerminateMessages_SendPort", "SP_Archive_SQL,SP_Invoices_FTP",
                    "TerminateMessages_OrchestrationName", "ProcessOrder");

                string output = work.RunBizTool();

                foreach (string instance in new[] { "0005", "0006", "0007" })
                    Assert.Null(work.Stored(instance));
                foreach (string instance in new[] { "0001", "0002", "0004" })
                    Assert.Equal("4", work.Stored(instance, "ServiceStatus"));
                Assert.Contains("have been terminated", output);
                // Naming SP_Invoices_FTP finds nothing to terminate here and only adds this line
                // to the output.
                Assert.Contains("There is no service instance associating with outbound URL 'SP_Invoices_FTP'.", output);
            }
        }

        /// <summary>
        /// Everything that is down is brought up, except the items named in the four Ignorable
        /// settings.
        /// </summary>
        [Fact]
        public void StartsWhatIsDownExceptIgnoredItems()
        {
            using (Workspace work = new Workspace())
            {
                work.Set("Ignorable_HostInstance", "TrackingHost",
                    "Ignorable_SendPorts", "SP_Notify_SMTP",
                    "Ignorable_ReceiveLocations", "RL_Payments_HTTP",
                    "Ignorable_Orchestrations", "SendReminder");

                string output = work.RunBizTool();

                Assert.Equal("4", work.Stored("ProcessingHost", "ServiceState"));
                // TrackingHost is in Ignorable_HostInstance and keeps ServiceState 1, while
                // ProcessingHost is not ignored and goes to 4.
                Assert.Equal("1", work.Stored("TrackingHost", "ServiceState"));
                // Only in-process hosts (HostType 1) are started.
                Assert.Equal("1", work.Stored("BizTalkServerIsolatedHost", "ServiceState"));
                Assert.Equal("3", work.Stored("SP_Invoices_FTP", "Status"));
                Assert.Equal("3", work.Stored("SP_Archive_SQL", "Status"));
                // SP_Notify_SMTP is ignored and keeps Status 2; the other two send ports reach 3.
                Assert.Equal("2", work.Stored("SP_Notify_SMTP", "Status"));
                Assert.Equal("false", work.Stored("RL_Invoices_FTP", "IsDisabled"));
                Assert.Equal("true", work.Stored("RL_Payments_HTTP", "IsDisabled"));
                // RL_Nightly_Schedule is not ignored, yet it stays disabled; the mail test's
                // report shows it Disabled before and after the run.
                Assert.Equal("true", work.Stored("RL_Nightly_Schedule", "IsDisabled"));
                Assert.Equal("4", work.Stored("CreateInvoice", "OrchestrationStatus"));
                Assert.Equal("4", work.Stored("ValidateOrder", "OrchestrationStatus"));
                Assert.Equal("2", work.Stored("SendReminder", "OrchestrationStatus"));
                // Reconcile is not ignored and stays at 1; the mail report lists it as Unbound
                // both before and after the run.
                Assert.Equal("1", work.Stored("Reconcile", "OrchestrationStatus"));
                Assert.Contains("HostInstances started successfully", output);
                Assert.Contains("SendPorts were started successfully", output);
                Assert.Contains("Receive Locations were started successfully", output);
                Assert.Contains("Orchestrations were started successfully", output);
            }

            using (Workspace work = new Workspace())
            {
                // A send port that fails to start leaves the others, the orchestrations and the
                // mail to go on.
                work.Store("SP_Invoices_FTP", "PTTransportType", "");

                string output = work.RunBizTool();

                Assert.Contains("Failure while starting SendPort SP_Invoices_FTP", output);
                // The failed port keeps Status 2, while SP_Archive_SQL after it, and
                // SP_Notify_SMTP, which is not ignored in this workspace, both reach 3.
                Assert.Equal("2", work.Stored("SP_Invoices_FTP", "Status"));
                Assert.Equal("3", work.Stored("SP_Archive_SQL", "Status"));
                Assert.Equal("3", work.Stored("SP_Notify_SMTP", "Status"));
                Assert.Equal("4", work.Stored("CreateInvoice", "OrchestrationStatus"));
                // No SmtpServer runs here, so this message shows the run went on to the mail step
                // after the failure.
                Assert.Contains("Mail Sending Failed", output);
            }
        }

        [Fact]
        public void MailsTheReportOfWhatThisRunStartedAndWhatFailed()
        {
            using (Workspace work = new Workspace())
            using (SmtpServer smtp = new SmtpServer())
            {
                // With FullReport set to No, the report lists only items that were not healthy at
                // the start.
                work.Set("PortNumber", smtp.Port.ToString(), "FullReport", "No");
                Assert.Contains("Mail Sent Succesfully", work.RunBizTool());
                string first = smtp.Messages().Single();
                string report = Text(SmtpServer.Attachment(first, "BizTalkReport.html"));

                // Once Text has flattened the cells, each row reads as the name, then the state
                // before the run, then the state after it.
                Assert.Contains("RL_Invoices_FTP Disabled Enabled", report);
                Assert.Contains("RL_Nightly_Schedule Disabled Disabled", report);
                Assert.Contains("SP_Archive_SQL UnEnlisted Started", report);
                Assert.Contains("SP_Invoices_FTP Stopped Started", report);
                Assert.Contains("Acme.Billing.CreateInvoice UnEnlisted Started", report);
                Assert.Contains("Acme.Orders.ValidateOrder Stopped Started", report);
                Assert.Contains("Acme.Billing.Reconcile Unbound Unbound", report);
                Assert.Contains("ProcessingHost Stopped Running", report);
                // One row for the two instances that share a service and an error, with their count.
                Assert.Contains("1 ProcessOrder The FILE adapter cannot write to the folder D:\\Out\\Orders. 2", report);
                Assert.Contains("SP_Invoices_FTP Unable to connect to the remote server at FtpTransmitter.Send() at Messaging.Engine.Transmit() 1", report);
                // A send port with no readable error still gets a row, with fixed text in place of
                // the description.
                Assert.Contains("SP_Archive_SQL Cannot Retrieve Error Description. Please check the admin Console for details. 0", report);
                Assert.DoesNotContain("RL_Orders_File", report);
                Assert.DoesNotContain("BizTalkServerApplication", report);

                // Healthy items are listed only in the full report.
                work.Set("FullReport", "Yes");
                work.RunBizTool();
                // The server keeps every message it receives, so the second report is the one
                // message that is not the first.
                report = Text(SmtpServer.Attachment(smtp.Messages().Single(m => m != first), "BizTalkReport.html"));
                Assert.Contains("RL_Orders_File Enabled Enabled", report);
                Assert.Contains("SP_Orders_File Started Started", report);
                Assert.Contains("Acme.Orders.ProcessOrder Started Started", report);
                Assert.Contains("BizTalkServerApplication Running Running", report);

                // A resumable instance with no error description, and a service and an error text
                // each seen before but not together, get rows of their own.
                string[] sent = smtp.Messages();
                // Passing null removes the ErrorDescription attribute of 0002 from the store.
                work.Store("0002", "ErrorDescription", null);
                work.Store("0004", "ServiceName", "ValidateOrder");
                work.Store("0004", "ErrorDescription", "The FILE adapter cannot write to the folder D:\\Out\\Orders.");
                Assert.Contains("Mail Sent Succesfully", work.RunBizTool());
                report = Text(SmtpServer.Attachment(smtp.Messages().Except(sent).Single(), "BizTalkReport.html"));
                // Now that 0002 no longer shares this error, the ProcessOrder row counts one
                // instance where it counted two before.
                Assert.Contains("1 ProcessOrder The FILE adapter cannot write to the folder D:\\Out\\Orders. 1", report);
                Assert.Contains("2 ProcessOrder Cannot Retrieve Error Description. Please check the admin Console for details. 0", report);
                // 0004 now has the same error text as 0001 but a different service, so the rows
                // group on both, and 0004 gets a row of its own.
                Assert.Contains("4 ValidateOrder The FILE adapter cannot write to the folder D:\\Out\\Orders. 1", report);
            }

            using (Workspace work = new Workspace())
            {
                // No server listens on the workspace's port.
                string output = work.RunBizTool();
                Assert.Contains("Mail Sending Failed", output);
                Assert.DoesNotContain("Mail Sent", output);
            }
        }

        /// <summary>
        /// The report's text with its markup taken out and white space folded.
        /// </summary>
        private static string Text(string html)
        {
            // Tags become spaces, and runs of white space become one space, so
            // "<td>A</td><td>B</td>" yields " A B ". This is how report rows are matched.
            return Regex.Replace(Regex.Replace(html, "<[^>]*>", " "), "\\s+", " ");
        }
    }
}
