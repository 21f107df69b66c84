// Stand-in for the contract of the outside launcher process (DataTransferContract), which receives
// the log lines of WCFChannelAppender.cs over net.pipe. The launcher is not here, and net.pipe
// does not work under Mono: without a "NetPipeBinding_Launcher" client endpoint the appender's
// channel cannot be built and its lines are dropped (LogUtility's LogImpl keeps that from the caller).
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DataTransferContract
{
    [ServiceContract]
    public interface IDataTransfer
    {
        [OperationContract]
        void WriteData(string data, ConsoleColor color, ExecutorInfo info);
    }

    [DataContract]
    public class ExecutorInfo
    {
        [DataMember]
        public string ExecutorName { get; set; }

        [DataMember]
        public int ExecutorProcessID { get; set; }
    }
}
