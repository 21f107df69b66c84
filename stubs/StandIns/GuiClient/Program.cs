// Stand-in for the GUI programs (status monitor, configuration window) that follow and steer the
// device programmer (GuiWcf, IGuiWcfContract) and the job processor (JPGUIOperation,
// IExecutorGUIOperation) over the GUI WCF service: it opens a session, prints every callback and
// calls the operations on command.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.GuiWcfContract;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.StandIns.GuiClient
{
    /// <summary>
    /// Prints what the service pushes: the full job list on OpenSession, then changed items, the
    /// server-connected flag and offline-list changes.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class Callback : IGuiItemChangedCallbackContract
    {
        public void GuiItemChangedCallbackMethod(GuiItemChangedEventArgs e)
        {
            switch (e.CallbackType)
            {
                case MonitorCallbackType.WORKITEM:
                    List<GuiStatusInfo> items = e.GuiInfoList ?? new List<GuiStatusInfo>();
                    Program.Print($"callback WORKITEM items={items.Count} serverConnected={e.RMServerConnected}");
                    foreach (GuiStatusInfo item in items)
                    {
                        Program.LastItemId = item.Id;
                        Program.Print("  " + Program.Describe(item));
                    }
                    break;
                case MonitorCallbackType.RMSERVERSTATUS:
                    Program.Print($"callback RMSERVERSTATUS serverConnected={e.RMServerConnected}");
                    break;
                default:
                    Program.Print($"callback {e.CallbackType} master={e.MasterStatusInfo?.MasterStatus}");
                    break;
            }
        }

        public void OfflineItemsChangedCallbackMethod()
        {
            Program.Print("callback OfflineItemsChanged");
        }
    }

    public static class Program
    {
        const string Help =
@"usage: GuiClient.exe [dp|jp] [port]   (dp: device programmer, net.tcp://127.0.0.1:8732/GuiWcf;
                                        jp: job processor, net.tcp://127.0.0.1:8733/JPGUIOperation)
commands (one a line on stdin; end of input quits):
  ping [CLIENTID]            Ping (default: own session id)
  pingserver IP PORT [OTP] [AUTHMETHOD] [CPSPATH]   PingRMServer (- for an empty argument)
  pac                       QueryPACType                     (dp only from here on)
  exec [WORKID]             ExectueJob (default: the item of the last callback)
  cancel [WORKID]           CancelJob (default: the item of the last callback)
  confirm true|false        ConfirmationSettingChanged
  server                    GetRMServerStatus
  connected                 AskDpIfConnectedToServer
  wired                     AskDpIfWorkingOnWiredMode
  running                   AtLeastOneJobIsRunning
  jobrunning UUID           JobIsRunning
  scan [CONNECTIONTYPE]     ScanConnectedDevices (default ALL)
  local | remote            ListJobsForOfflineProgramming_FromLocal / _FromRMServer
  pending                   hasPendingOfflineJob
  stored UUID               IsOfflineJobStoredLocally
  duplicates UUID           FindAllDuplicatedItems (job from the local list)
  download UUID...          DownloadOfflineJob (jobs from the server list)
  canceloffline UUID...     CancelOfflineJobs (jobs from the local list)
  clear UUID...             StopJobsAndClearFiles_WhileImportExport (jobs from the local list)
  wait SECONDS              sleep (for scripts)
  quit                      EndSession and leave";

        static readonly object printLock = new object();

        /// <summary>
        /// The item of the last WORKITEM callback, taken by exec and cancel when no id is given.
        /// </summary>
        public static Guid LastItemId;

        public static void Print(string text)
        {
            lock (printLock)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
            }
        }

        public static string Describe(GuiStatusInfo item)
        {
            return $"item {item.Id} state={item.GuiCurrentState}({(int)item.GuiCurrentState}) display={GuiStatusInfo.GetDisplayState(item.GuiCurrentState)} " +
                $"task={item.JobTaskType} progress={item.Progress} device={item.DeviceId} sn={item.SN} job={item.JobName} conn={item.ConnMethod} err={item.ErrCode}";
        }

        static string Describe(OfflineJobInfoSummary job)
        {
            return $"offline job {job.JobUuid} name={job.JobName} device={job.DeviceID} sn={job.SerialNumber} status={job.DownloadStatus} started={job.IsDeviceOperationStarted}";
        }

        public static int Main(string[] args)
        {
            bool jp = args.Length > 0 && args[0] == "jp";
            if (args.Length > 0 && args[0] != "jp" && args[0] != "dp")
            {
                Console.WriteLine(Help);
                return 2;
            }
            string port = args.Length > 1 ? args[1] : (jp ? "8733" : "8732");
            string address = "net.tcp://127.0.0.1:" + port + (jp ? "/JPGUIOperation" : "/GuiWcf");

            // Calls that reach the management server can take the service's own 60 s server timeout.
            var binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = 16 * 1024 * 1024, SendTimeout = TimeSpan.FromMinutes(3) };
            var context = new InstanceContext(new Callback());
            ChannelFactory factory = jp
                ? (ChannelFactory)new DuplexChannelFactory<IExecutorGUIOperation>(context, binding, address)
                : new DuplexChannelFactory<IGuiWcfContract>(context, binding, address);
            IExecutorGUIOperation session = jp
                ? ((DuplexChannelFactory<IExecutorGUIOperation>)factory).CreateChannel()
                : ((DuplexChannelFactory<IGuiWcfContract>)factory).CreateChannel();
            IGuiWcfContract dp = session as IGuiWcfContract;
            Guid clientId = Guid.NewGuid();

            try
            {
                Print($"OpenSession {clientId} at {address}");
                session.OpenSession(clientId);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0)
                    {
                        continue;
                    }
                    if (words[0] == "quit")
                    {
                        break;
                    }
                    try
                    {
                        Run(words, session, dp, clientId);
                    }
                    catch (Exception ex) when (!(ex is CommunicationObjectFaultedException))
                    {
                        Print($"{words[0]} failed: {ex.GetType().Name}: {ex.Message}");
                    }
                }
                Print("EndSession");
                session.EndSession(clientId);
                return 0;
            }
            catch (Exception ex)
            {
                Print($"session lost: {ex.GetType().Name}: {ex.Message}");
                return 1;
            }
            finally
            {
                // Closing a duplex channel waits for its timeout under Mono, so it is aborted.
                factory.Abort();
            }
        }

        static void Run(string[] w, IExecutorGUIOperation session, IGuiWcfContract dp, Guid clientId)
        {
            string cmd = w[0];
            string arg = w.Length > 1 ? w[1] : null;
            switch (cmd)
            {
                case "ping":
                    Print($"Ping = {session.Ping(arg == null ? clientId : Guid.Parse(arg))}");
                    return;
                case "pingserver":
                    string[] a = w.Skip(1).Concat(new[] { "-", "-", "-", "-", "-" }).Select(x => x == "-" ? "" : x).ToArray();
                    int result = session.PingRMServer(a[0], a[1], a[2], true, a[3], a[4]);
                    Print($"PingRMServer = {result} ({(PingResultEnum)result})");
                    return;
                case "wait":
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(arg)));
                    return;
                case "help":
                    Console.WriteLine(Help);
                    return;
            }
            if (dp == null)
            {
                Print($"{cmd}: unknown here (the job processor serves ping, pingserver and quit)");
                return;
            }
            switch (cmd)
            {
                case "pac":
                    Print($"QueryPACType = {dp.QueryPACType()}");
                    break;
                case "exec":
                    Guid workId = arg == null ? LastItemId : Guid.Parse(arg);
                    dp.ExectueJob(workId);
                    Print($"ExectueJob {workId} done");
                    break;
                case "cancel":
                    Guid cancelId = arg == null ? LastItemId : Guid.Parse(arg);
                    dp.CancelJob(cancelId);
                    Print($"CancelJob {cancelId} done");
                    break;
                case "confirm":
                    dp.ConfirmationSettingChanged(bool.Parse(arg), clientId);
                    Print("ConfirmationSettingChanged done");
                    break;
                case "server":
                    Print($"GetRMServerStatus = {dp.GetRMServerStatus()}");
                    break;
                case "connected":
                    Print($"AskDpIfConnectedToServer = {dp.AskDpIfConnectedToServer()}");
                    break;
                case "wired":
                    Print($"AskDpIfWorkingOnWiredMode = {dp.AskDpIfWorkingOnWiredMode()}");
                    break;
                case "running":
                    Print($"AtLeastOneJobIsRunning = {dp.AtLeastOneJobIsRunning()}");
                    break;
                case "jobrunning":
                    Print($"JobIsRunning = {dp.JobIsRunning(arg)}");
                    break;
                case "scan":
                    var type = arg == null ? ConnectionType.ALL : (ConnectionType)Enum.Parse(typeof(ConnectionType), arg, true);
                    List<DeviceInfo> devices = dp.ScanConnectedDevices(type) ?? new List<DeviceInfo>();
                    Print($"ScanConnectedDevices({type}) = {devices.Count} radio(s)");
                    foreach (DeviceInfo d in devices)
                    {
                        Print($"  radio sn={d.SerialNumber} id={d.RadioID} model={d.ModelNumber} sw={d.SoftwareVersion} family={d.Family} state={d.RadioState} " +
                            $"conn={d.ConnectionInfo?.ConnectionType} address={d.ConnectionInfo?.UniqueAddress}");
                    }
                    break;
                case "local":
                    PrintJobs("ListJobsForOfflineProgramming_FromLocal", dp.ListJobsForOfflineProgramming_FromLocal());
                    break;
                case "remote":
                    PrintJobs("ListJobsForOfflineProgramming_FromRMServer", dp.ListJobsForOfflineProgramming_FromRMServer());
                    break;
                case "pending":
                    Print($"hasPendingOfflineJob = {dp.hasPendingOfflineJob()}");
                    break;
                case "stored":
                    Print($"IsOfflineJobStoredLocally = {dp.IsOfflineJobStoredLocally(arg)}");
                    break;
                case "duplicates":
                    PrintJobs("FindAllDuplicatedItems", dp.FindAllDuplicatedItems(Pick(dp.ListJobsForOfflineProgramming_FromLocal(), w).Single()));
                    break;
                case "download":
                    PrintJobs("DownloadOfflineJob", dp.DownloadOfflineJob(Pick(dp.ListJobsForOfflineProgramming_FromRMServer(), w)));
                    break;
                case "canceloffline":
                    PrintJobs("CancelOfflineJobs", dp.CancelOfflineJobs(Pick(dp.ListJobsForOfflineProgramming_FromLocal(), w)));
                    break;
                case "clear":
                    PrintJobs("StopJobsAndClearFiles_WhileImportExport (skipped)", dp.StopJobsAndClearFiles_WhileImportExport(Pick(dp.ListJobsForOfflineProgramming_FromLocal(), w)));
                    break;
                default:
                    Print($"{cmd}: unknown command (help lists them)");
                    break;
            }
        }

        /// <summary>
        /// The jobs of list whose uuids are given after the command word.
        /// </summary>
        static List<OfflineJobInfoSummary> Pick(List<OfflineJobInfoSummary> list, string[] w)
        {
            var uuids = new HashSet<string>(w.Skip(1), StringComparer.OrdinalIgnoreCase);
            return (list ?? new List<OfflineJobInfoSummary>()).Where(j => uuids.Contains(j.JobUuid)).ToList();
        }

        static void PrintJobs(string what, List<OfflineJobInfoSummary> jobs)
        {
            jobs = jobs ?? new List<OfflineJobInfoSummary>();
            Print($"{what} = {jobs.Count} job(s)");
            foreach (OfflineJobInfoSummary job in jobs)
            {
                Print("  " + Describe(job));
            }
        }
    }
}
