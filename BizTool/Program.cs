/*
 * Runs one pass of upkeep against a BizTalk management namespace over WMI, then mails an HTML
 * status report. Main first resumes or terminates suspended service instances chosen by error
 * text, send port name or orchestration name. It then starts host instances, send ports, receive
 * locations and orchestrations that are not on the configured ignore lists. Each start method
 * records what it changed in a static list, and GetData reads those lists while building the
 * report, so the start methods must run before SendFailureReport. Every setting is a comma
 * separated string from the application configuration, and outside values go into WQL text through
 * EscapeWql.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Management;
using System.Configuration;
using System.Net.Mail;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;

namespace BizTool
{
    /// <summary>
    /// Value of the ServiceClass property that the instance queries filter on. Each use casts it to
    /// uint before ToString, so the WQL text holds the digit 1 rather than the member name that
    /// Enum.ToString would give.
    /// </summary>
    enum ServiceClass : uint
    {
        Orchestration = 1
    }

    /// <summary>
    /// ServiceStatus values used in the queries. The resume methods select Suspended_Resumable and
    /// the terminate methods select Suspended_NotResumable. GetData lists each in its own failed
    /// message table.
    /// </summary>
    enum ServiceState : uint
    {
        Suspended_Resumable = 4,
        Suspended_NotResumable = 32
    }

    /// <summary>
    /// Last argument of the ResumeServiceInstancesByID call. It is cast to uint where it is passed,
    /// so the method gets a plain unsigned number and not the enum type.
    /// </summary>
    enum ResumeOptions : uint
    {
        ResumeOnly = 1
    }

    class Program
    {
        /// <summary>
        /// The order matters. Resume and terminate run first, then the four start methods fill the
        /// static lists, and the report is built last so it shows the state after every change.
        /// Main has no try, and AppSettings gives null for a missing key. Each key read here must
        /// therefore exist, or Split throws and the run ends before any mail is sent.
        /// </summary>
        static void Main(string[] args)

        {
            #region Resume Suspended instances
            // Split keeps empty entries, so a setting of "A,,B," gives four items. The Length
            // check drops the two empty ones, and only A and B are resumed, each by its own call.
            string[] strErrDesc = ConfigurationManager.AppSettings["ResumableMessages_ErrorDescription"].Split(',');
            foreach (string errDesc in strErrDesc)
            {
                if (errDesc.Length > 0)
                    ResumeSvcInstByOrchestrationErrDescName(errDesc);
            }

            // Each entry must equal a send port Name exactly. ResumeSvcInstBySendPortName does no
            // partial matching on it.
            string[] strSendPort = ConfigurationManager.AppSettings["ResumableMessages_SendPort"].Split(',');
            foreach (string sendPortName in strSendPort)
            {
                if (sendPortName.Length > 0)
                    ResumeSvcInstBySendPortName(sendPortName);
            }
            
            // Each entry is compared in full against the ServiceName of suspended orchestration
            // instances.
            string[] strOrch = ConfigurationManager.AppSettings["ResumableMessages_OrchestrationName"].Split(',');
            foreach (string orchName in strOrch)
            {
                if (orchName.Length > 0)
                    ResumeSvcInstByOrchestrationName(orchName);
            }
            #endregion

            #region Terminate Suspended Instances
            // Terminate selects only non resumable suspended instances. The same value under both
            // a resume key and a terminate key therefore acts on two disjoint sets of instances.
            string[] ErrDesc = ConfigurationManager.AppSettings["TerminateMessages_ErrorDescription"].Split(',');
            foreach (string errdes in ErrDesc)
            {
                if (errdes.Length > 0)
                    TerminateSvcInstByErrDescName(errdes);
            }

            string[] sendports = ConfigurationManager.AppSettings["TerminateMessages_SendPort"].Split(',');
            foreach (string sendPortName in sendports)
            {
                if (sendPortName.Length > 0)
                    TerminateSvcInstBySendPortName(sendPortName);
            }

            string[] strOrchName = ConfigurationManager.AppSettings["TerminateMessages_OrchestrationName"].Split(',');
            foreach (string orchName in strOrchName)
            {
                if (orchName.Length > 0)
                    TerminateSvcInstByOrchestrationName(orchName);
            }
            #endregion



            // Unlike the lists above, the ignore lists are passed whole, with no filtering of
            // empty entries. An entry excludes an artifact only when the artifact's name equals it
            // exactly.
            string[] HostInstance = ConfigurationManager.AppSettings["Ignorable_HostInstance"].Split(',');
            EnumerateAndStart(HostInstance);

            string[] strSendPorts = ConfigurationManager.AppSettings["Ignorable_SendPorts"].Split(',');
            // Send ports named here are neither started nor recorded in SendPortStatus.
            StartSendPorts(strSendPorts);

            string[] strReceiveLocations = ConfigurationManager.AppSettings["Ignorable_ReceiveLocations"].Split(',');
            // Receive locations named here stay disabled.
            StartReceivePorts(strReceiveLocations);

            string[] strOrchestrations = ConfigurationManager.AppSettings["Ignorable_Orchestrations"].Split(',');
            // These entries are orchestration names without their assembly prefix.
            // StartOrchestrations puts each orchestration's AssemblyName and a dot in front before
            // comparing.
            StartOrchestrations(strOrchestrations);
            // Must come last. GetData reads HostStatus, SendPortStatus, ReceiveLocationStatus and
            // OrchestrationStatus, which the four start calls above fill.
            SendFailureReport();
        }

        /// <summary>
        /// Puts a backslash in front of each backslash, double quote and single quote, so a value
        /// cannot end the quoted WQL string it is placed in. Backslashes are doubled first so the
        /// ones added after are not doubled again. Example: a"b\c becomes a\"b\\c. The object
        /// parameter lets WMI property values be passed in directly through Convert.ToString.
        /// </summary>
        private static string EscapeWql(object value)
        {
            string text = Convert.ToString(value);
            return text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'");
        }

        /// <summary>
        /// The values at the positions where hostNames holds hostName, in their order: the part of
        /// a parallel array that goes to that host's queue.
        /// </summary>
        private static string[] OnHost(string[] values, string[] hostNames, string hostName)
        {
            // The lambda's second parameter is the position in values, which indexes hostNames.
            // Example: values {a,b,c}, hostNames {H1,H2,H1} and hostName H1 give {a,c}. Every
            // caller passes arrays of the same length.
            return values.Where((value, n) => hostNames[n] == hostName).ToArray();
        }

        #region Resume Methods
        /// <summary>
        /// Resumes suspended resumable orchestration instances whose error text contains the given
        /// value. The matching IDs go to one ResumeServiceInstancesByID call on the queue of each
        /// host that holds some of them. Failures are only written to the console, and Main
        /// carries on.
        /// </summary>
        public static void ResumeSvcInstByOrchestrationErrDescName(string strOrchestrationErrDesc)
        {
            try
            {
                // Example with the enum values cast to uint and the value Timeout: the WHERE
                // clause reads ServiceClass = 1 AND ServiceStatus = 4 AND ErrorDescription like
                // "%Timeout%". Any instance whose error text contains Timeout anywhere matches.
                string strQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                    "WHERE ServiceClass = {0} AND ServiceStatus = {1} AND ErrorDescription like \"%{2}%\"",
                    ((uint)ServiceClass.Orchestration).ToString(), ((uint)ServiceState.Suspended_Resumable).ToString(), 
                    EscapeWql(strOrchestrationErrDesc));

                // The scope path comes from the BizTalkServer setting on each call. The static
                // BizTalkServer field, read from the same setting, prefixes the host queue paths
                // below.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strQuery));

                // One result set gives both the count and the instances, so the arrays fit it
                // even when instances are suspended meanwhile.
                ManagementObjectCollection instances = searcher.Get();
                int count = instances.Count;
                if (count > 0)
                {
                    string[] serviceClassIDs, serviceTypeIDs, arrInstanceIDs, hostNames;
                    string strInstanceIDs;
                    int i;

                    // All four arrays get exactly count slots, the size of the one result set the
                    // loop below walks.
                    arrInstanceIDs = new string[count];
                    serviceClassIDs = new string[count];
                    serviceTypeIDs = new string[count];
                    hostNames = new string[count];
                    strInstanceIDs = String.Empty;

                    i = 0;
                    foreach (ManagementObject inst in instances)
                    {
                        hostNames[i] = inst["HostName"].ToString();
                        serviceClassIDs[i] = inst["ServiceClassId"].ToString();
                        serviceTypeIDs[i] = inst["ServiceTypeId"].ToString();
                        arrInstanceIDs[i] = inst["InstanceID"].ToString();
                        // strInstanceIDs gathers every ID, one per line with two leading spaces,
                        // and is used only for the console message.
                        strInstanceIDs += string.Format("  {0}\n", inst["InstanceID"].ToString());
                        i++;
                    }

                    // Distinct gives each host once, so a host with several matching instances
                    // gets one call with all of them. Example: hostNames {H1,H2,H1} give two
                    // calls, H1 with two IDs and H2 with one.
                    foreach (string hostName in hostNames.Distinct())
                    {
                        // Object path of the host's queue: the BizTalkServer setting, a colon,
                        // then MSBTS_HostQueue keyed by HostName in double quotes.
                        string strMgmtPath = string.Format(BizTalkServer + ":MSBTS_HostQueue.HostName=\"{0}\"", hostName);
                        ManagementObject hostQueue = new ManagementObject(strMgmtPath);
                        // The arrays are parallel and in the same order. Position i in each array
                        // describes the same instance, and OnHost keeps the positions on this host.
                        hostQueue.InvokeMethod("ResumeServiceInstancesByID",
                            new object[] { OnHost(serviceClassIDs, hostNames, hostName), OnHost(serviceTypeIDs, hostNames, hostName), OnHost(arrInstanceIDs, hostNames, hostName), (uint)ResumeOptions.ResumeOnly });
                    }

                    //Console message for successful resuming instances
                    System.Console.WriteLine(string.Format("Service instances with the following service instance IDs have been resumed:\n{0}",
                        strInstanceIDs));
                }
                else 
                {
                    // Reached only when the query returns no instances. The message names the
                    // error text that was searched for.
                    System.Console.WriteLine(string.Format("There is no suspended (resumable) service instance found for orchestration '{0}'.",
                        strOrchestrationErrDesc));
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in the query, the binding or the invoke ends the work for this value
                // only. Hosts handled before the failure keep their changes, the success message
                // is not printed, and Main goes on to the next value.
                System.Console.WriteLine("Error: " + ex.Message);
            }
        }


        /// <summary>
        /// Same flow as the error text variant, but instances are picked by ServiceName equal to
        /// the whole configured value instead of by a substring of the error text. Matching
        /// instances are grouped by host and resumed with one call per host, and failures are only
        /// written to the console.
        /// </summary>
        public static void ResumeSvcInstByOrchestrationName(string strOrchestrationName)
        {
            try
            {
                string strQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                    "WHERE ServiceClass = {0} AND ServiceStatus = {1} AND ServiceName = \"{2}\"",
                    ((uint)ServiceClass.Orchestration).ToString(), ((uint)ServiceState.Suspended_Resumable).ToString(), EscapeWql(strOrchestrationName));

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strQuery));

                // One Get supplies both the count and the objects the loop reads, so the array
                // sizes match the loop.
                ManagementObjectCollection instances = searcher.Get();
                int count = instances.Count;
                if (count > 0)
                {
                    string[] serviceClassIDs, serviceTypeIDs, arrInstanceIDs, hostNames;
                    string strInstanceIDs;
                    int i;

                    arrInstanceIDs = new string[count];
                    serviceClassIDs = new string[count];
                    serviceTypeIDs = new string[count];
                    hostNames = new string[count];
                    strInstanceIDs = String.Empty;

                    i = 0;
                    foreach (ManagementObject inst in instances)
                    {
                        hostNames[i] = inst["HostName"].ToString();
                        serviceClassIDs[i] = inst["ServiceClassId"].ToString();
                        serviceTypeIDs[i] = inst["ServiceTypeId"].ToString();
                        arrInstanceIDs[i] = inst["InstanceID"].ToString();
                        strInstanceIDs += string.Format("  {0}\n", inst["InstanceID"].ToString());
                        i++;
                    }

                    // One ResumeServiceInstancesByID call per distinct host, each given only the
                    // positions OnHost keeps for that host.
                    foreach (string hostName in hostNames.Distinct())
                    {
                        string strMgmtPath = string.Format(BizTalkServer + ":MSBTS_HostQueue.HostName=\"{0}\"", hostName);
                        ManagementObject hostQueue = new ManagementObject(strMgmtPath);
                        hostQueue.InvokeMethod("ResumeServiceInstancesByID",
                            new object[] { OnHost(serviceClassIDs, hostNames, hostName), OnHost(serviceTypeIDs, hostNames, hostName), OnHost(arrInstanceIDs, hostNames, hostName), (uint)ResumeOptions.ResumeOnly });
                    }

                    //Console message for successful resuming instances
                    System.Console.WriteLine(string.Format("Service instances with the following service instance IDs have been resumed:\n{0}",
                        strInstanceIDs));
                }
                else 
                {
                    // Printed when no suspended resumable orchestration instance has exactly this
                    // ServiceName.
                    System.Console.WriteLine(string.Format("There is no suspended (resumable) service instance found for orchestration '{0}'.",
                        strOrchestrationName));
                }
            }
            catch (System.Exception ex)
            {
                // The failure message holds only the exception text and not the orchestration
                // name. Main continues with the next entry.
                System.Console.WriteLine("Error: " + ex.Message);
            }
        }



        /// <summary>
        /// The value is matched exactly against send port names. Instances are then found by
        /// ServiceName equal to the port name, with no ServiceClass filter.
        /// </summary>
        public static void ResumeSvcInstBySendPortName(string strSendPortName)
        {
            try
            {
                // A name with no matching send port goes to the else branch below. EscapeWql stops
                // a quote in the configured name from ending the string early.
                string strSendPortQuery = string.Format("SELECT * FROM MSBTS_SendPort WHERE Name = \"{0}\"", EscapeWql(strSendPortName));

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strSendPortQuery));

                // Get runs the query. The foreach below calls Get again, so the count and the loop
                // come from two separate runs of the same query.
                int count = searcher.Get().Count;
                if (count > 0)
                {
                    // Set as soon as any port has matching instances, so the "no instance" message
                    // prints only when none of the ports had any.
                    bool foundServiceInstance = false;
                    foreach (ManagementObject port in searcher.Get())
                    {
                        // The port's Name from WMI goes through EscapeWql again, because it is
                        // placed inside a new quoted WQL string.
                        string strSvcInstancesQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                            "WHERE ServiceStatus = {0} AND ServiceName = \"{1}\"", ((uint)ServiceState.Suspended_Resumable).ToString(), EscapeWql(port["Name"]));

                        ManagementObjectSearcher svcInstances = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strSvcInstancesQuery));

                        ManagementObjectCollection instances = svcInstances.Get();
                        int svcInstancesCt = instances.Count;
                        if (svcInstancesCt > 0)
                        {
                            foundServiceInstance = true;

                            string[] serviceClassIDs, serviceTypeIDs, arrInstanceIDs, hostNames;
                            string strInstanceIDs;
                            int i;

                            arrInstanceIDs = new string[svcInstancesCt];
                            serviceClassIDs = new string[svcInstancesCt];
                            serviceTypeIDs = new string[svcInstancesCt];
                            hostNames = new string[svcInstancesCt];
                            strInstanceIDs = String.Empty;

                            i = 0;
                            foreach (ManagementObject svcInst in instances)
                            {
                                hostNames[i] = svcInst["HostName"].ToString();
                                serviceClassIDs[i] = svcInst["ServiceClassId"].ToString();
                                serviceTypeIDs[i] = svcInst["ServiceTypeId"].ToString();
                                arrInstanceIDs[i] = svcInst["InstanceID"].ToString();
                                strInstanceIDs += string.Format("  {0}\n", svcInst["InstanceID"].ToString());
                                i++;
                            }

                            // Each port's instances are grouped by host on their own, so two ports
                            // on one host give two calls to that host's queue.
                            foreach (string hostName in hostNames.Distinct())
                            {
                                string strMgmtPath = string.Format(BizTalkServer + ":MSBTS_HostQueue.HostName=\"{0}\"", hostName);
                                ManagementObject hostQueue = new ManagementObject(strMgmtPath);
                                hostQueue.InvokeMethod("ResumeServiceInstancesByID",
                                    new object[] { OnHost(serviceClassIDs, hostNames, hostName), OnHost(serviceTypeIDs, hostNames, hostName), OnHost(arrInstanceIDs, hostNames, hostName), (uint)ResumeOptions.ResumeOnly });
                            }

                            //Console message for successful resuming instances
                            System.Console.WriteLine(string.Format("Service instances with the following service instance IDs have been resumed:\n{0}",
                                strInstanceIDs));
                        }
                    }
                    if (!foundServiceInstance)
                        System.Console.WriteLine(string.Format("There is no suspended (resumable) service instance associating with outbound URL '{0}'.",
                                strSendPortName));
                }
                else
                {
                    // Printed only when no send port has this exact name, before any instance
                    // query runs.
                    System.Console.WriteLine(string.Format("There is no send port associating with outbound URL '{0}'.", strSendPortName));
                }
            }
            catch (System.Exception ex)
            {
                // A failure here also skips the "no instance" check for the remaining ports of
                // this name.
                System.Console.WriteLine("Error: " + ex.Message);
            }
        }
        #endregion


        #region Terminate Methods
        /// <summary>
        /// Unlike the resume by error text, this applies no ServiceClass filter. Any non resumable
        /// suspended instance whose error text contains the value is terminated, whatever its
        /// service class.
        /// </summary>
        public static void TerminateSvcInstByErrDescName(string strOrchestrationErrDesc)
        {
            try
            {
                // The value is wrapped in % on both sides, so it matches anywhere inside
                // ErrorDescription, just as in the resume variant.
                string strQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                    "WHERE ServiceStatus = {0} AND ErrorDescription like \"%{1}%\"",
                    ((uint)ServiceState.Suspended_NotResumable).ToString(), EscapeWql(strOrchestrationErrDesc));

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strQuery));

                ManagementObjectCollection instances = searcher.Get();
                int count = instances.Count;
                if (count > 0)
                {
                    string[] serviceClassIDs, serviceTypeIDs, arrInstanceIDs, hostNames;
                    string strInstanceIDs;
                    int i;

                    arrInstanceIDs = new string[count];
                    serviceClassIDs = new string[count];
                    serviceTypeIDs = new string[count];
                    hostNames = new string[count];
                    strInstanceIDs = String.Empty;

                    i = 0;
                    foreach (ManagementObject inst in instances)
                    {
                        hostNames[i] = inst["HostName"].ToString();
                        serviceClassIDs[i] = inst["ServiceClassId"].ToString();
                        serviceTypeIDs[i] = inst["ServiceTypeId"].ToString();
                        arrInstanceIDs[i] = inst["InstanceID"].ToString();
                        strInstanceIDs += string.Format("  {0}\n", inst["InstanceID"].ToString());
                        i++;
                    }

                    // Grouping by host works as in the resume methods: one call per distinct
                    // HostName with that host's slice of the parallel arrays.
                    foreach (string hostName in hostNames.Distinct())
                    {
                        string strMgmtPath = string.Format(BizTalkServer + ":MSBTS_HostQueue.HostName=\"{0}\"", hostName);
                        ManagementObject hostQueue = new ManagementObject(strMgmtPath);
                        // TerminateServiceInstancesByID takes the same three parallel arrays as
                        // the resume call but has no options argument.
                        hostQueue.InvokeMethod("TerminateServiceInstancesByID",
                            new object[] { OnHost(serviceClassIDs, hostNames, hostName), OnHost(serviceTypeIDs, hostNames, hostName), OnHost(arrInstanceIDs, hostNames, hostName) });
                    }

                    //Console message for successful terminating instances
                    System.Console.WriteLine(string.Format("Service instances with the following service instance IDs have been terminated:\n{0}",
                        strInstanceIDs));
                }
                else
                {
                    System.Console.WriteLine(string.Format("There is no suspended (resumable) service instance found for orchestration '{0}'.",
                        strOrchestrationErrDesc));
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from terminate calls are caught here as well. Instances on hosts
                // handled before the failure stay terminated.
                System.Console.WriteLine("Error: " + ex.Message);
            }
        }


        /// <summary>
        /// Same flow as ResumeSvcInstByOrchestrationName, but for non resumable suspended
        /// orchestration instances, which it terminates with TerminateServiceInstancesByID. The
        /// configured value must equal the ServiceName in full.
        /// </summary>
        public static void TerminateSvcInstByOrchestrationName(string strOrchestrationName)
        {
            try
            {
                string strQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                    "WHERE ServiceClass = {0} AND ServiceStatus = {1} AND ServiceName = \"{2}\"",
                    ((uint)ServiceClass.Orchestration).ToString(), ((uint)ServiceState.Suspended_NotResumable).ToString(), EscapeWql(strOrchestrationName));

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strQuery));

                ManagementObjectCollection instances = searcher.Get();
                int count = instances.Count;
                if (count > 0)
                {
                    string[] serviceClassIDs, serviceTypeIDs, arrInstanceIDs, hostNames;
                    string strInstanceIDs;
                    int i;

                    arrInstanceIDs = new string[count];
                    serviceClassIDs = new string[count];
                    serviceTypeIDs = new string[count];
                    hostNames = new string[count];
                    strInstanceIDs = String.Empty;

                    i = 0;
                    foreach (ManagementObject inst in instances)
                    {
                        hostNames[i] = inst["HostName"].ToString();
                        serviceClassIDs[i] = inst["ServiceClassId"].ToString();
                        serviceTypeIDs[i] = inst["ServiceTypeId"].ToString();
                        arrInstanceIDs[i] = inst["InstanceID"].ToString();
                        strInstanceIDs += string.Format("  {0}\n", inst["InstanceID"].ToString());
                        i++;
                    }

                    foreach (string hostName in hostNames.Distinct())
                    {
                        string strMgmtPath = string.Format(BizTalkServer + ":MSBTS_HostQueue.HostName=\"{0}\"", hostName);
                        ManagementObject hostQueue = new ManagementObject(strMgmtPath);
                        hostQueue.InvokeMethod("TerminateServiceInstancesByID",
                            new object[] { OnHost(serviceClassIDs, hostNames, hostName), OnHost(serviceTypeIDs, hostNames, hostName), OnHost(arrInstanceIDs, hostNames, hostName) });
                    }

                    //Console message for successful terminating instances
                    System.Console.WriteLine(string.Format("Service instances with the following service instance IDs have been terminated:\n{0}",
                        strInstanceIDs));
                }
                else
                {
                    // Printed when the exact name has no non resumable suspended orchestration
                    // instance.
                    System.Console.WriteLine(string.Format("There is no  service instance found for orchestration '{0}'.",
                        strOrchestrationName));
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine("Error: " + ex.Message);
            }
        }



        /// <summary>
        /// Same flow as ResumeSvcInstBySendPortName. It looks up the exact port name, then finds
        /// non resumable suspended instances whose ServiceName equals that port name, with no
        /// ServiceClass filter, and terminates them one host at a time.
        /// </summary>
        public static void TerminateSvcInstBySendPortName(string strSendPortName)
        {
            try
            {
                string strSendPortQuery = string.Format("SELECT * FROM MSBTS_SendPort WHERE Name = \"{0}\"", EscapeWql(strSendPortName));

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strSendPortQuery));

                int count = searcher.Get().Count;
                if (count > 0)
                {
                    bool foundServiceInstance = false;
                    // A second run of the port query. The count above only decides between this
                    // branch and the "no send port" message.
                    foreach (ManagementObject port in searcher.Get())
                    {
                        string strSvcInstancesQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                            "WHERE ServiceStatus = {0} AND ServiceName = \"{1}\"", ((uint)ServiceState.Suspended_NotResumable).ToString(), EscapeWql(port["Name"]));

                        ManagementObjectSearcher svcInstances = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strSvcInstancesQuery));

                        ManagementObjectCollection instances = svcInstances.Get();
                        int svcInstancesCt = instances.Count;
                        if (svcInstancesCt > 0)
                        {
                            foundServiceInstance = true;

                            string[] serviceClassIDs, serviceTypeIDs, arrInstanceIDs, hostNames;
                            string strInstanceIDs;
                            int i;

                            arrInstanceIDs = new string[svcInstancesCt];
                            serviceClassIDs = new string[svcInstancesCt];
                            serviceTypeIDs = new string[svcInstancesCt];
                            hostNames = new string[svcInstancesCt];
                            strInstanceIDs = String.Empty;

                            i = 0;
                            foreach (ManagementObject svcInst in instances)
                            {
                                hostNames[i] = svcInst["HostName"].ToString();
                                serviceClassIDs[i] = svcInst["ServiceClassId"].ToString();
                                serviceTypeIDs[i] = svcInst["ServiceTypeId"].ToString();
                                arrInstanceIDs[i] = svcInst["InstanceID"].ToString();
                                strInstanceIDs += string.Format("  {0}\n", svcInst["InstanceID"].ToString());
                                i++;
                            }

                            foreach (string hostName in hostNames.Distinct())
                            {
                                string strMgmtPath = string.Format(BizTalkServer + ":MSBTS_HostQueue.HostName=\"{0}\"", hostName);
                                ManagementObject hostQueue = new ManagementObject(strMgmtPath);
                                hostQueue.InvokeMethod("TerminateServiceInstancesByID",
                                    new object[] { OnHost(serviceClassIDs, hostNames, hostName), OnHost(serviceTypeIDs, hostNames, hostName), OnHost(arrInstanceIDs, hostNames, hostName) });
                            }

                            //Console message for successful terminating instances
                            System.Console.WriteLine(string.Format("Service instances with the following service instance IDs have been terminated:\n{0}",
                                strInstanceIDs));
                        }
                    }
                    // Printed only when none of the matching ports had a non resumable suspended
                    // instance.
                    if (!foundServiceInstance)
                        System.Console.WriteLine(string.Format("There is no service instance associating with outbound URL '{0}'.",
                                strSendPortName));
                }
                else
                {
                    System.Console.WriteLine(string.Format("There is no send port associating with outbound URL '{0}'.", strSendPortName));
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine("Error: " + ex.Message);
            }
        }
        #endregion
        #region Start Host Instances
        /// <summary>
        /// Starts each host instance of HostType 1 whose ServiceState is 1 and whose HostName is
        /// not in data, and records the name in HostStatus before calling Start. One try covers the
        /// query and the whole loop, so the first failure stops the remaining hosts and the success
        /// line is skipped.
        /// </summary>
        public static void EnumerateAndStart(Array data)
        {
            try
            {
                bool Condition = true;
                EnumerationOptions Options = new EnumerationOptions();
                // With ReturnImmediately false, Get waits for the whole result set instead of
                // returning while results are still coming in.
                Options.ReturnImmediately = false;
                ManagementObjectSearcher HostInstanceSearcher = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_HostInstance where HostType=1", Options);
                foreach (ManagementObject HostInstance in HostInstanceSearcher.Get())
                {
                    foreach (string HostName in data)
                    {
                        // Condition is reset at the top of each inner pass, so a match for the
                        // previous host does not carry over to this one.
                        Condition = true;
                        if (HostInstance["HostName"].ToString() == HostName)
                        {
                            Condition = false;
                            break;
                        }
                    }
                    // ServiceState is compared as text after ToString. Only the value 1 leads to a
                    // start, and every other state is left as it is.
                    if (Condition && HostInstance["ServiceState"].ToString() == "1")
                    {
                        // Added before Start, so the name is in HostStatus even when Start throws.
                        // If the host is then still not running, the report shows it once as
                        // Stopped in both columns, because the HostStatus pass skips names that
                        // already have a row among the stopped instances.
                        HostStatus.Add(HostInstance["HostName"].ToString());
                        HostInstance.InvokeMethod("Start", null);
                    }
                }
                System.Console.WriteLine("HostInstances started successfully");
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Failure while starting HostInstances - " + ex.Message);
            }
        }
        #endregion

        #region Start SendPorts
        /// <summary>
        /// Starts send ports that are not ignored and whose Status is 1 or 2, recording
        /// "name,previous status" for the report. A port that fails to start is written to the
        /// console and the next port is tried; the report shows the port as it still is.
        /// </summary>
        public static void StartSendPorts(Array data)
        {
            bool Condition = true;
            EnumerationOptions Options = new EnumerationOptions();
            Options.ReturnImmediately = false;
            // Only the start of each port is guarded. A failure of this query itself is not caught
            // here and goes on up to Main.
            ManagementObjectSearcher SendPortSearcher = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_SendPort", Options);
            foreach (ManagementObject SendPort in SendPortSearcher.Get())
            {
                foreach (string SPort in data)
                {
                    // Reset per comparison pass so the ignore check covers only the current port.
                    Condition = true;
                    if (SendPort["Name"].ToString() == SPort)
                    {
                        Condition = false;
                        break;
                    }
                }
                if (Condition)
                {
                    try
                    {
                        // Two separate checks. Status 1 is recorded as UnEnlisted and status 2 as
                        // Stopped, and each is then started. A port with any other status is
                        // neither recorded nor started.
                        if (SendPort["Status"].ToString() == "1")
                        {
                            // Stored as "name,label". GetData splits on commas and takes item 0 as
                            // the name and item 1 as the previous status column.
                            SendPortStatus.Add(SendPort["Name"].ToString() + ",UnEnlisted");
                            SendPort.InvokeMethod("Start", null);
                        }
                        if (SendPort["Status"].ToString() == "2")
                        {
                            SendPortStatus.Add(SendPort["Name"].ToString() + ",Stopped");
                            SendPort.InvokeMethod("Start", null);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The port name is read again from the cached object, so the message can
                        // name the port even when Start failed.
                        System.Console.WriteLine("Failure while starting SendPort " + SendPort["Name"] + " - " + ex.Message);
                    }
                }

            }
            // Printed after the loop even when some ports failed. Those failures appear only in
            // the per port lines above.
            System.Console.WriteLine("SendPorts were started successfully");
        }
        #endregion

        #region Start Receiveport locations
        /// <summary>
        /// Enables disabled receive locations that are not in data and whose AdapterName is not
        /// Schedule, recording each name in ReceiveLocationStatus before Enable. One try covers the
        /// query and the loop, so the first failure stops the remaining locations and prints only
        /// the exception text.
        /// </summary>
        public static void StartReceivePorts(Array data)
        {
            try
            {
                bool Condition = true;
                EnumerationOptions Options = new EnumerationOptions();
                Options.ReturnImmediately = false;
                // Only disabled locations are queried, so enabled ones are left untouched whatever
                // the ignore list says.
                ManagementObjectSearcher ReceiveLocationSearcher = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_ReceiveLocation where IsDisabled = true", Options);
                foreach (ManagementObject ReceiveLocation in ReceiveLocationSearcher.Get())
                {
                    foreach (string rLocation in data)
                    {
                        Condition = true;
                        if (ReceiveLocation["Name"].ToString() == rLocation)
                        {
                            Condition = false;
                            break;
                        }
                    }
                    // Schedule adapter locations are skipped even when they are not on the ignore
                    // list. They still appear in the report as Disabled.
                    if (Condition && ReceiveLocation["AdapterName"].ToString() != "Schedule")
                    {
                        // Recorded before Enable. A location that fails to enable stays disabled
                        // and is listed only in the report's Disabled rows.
                        ReceiveLocationStatus.Add(ReceiveLocation["Name"].ToString());
                        ReceiveLocation.InvokeMethod("Enable", null);
                    }
                }
                System.Console.WriteLine("Receive Locations were started successfully");
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

        }
        #endregion

        #region Start Orchestrations
        /// <summary>
        /// Starts orchestrations that are not ignored. Ignore entries are bare names that get each
        /// orchestration's AssemblyName plus "." put in front before comparing. Status 2 is
        /// enlisted before starting, because Start alone does not start an unenlisted
        /// orchestration. Status 1 (Unbound) is never touched. An orchestration that fails to
        /// start is written to the console and the next one is tried.
        /// </summary>
        public static void StartOrchestrations(Array data)
        {
            bool Condition = true;
            EnumerationOptions Options = new EnumerationOptions();
            Options.ReturnImmediately = false;
            ManagementObjectSearcher OrchestrationSearcher = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_Orchestration", Options);
            foreach (ManagementObject Orch in OrchestrationSearcher.Get())
            {
                foreach (string orName in data)
                {
                    Condition = true;
                    // Example: AssemblyName Orders.Flows and entry Process give
                    // Orders.Flows.Process. That must equal the orchestration's Name in full for
                    // it to be skipped.
                    string OrchName = Orch["AssemblyName"].ToString() + "." + orName;
                    if (Orch["Name"].ToString() == OrchName)
                    {
                        Condition = false;
                        break;
                    }
                }
                if (Condition)
                {
                    try
                    {
                        // Status 2 records UnEnlisted, then calls Enlist and Start. Status 3
                        // records Stopped and calls Start. The record goes into
                        // OrchestrationStatus as "name,label" for the report's previous status
                        // column.
                        if (Orch["OrchestrationStatus"].ToString() == "2")
                        {
                            OrchestrationStatus.Add(Orch["Name"].ToString() + ",UnEnlisted");
                            // Enlist must succeed before Start is called. If Enlist throws, Start
                            // is skipped and the record already added stays in the list.
                            Orch.InvokeMethod("Enlist", null);
                            Orch.InvokeMethod("Start", null);
                        }
                        if (Orch["OrchestrationStatus"].ToString() == "3")
                        {
                            OrchestrationStatus.Add(Orch["Name"].ToString() + ",Stopped");
                            Orch.InvokeMethod("Start", null);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only this orchestration is skipped; the loop goes on to the next one.
                        System.Console.WriteLine("Failure while starting Orchestration " + Orch["Name"] + " - " + ex.Message);
                    }
                }

            }
            // Printed after the loop whether or not any orchestration failed to start.
            System.Console.WriteLine("Orchestrations were started successfully");
        }
        #endregion

        #region Send Mail Report
        /// <summary>
        /// Builds the HTML report and returns it as UTF-8 bytes. Each section runs fresh WMI
        /// queries for the live state and merges in the static lists, so artifacts changed this run
        /// show their old and new status. Sections come in this order: CPU, receive locations, send
        /// ports, orchestrations, host instances, then resumable and non resumable failed messages.
        /// Later section headers begin with &lt;/table&gt; to close the table before them.
        /// </summary>
        public static byte[] GetData()
        {
            StringBuilder sb = new StringBuilder();
            // Header block with inline styles, followed by the machine name and the local time at
            // which the report is built.
            sb.AppendLine("<html><head><style>#header {background-color:#228B22;color:white;text-indent:100px;padding:0.0005px;width:900px;}table, th, td {border: 1px solid black;border-collapse: collapse;}th, td {padding: 5px;text-align: left;}#footer { background-color:black;color:white;clear:both;text-align:center;padding:5px;width:900px;</style></head><body><img src=\"http://www.effective-data.com/sites/default/files/styles/software_landing_logo_300/public/app_logo_biztalk_01.png?itok=CWrfBC1b\" alt=\"some_text\" style=\"float:left;width:200px;height:110px;\"><div id=\"header\"><h2>BizTalk Automation Tool Report</h2><h4><p style=\"text-align:right\">Server Name :-");
            sb.AppendLine(Environment.MachineName);
            sb.AppendLine("</p><p style=\"text-align:right\">Date :- ");
            sb.AppendLine(DateTime.Now.ToString());
            sb.AppendLine("</p></h4></div><h3 style=\"color:#B22222\">Please find the status of BizTalk Artifacts Below :-</h3><table style=\"width:250px;align:right;\"><tr><th>CPU Utilization</th>");
            // Takes about a second; see getCPUCounter. Example: 85.5 is above 70 but not above 90
            // and gets an orange cell. Exactly 90 is still orange and exactly 70 is green.
            float cpuCounter = getCPUCounter();
            if (cpuCounter > 90)
            {
                sb.AppendLine("<th style=\"background-color:red;color:white\">");
                sb.AppendLine(cpuCounter.ToString() + "%");
            }
            else if (cpuCounter > 70)
            {
                sb.AppendLine("<th style=\"background-color:orange;color:white\">");
                sb.AppendLine(cpuCounter.ToString() + "%");
            }
            else
            {
                sb.AppendLine("<th style=\"background-color:green;color:white\">");
                sb.AppendLine(cpuCounter.ToString() + "%");
            }
            sb.AppendLine("</th></tr></table>");

            EnumerationOptions Options = new EnumerationOptions();
            Options.ReturnImmediately = false;
            ManagementObjectSearcher DisabledReceiveLocations = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_ReceiveLocation where IsDisabled = true", Options);
            // The count only decides whether the header is written. The rows below come from
            // further runs of the same query through later calls to Get.
            int DisabledReceiveLocationCount = DisabledReceiveLocations.Get().Count;
            // The header is written when a location is disabled now or one was enabled this run.
            if (DisabledReceiveLocationCount > 0 || ReceiveLocationStatus.Count > 0)
                sb.AppendLine("<h4 style=\"color:#6495ED\">Status Of Receive Locations</h4><table style=\"width:900px\"><tr><th>S.No</th><th>Receive Location Name</th><th>Previous Status</th><th>Current Status</th></tr>");

            int RLocationCount = 1;
            // Locations disabled now show Disabled in both columns. This includes ones this run
            // tried to enable that are still disabled.
            foreach (ManagementObject ReceiveLocation in DisabledReceiveLocations.Get())
            {
                sb.AppendLine("<tr><td style=\"width:50px\">");
                sb.AppendLine(RLocationCount.ToString());

                sb.AppendLine("</td><td  style=\"width:600px\">");
                sb.AppendLine(ReceiveLocation["Name"].ToString());
                sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                sb.AppendLine("Disabled");

                sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                sb.AppendLine("Disabled");
                sb.AppendLine("</td><tr>");
                RLocationCount++;
            }

            // Numbering carries on from the rows above. Example: two disabled rows leave
            // RLocationCount at 3, so the first row for a location enabled this run is numbered 3.
            int CorrectRL = RLocationCount;
            bool CondRL = true;
            // Each name enabled this run gets a Disabled to Enabled row unless it is still among
            // the disabled locations, where it already has a row. CondRL is set back to true after
            // each name, so one match does not hide the names after it.
            foreach (string data in ReceiveLocationStatus)
            {
                foreach (ManagementObject ReceiveLocation in DisabledReceiveLocations.Get())
                {
                    if (data == ReceiveLocation["Name"].ToString())
                    {
                        CondRL = false;
                    }
                }
                if (CondRL)
                {
                    sb.AppendLine("<tr><td style=\"width:50px\">");
                    sb.AppendLine(CorrectRL.ToString());

                    sb.AppendLine("</td><td style=\"width:600px\">");
                    sb.AppendLine(data);
                    sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                    sb.AppendLine("Disabled</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                    sb.AppendLine("Enabled");
                    sb.AppendLine("</td><tr>");
                    CorrectRL++;
                }
                CondRL = true;
            }



            // A FullReport setting of Yes adds locations that were already enabled before this
            // run, with Enabled in both columns. Any other value leaves them out. The header is
            // written here only if the check above did not write it.
            if (ConfigurationManager.AppSettings["FullReport"].ToString() == "Yes")
            {
                if (DisabledReceiveLocationCount == 0 && ReceiveLocationStatus.Count == 0)
                    sb.AppendLine("<h4 style=\"color:#6495ED\">Status Of Receive Locations</h4><table style=\"width:900px\"><tr><th>S.No</th><th>Receive Location Name</th><th>Previous Status</th><th>Current Status</th></tr>");
                ManagementObjectSearcher EnabledReceiveLocations = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_ReceiveLocation where IsDisabled = false", Options);
                int EnabledReceiveLocationsCount = EnabledReceiveLocations.Get().Count;
                if (EnabledReceiveLocationsCount > 0)
                {
                    int ERLCount = CorrectRL;
                    foreach (ManagementObject ReceiveLocation in EnabledReceiveLocations.Get())
                    {
                        // ArrayList.Contains compares the names as strings, so a location enabled
                        // this run does not get a second row here.
                        if (!ReceiveLocationStatus.Contains(ReceiveLocation["Name"].ToString()))
                        {
                            sb.AppendLine("<tr><td style=\"width:50px\">");
                            sb.AppendLine(ERLCount.ToString());

                            sb.AppendLine("</td><td style=\"width:600px\">");
                            sb.AppendLine(ReceiveLocation["Name"].ToString());
                            sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                            sb.AppendLine("Enabled");

                            sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                            sb.AppendLine("Enabled");
                            sb.AppendLine("</td><tr>");
                            ERLCount++;
                        }
                    }
                }
            }

            //Send Ports
            ManagementObjectSearcher StoppedSendPorts = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_SendPort where Status <> '3'", Options);

            int StoppedSendPortsCount = 1;

            // Any Status other than 3 counts as not started in the report. Status 1 prints
            // UnEnlisted, 2 prints Stopped, and any other value leaves both cells empty.
            int SPortsCount = StoppedSendPorts.Get().Count;

            // The header is written when a port is not started now or one was started this run.
            if (SPortsCount > 0 || SendPortStatus.Count > 0)
                sb.AppendLine("</table><h4 style=\"color:#6495ED\">Status Of Send Ports</h4><table style=\"width:900px\"><tr><th>S.No</th><th>Send Port Name</th><th>Previous Status</th><th>Current Status</th></tr>");

            foreach (ManagementObject SendPort in StoppedSendPorts.Get())
            {
                sb.AppendLine("<tr><td style=\"width:50px\">");
                sb.AppendLine(StoppedSendPortsCount.ToString());

                sb.AppendLine("</td><td style=\"width:600px\">");
                sb.AppendLine(SendPort["Name"].ToString());
                sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                if (SendPort["Status"].ToString() == "1")
                {
                    sb.AppendLine("UnEnlisted");
                }
                if (SendPort["Status"].ToString() == "2")
                {
                    sb.AppendLine("Stopped");
                }
                sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                if (SendPort["Status"].ToString() == "1")
                {
                    sb.AppendLine("UnEnlisted");
                }
                if (SendPort["Status"].ToString() == "2")
                {
                    sb.AppendLine("Stopped");
                }
                sb.AppendLine("</td><tr>");
                StoppedSendPortsCount++;
            }

            int CorrectSP = StoppedSendPortsCount;
            bool CondSP = true;
            // Each entry is "name,label". A name found among the ports not started now already has
            // a row above. Otherwise the row shows the recorded label, for example Stopped,
            // followed by Started.
            foreach (string data in SendPortStatus)
            {
                foreach (ManagementObject SendPort in StoppedSendPorts.Get())
                {
                    if (data.Split(',')[0] == SendPort["Name"].ToString())
                    {
                        CondSP = false;
                    }
                }
                if (CondSP)
                {

                    sb.AppendLine("<tr><td style=\"width:50px\">");
                    sb.AppendLine(CorrectSP.ToString());
                    sb.AppendLine("</td><td style=\"width:600px\">");
                    sb.AppendLine(data.Split(',')[0]);
                    sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                    sb.AppendLine(data.Split(',')[1]);
                    sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                    sb.AppendLine("Started");
                    sb.AppendLine("</td><tr>");
                    CorrectSP++;
                }
                CondSP = true;
            }

            // With a FullReport of Yes, ports with Status 3 that this run did not start are listed
            // as Started in both columns.
            if (ConfigurationManager.AppSettings["FullReport"].ToString() == "Yes")
            {
                if (SPortsCount == 0 && SendPortStatus.Count == 0)
                    sb.AppendLine("</table><h4 style=\"color:#6495ED\">Status Of Send Ports</h4><table style=\"width:900px\"><tr><th>S.No</th><th>Send Port Name</th><th>Previous Status</th><th>Current Status</th></tr>");
                ManagementObjectSearcher StartedSendPorts = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_SendPort where Status = '3'", Options);
                // Numbering continues from the last row written above.
                int SSPortsCount = CorrectSP;
                int StartedSendPortsCount = StartedSendPorts.Get().Count;
                // Holds only the name part of each SendPortStatus entry, so Contains can compare
                // it with a port Name.
                ArrayList StartedThisRun = new ArrayList();

                //Condition Check
                foreach (string data in SendPortStatus)
                {
                    StartedThisRun.Add(data.Split(',')[0]);
                }
                if (StartedSendPortsCount > 0)
                {
                    foreach (ManagementObject SendPort in StartedSendPorts.Get())
                    {
                        if (!StartedThisRun.Contains(SendPort["Name"].ToString()))
                        {
                            sb.AppendLine("<tr><td style=\"width:50px\">");
                            sb.AppendLine(SSPortsCount.ToString());

                            sb.AppendLine("</td><td style=\"width:600px\">");
                            sb.AppendLine(SendPort["Name"].ToString());
                            sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                            sb.AppendLine("Started");
                            sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                            sb.AppendLine("Started");
                            sb.AppendLine("</td><tr>");
                            SSPortsCount++;
                        }
                    }
                }
            }

            //Orchestrations
            ManagementObjectSearcher UnstartedOrchestrations = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_Orchestration where OrchestrationStatus <> '4'", Options);

            int UnstartedOrchestrationsCount = 1;

            // OrchestrationStatus other than 4 counts as not started. Status 1 prints Unbound, 2
            // UnEnlisted and 3 Stopped in both columns.
            int OrchestrationCount = UnstartedOrchestrations.Get().Count;

            if (OrchestrationCount > 0 || OrchestrationStatus.Count > 0)
                sb.AppendLine("</table><h4 style=\"color:#6495ED\">Status Of Orchestrations</h4><table style=\"width:900px\"><tr><th>S.No</th><th>Orchestration Name</th><th>Previous Status</th><th>Current Status</th></tr>");

            foreach (ManagementObject Orch in UnstartedOrchestrations.Get())
            {
                sb.AppendLine("<tr><td style=\"width:50px\">");
                sb.AppendLine(UnstartedOrchestrationsCount.ToString());
                sb.AppendLine("</td><td style=\"width:600px\">");
                sb.AppendLine(Orch["Name"].ToString());
                sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                if (Orch["OrchestrationStatus"].ToString() == "1")
                {
                    sb.AppendLine("Unbound");
                }
                if (Orch["OrchestrationStatus"].ToString() == "2")
                {
                    sb.AppendLine("UnEnlisted");
                }
                if (Orch["OrchestrationStatus"].ToString() == "3")
                {
                    sb.AppendLine("Stopped");
                }
                sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                if (Orch["OrchestrationStatus"].ToString() == "1")
                {
                    sb.AppendLine("Unbound");
                }
                if (Orch["OrchestrationStatus"].ToString() == "2")
                {
                    sb.AppendLine("UnEnlisted");
                }
                if (Orch["OrchestrationStatus"].ToString() == "3")
                {
                    sb.AppendLine("Stopped");
                }
                sb.AppendLine("</td></tr>");
                UnstartedOrchestrationsCount++;
            }

            int OrchestrationCnt = UnstartedOrchestrationsCount;
            bool CondOrch = true;
            // Same merge as for send ports. Names still not started are skipped because they
            // already have a row, and the rest show their recorded label and Started.
            foreach (string data in OrchestrationStatus)
            {

                foreach (ManagementObject Orch in UnstartedOrchestrations.Get())
                {
                    if (data.Split(',')[0] == Orch["Name"].ToString())
                    {
                        CondOrch = false;
                    }
                }
                if (CondOrch)
                {
                    sb.AppendLine("<tr><td style=\"width:50px\">");
                    sb.AppendLine(OrchestrationCnt.ToString());

                    sb.AppendLine("</td><td style=\"width:600px\">");
                    sb.AppendLine(data.Split(',')[0]);
                    sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                    sb.AppendLine(data.Split(',')[1]);
                    sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                    sb.AppendLine("Started");
                    sb.AppendLine("</td><tr>");
                    OrchestrationCnt++;
                }
                CondOrch = true;
            }

            // With a FullReport of Yes, orchestrations with status 4 that this run did not start
            // are added, numbered on from OrchestrationCnt.
            if (ConfigurationManager.AppSettings["FullReport"].ToString() == "Yes")
            {
                if (OrchestrationCount == 0 && OrchestrationStatus.Count == 0)
                    sb.AppendLine("</table><h4 style=\"color:#6495ED\">Status Of Orchestrations</h4><table style=\"width:900px\"><tr><th>S.No</th><th>Orchestration Name</th><th>Previous Status</th><th>Current Status</th></tr>");
                ManagementObjectSearcher StartedOrchestrations = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_Orchestration where OrchestrationStatus = '4'", Options);
                int SOrchestrationsCount = OrchestrationCnt;
                int StartedOrchestrationsCount = StartedOrchestrations.Get().Count;
                // Only the name part of each "name,label" entry, for the Contains check below.
                ArrayList StartedThisRun = new ArrayList();

                //Condition Check
                foreach (string data in OrchestrationStatus)
                {
                    StartedThisRun.Add(data.Split(',')[0]);
                }
                if (StartedOrchestrationsCount > 0)
                {
                    foreach (ManagementObject Orch in StartedOrchestrations.Get())
                    {
                        if (!StartedThisRun.Contains(Orch["Name"].ToString()))
                        {
                            sb.AppendLine("<tr><td style=\"width:50px\">");
                            sb.AppendLine(SOrchestrationsCount.ToString());

                            sb.AppendLine("</td><td style=\"width:600px\">");
                            sb.AppendLine(Orch["Name"].ToString());
                            sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                            sb.AppendLine("Started");
                            sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                            sb.AppendLine("Started");
                            sb.AppendLine("</td><tr>");
                            SOrchestrationsCount++;
                        }
                    }
                }

            }

            //HostInstances
            ManagementObjectSearcher DisabledHostInstances = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_HostInstance where HostType=1 and ServiceState <> '4'", Options);

            int DisabledHostInstancesCount = 1;

            // HostType 1 instances whose ServiceState is not 4 are shown as Stopped in both
            // columns, whatever their actual state value.
            int HostInstanceCount = DisabledHostInstances.Get().Count;

            if (HostInstanceCount > 0 || HostStatus.Count > 0)
                sb.AppendLine("</table><h4 style=\"color:#6495ED\">Status Of Host Instances</h4><table style=\"width:900px\"><tr><th>S.No</th><th>Host Instance Name</th><th>Previous Status</th><th>Current Status</th></tr>");

            foreach (ManagementObject HostInstance in DisabledHostInstances.Get())
            {
                sb.AppendLine("<tr><td style=\"width:50px\">");
                sb.AppendLine(DisabledHostInstancesCount.ToString());
                sb.AppendLine("</td><td style=\"width:600px\">");
                sb.AppendLine(HostInstance["HostName"].ToString());
                sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">Stopped</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">Stopped</td></tr>");
                DisabledHostInstancesCount++;
            }

            int CorrectHI = DisabledHostInstancesCount;
            bool CondHI = true;
            // HostStatus holds plain host names, so they are compared directly, unlike the
            // "name,label" entries of the other two lists.
            foreach (string data in HostStatus)
            {

                foreach (ManagementObject HostInstance in DisabledHostInstances.Get())
                {
                    if (data == HostInstance["HostName"].ToString())
                    {
                        CondHI = false;
                    }
                }
                if (CondHI)
                {
                    sb.AppendLine("<tr><td style=\"width:50px\">");
                    sb.AppendLine(CorrectHI.ToString());
                    sb.AppendLine("</td><td style=\"width:600px\">");
                    sb.AppendLine(data);
                    sb.AppendLine("</td><td style=\"background-color:#FF0000;color:white;width:120px;text-align:center;\">");
                    sb.AppendLine("Stopped</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                    sb.AppendLine("Running");
                    sb.AppendLine("</td><tr>");
                    CorrectHI++;
                }
                CondHI = true;
            }



            if (ConfigurationManager.AppSettings["FullReport"].ToString() == "Yes")
            {
                if (HostInstanceCount == 0 && HostStatus.Count == 0)
                    sb.AppendLine("</table><h4 style=\"color:#6495ED\">Status Of Host Instances</h4><table style=\"width:900px\"><tr><th>S.No</th><th>Host Instance Name</th><th>Previous Status</th><th>Current Status</th></tr>");

                // Running instances that this run did not start get Running in both columns,
                // numbered on from CorrectHI.
                ManagementObjectSearcher RunningHostInstances = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_HostInstance where HostType=1 and ServiceState = '4'", Options);
                int HostInstanceStartedCnt = CorrectHI;

                int RunningHostInstancesCount = RunningHostInstances.Get().Count;
                if (RunningHostInstancesCount > 0)
                {
                    foreach (ManagementObject HostInstance in RunningHostInstances.Get())
                    {
                        if (!HostStatus.Contains(HostInstance["HostName"].ToString()))
                        {
                            sb.AppendLine("<tr><td style=\"width:50px\">");
                            sb.AppendLine(HostInstanceStartedCnt.ToString());
                            sb.AppendLine("</td><td style=\"width:600px\">");
                            sb.AppendLine(HostInstance["HostName"].ToString());
                            sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                            sb.AppendLine("Running");
                            sb.AppendLine("</td><td style=\"background-color:green;color:white;width:120px;text-align:center;\">");
                            sb.AppendLine("Running");
                            sb.AppendLine("</td><tr>");
                            HostInstanceStartedCnt++;
                        }
                    }
                }
            }



            // Formatting the uint cast puts the digit of Suspended_Resumable into the query. Rows
            // come one per distinct pair of ServiceName and full error text, by way of StoreData.
            string strResumableQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                                            "where ServiceStatus = {0}", (uint)ServiceState.Suspended_Resumable);

            ManagementObjectSearcher resumableSearcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strResumableQuery));
            int resumableCount = resumableSearcher.Get().Count;

            int ResumableFailedCount = 1;
            // The table header appears only when at least one resumable suspended instance exists.
            if (resumableCount > 0)
            {
                sb.AppendLine("</table><h3 style=\"color:#B22222\">Please find below the list of Resumable Failed Messages</h3><table style=\"width:900px\"><tr><th>S.No</th><th>ServiceName</th><th>Error Description</th><th>Count</th></tr>");
            }
            foreach (ManagementObject ResumableResult in resumableSearcher.Get())
            {
                // An instance with no error description gets the same placeholder text as in the
                // non resumable table below.
                string strResumableValue = Convert.ToString(ResumableResult["ErrorDescription"] ?? "Cannot Retrieve Error Description. Please check the admin Console for details.");
                // StoreData returns false for a pair already shown, so instances with the same
                // name and the same full error text share one row.
                if (StoreData(ResumableResult["ServiceName"].ToString(), strResumableValue))
                {
                    sb.AppendLine("<tr><td style=\"width:30px\">");
                    sb.AppendLine(ResumableFailedCount.ToString());
                    sb.AppendLine("</td><td style=\"width:200px\">");
                    sb.AppendLine(ResumableResult["ServiceName"].ToString());
                    sb.AppendLine("</td><td style=\"width:600px\">");
                    sb.AppendLine(strResumableValue);
                    sb.AppendLine("</td><td style=\"width:70px\">");

                    string FinalStrError;
                    // The count query searches with only the first line of the error, trimmed.
                    // Example: "Timeout\r\n at step 2" gives "Timeout", and Trim also removes the
                    // \r left before the newline.
                    if (strResumableValue.IndexOf("\n") != -1)
                        FinalStrError = strResumableValue.Substring(0, strResumableValue.IndexOf("\n")).Trim();
                    else
                        FinalStrError = strResumableValue.Trim();

                    try
                    {
                        // This query has no ServiceStatus filter. The count therefore covers
                        // instances of that service in any status whose error text contains the
                        // first line.
                        string strCountQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                        "where ServiceName = \"{0}\" AND ErrorDescription LIKE '%{1}%'", EscapeWql(ResumableResult["ServiceName"]), EscapeWql(FinalStrError));
                        ManagementObjectSearcher CountSearcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strCountQuery));
                        int errorCount = CountSearcher.Get().Count;

                        sb.AppendLine(errorCount.ToString());
                        sb.AppendLine("</td></tr>");
                        ResumableFailedCount++;
                    }


                    catch
                    {
                        // Any failure of the count query puts UnKnown in the cell. The row is
                        // still closed and counted.
                        sb.AppendLine("UnKnown");
                        sb.AppendLine("</td></tr>");
                        ResumableFailedCount++;
                    }
                }
            }
            // Cleared so a pair already shown in the resumable table can still get a row in the
            // non resumable one.
            StoreServiceName.Clear();
            StoreErrorDescription.Clear();

            string strQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                                             "where ServiceStatus = {0}", (uint)ServiceState.Suspended_NotResumable);

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strQuery));
            int count = searcher.Get().Count;

            int FailedCount = 1;
            // The header appears only when at least one non resumable suspended instance exists.
            if (count > 0)
            {
                sb.AppendLine("</table><h3 style=\"color:#B22222\">Please find below the list of Non-Resumable Failed Messages</h3><table style=\"width:900px\"><tr><th>S.No</th><th>ServiceName</th><th>Error Description</th><th>Count</th></tr>");
            }
            foreach (ManagementObject Result in searcher.Get())
            {
                string strValue = string.Empty;
                try
                {
                    // When ErrorDescription has no value, ToString throws and the catch puts in
                    // the same placeholder text the resumable table uses.
                    strValue = Result["ErrorDescription"].ToString();
                }
                catch
                {
                    strValue = "Cannot Retrieve Error Description. Please check the admin Console for details.";
                }

                if (StoreData(Result["ServiceName"].ToString(), strValue))
                {
                    sb.AppendLine("<tr><td style=\"width:30px\">");
                    sb.AppendLine(FailedCount.ToString());
                    sb.AppendLine("</td><td style=\"width:200px\">");
                    sb.AppendLine(Result["ServiceName"].ToString());
                    sb.AppendLine("</td><td style=\"width:600px\">");
                    sb.AppendLine(strValue);
                    sb.AppendLine("</td><td style=\"width:70px\">");

                    string FinalStrError;
                    // Same first line trimming as above, so the count column is computed the same
                    // way in both tables.
                    if (strValue.IndexOf("\n") != -1)
                        FinalStrError = strValue.Substring(0, strValue.IndexOf("\n")).Trim();
                    else
                        FinalStrError = strValue.Trim();

                    try
                    {
                        string strCountQuery = string.Format("SELECT * FROM MSBTS_ServiceInstance " +
                        "where ServiceName = \"{0}\" AND ErrorDescription LIKE '%{1}%'", EscapeWql(Result["ServiceName"]), EscapeWql(FinalStrError));
                        ManagementObjectSearcher CountSearcher = new ManagementObjectSearcher(new ManagementScope(ConfigurationManager.AppSettings["BizTalkServer"].ToString()), new WqlObjectQuery(strCountQuery));
                        int errorCount = CountSearcher.Get().Count;

                        sb.AppendLine(errorCount.ToString());
                        sb.AppendLine("</td></tr>");
                        FailedCount++;
                    }


                    catch
                    {
                        sb.AppendLine("UnKnown");
                        sb.AppendLine("</td></tr>");
                        FailedCount++;
                    }
                }

            }

            // Closes the last open table and the document.
            sb.AppendLine("</table><br /><div id=\"footer\">Copyright &copy; All Rights Reserved</div></body></html>");
            // UTF-8 keeps every character of names and error text; the attachment names the charset.
            return Encoding.UTF8.GetBytes(sb.ToString());
        }





        /// <summary>
        /// Reads the mail settings, builds the report with GetData, attaches it as an HTML file and
        /// sends it. Every setting read here must exist. Any failure, including one inside GetData,
        /// ends up in the catch and no mail is sent.
        /// </summary>
        public static void SendFailureReport()
        {
            try
            {
                string smtpServer = ConfigurationManager.AppSettings["SMTPServer"].ToString();
                string port = ConfigurationManager.AppSettings["PortNumber"].ToString();
                string fromAddress = ConfigurationManager.AppSettings["FromAddress"].ToString();
                // UnprotectPassword gives back the stored text unchanged when it does not decrypt.
                // An entry typed in plain text therefore still works.
                string password = UnprotectPassword(ConfigurationManager.AppSettings["PassWord"].ToString());
                string toAddress = ConfigurationManager.AppSettings["ToAddress"].ToString();
                string ccAddress = ConfigurationManager.AppSettings["CCAddress"].ToString();
                string sSubject = ConfigurationManager.AppSettings["Subject"].ToString();

                // GetData runs before the message is built, so a failing WMI query there means no
                // mail.
                byte[] data = GetData();

                SmtpClient mailClient = new SmtpClient(smtpServer);
                MailMessage msg = new MailMessage();
                // An empty PortNumber keeps SmtpClient's default port. A value that is not a
                // number makes int.Parse throw, and the catch reports it.
                if (port.Length > 0)
                    mailClient.Port = int.Parse(port);

                string[] fromaddress = fromAddress.Split(',');
                // Each non empty entry replaces From, so only the last one counts. Example:
                // "first,second" leaves From as second.
                foreach (string s in fromaddress)
                {
                    if (s.Length > 0)
                        msg.From = new MailAddress(s);
                }

                string[] toaddress = toAddress.Split(',');
                foreach (string s in toaddress)
                {
                    if (s.Length > 0)
                        msg.To.Add(s);
                }

                string[] ccaddress = ccAddress.Split(',');
                foreach (string s in ccaddress)
                {
                    if (s.Length > 0)
                        msg.CC.Add(s);
                }




                MemoryStream stream = new MemoryStream(data);
                System.Net.Mime.ContentType cType = new System.Net.Mime.ContentType("text/html; charset=utf-8");

                // The attachment reads from the MemoryStream when Send runs, so the stream is
                // closed only after Send.
                System.Net.Mail.Attachment html = new System.Net.Mail.Attachment(stream, cType);
                msg.Attachments.Add(html);
                // The name the receiver sees. The content type set above marks the file as UTF-8
                // HTML, matching the bytes from GetData.
                html.ContentDisposition.FileName = "BizTalkReport.html";

                msg.Subject = sSubject;
                msg.Body = "Please find the Automated Health Report Attached in the Mail";

                // A non empty password logs in with the whole FromAddress setting as the user
                // name. An empty one uses the credentials of the account running the tool.
                if (password.Length > 0)
                    mailClient.Credentials = new NetworkCredential(fromAddress, password);
                else
                    mailClient.UseDefaultCredentials = true;
                mailClient.Send(msg);
                stream.Close();
                System.Console.WriteLine("Mail Sent Succesfully");


            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Mail Sending Failed" + ex.Message);
                // Blocks until a line is read from the console, so a run waits here after a failed
                // send.
                System.Console.ReadLine();

            }
        }
        #endregion
        /// <summary>
        /// Parallel lists of the service name and error text pairs already shown in a failed
        /// message table. StoreData reads and fills them, and GetData clears them between the two
        /// tables.
        /// </summary>
        static ArrayList StoreServiceName = new ArrayList();
        static ArrayList StoreErrorDescription = new ArrayList();

        /// <summary>
        /// Filled by the start methods and read by GetData. ReceiveLocationStatus and HostStatus
        /// hold plain names, while OrchestrationStatus and SendPortStatus hold "name,previous
        /// status".
        /// </summary>
        static ArrayList ReceiveLocationStatus = new ArrayList();
        static ArrayList OrchestrationStatus = new ArrayList();
        static ArrayList SendPortStatus = new ArrayList();
        static ArrayList HostStatus = new ArrayList();
        /// <summary>
        /// Read once when the type initializes. Only the host queue object paths use this field;
        /// the searchers read the same setting again on each call.
        /// </summary>
        static string BizTalkServer = ConfigurationManager.AppSettings["BizTalkServer"].ToString();
        /// <summary>
        /// The mail password that the configuration tool stored encrypted with DPAPI for this
        /// machine. A value that is not such a one, typed into the file by hand, is taken as the
        /// plain password.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            try
            {
                // The stored text is Base64 of a DPAPI blob, decrypted with machine scope and no
                // extra entropy, and read as UTF-8. Text that is not valid Base64 and a blob that
                // fails to decrypt both reach the catch.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.LocalMachine));
            }
            catch (Exception)
            {
                return stored;
            }
        }
        #region Check Distinct Serviceinstance
        /// <summary>
        /// Returns true and stores the pair the first time a name and an error text are seen
        /// together, and false every time after that until the lists are cleared.
        /// </summary>
        public static bool StoreData(string SvcName, string ErrDes)
        {
            // The two lists are parallel: position i holds one stored pair. A pair counts as seen
            // only when the name and the description stand at the same position, so after ("A","x")
            // and ("B","y") are stored, ("A","y") still gets its row. The lists are cleared only
            // between the two failed message sections.
            if (Enumerable.Range(0, StoreServiceName.Count).Any(i => SvcName.Equals(StoreServiceName[i]) && ErrDes.Equals(StoreErrorDescription[i])))
            {
                return false;
            }
            else
            {
                // Both lists grow by one entry together, which keeps position i of each describing
                // the same pair.
                StoreServiceName.Add(SvcName);
                StoreErrorDescription.Add(ErrDes);
                return true;
            }

        }
        #endregion
        #region Trim Error Description
        /// <summary>
        /// Returns the text in front of the first occurrence of ToRemove, or an empty string when
        /// it does not occur. Example: "abc:def" with ":" gives "abc".
        /// </summary>
        public static string Before(string ErrDesc, string ToRemove)
        {
            int position = ErrDesc.IndexOf(ToRemove);
            if (position == -1) return "";
            return ErrDesc.Substring(0, position);

        }

        /// <summary>
        /// Samples the total processor time counter twice, one second apart, and returns the second
        /// sample as a percentage. The sleep makes every GetData call take about a second longer.
        /// </summary>
        public static float getCPUCounter()
        {
            PerformanceCounter cpuCounter = new PerformanceCounter();

            cpuCounter.CategoryName = "Processor";
            cpuCounter.CounterName = "% Processor Time";
            cpuCounter.InstanceName = "_Total";

            // will always start at 0
            cpuCounter.NextValue();
            // The second NextValue is computed over the time since the first, so this sleep sets
            // the averaging window to about one second.
            System.Threading.Thread.Sleep(1000);
            // now matches task manager reading
            return cpuCounter.NextValue();
        }
        #endregion
    }
}
