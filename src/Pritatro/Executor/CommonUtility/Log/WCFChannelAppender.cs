/*
 * Forwards log events over a WCF channel. WCFChannelAppender turns each event into a title line
 * and a body line with a console color for its level, and hands both to the WCFChannelHost
 * singleton. The host builds its channel factory from the "NetPipeBinding_Launcher" endpoint
 * configuration and opens a channel. After the current channel closes or faults, the host opens a
 * new one on the next write. Send failures are swallowed, and a failed open stops all later sends.
 */
using System;
using System.ServiceModel;
using DataTransferContract;

using Pritatro.Common.LogUtility;
using Pritatro.Common.CommonEntity;

namespace Pritatro.Executor.CommonUtility.Log
{
    public class WCFChannelAppender : IAppender
    {
        #region implement IAppender

        string name;
        public void Close()
        {

        }

        /// <summary>
        /// The sender must be a LogImpl; the title and body go out as two separate WriteData calls
        /// with the same color.
        /// </summary>
        public void DoAppend(object sender, LoggingEventArgs e)
        {
            WriteLine(Common.LogUtility.LoggerUtil.LogTitle(((LogImpl)sender).Name, e), e.Level);
            WriteLine(Common.LogUtility.LoggerUtil.LogBody(e), e.Level);
        }

        private void WriteLine(string content, LoggingLevel level)
        {
            WCFChannelHost.Instance.WriteData(content, ConvertColor(level));
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool IsEnabled
        {
            get { return true; }
        }

        #endregion

        private System.ConsoleColor ConvertColor(LoggingLevel level)
        {
            // Error and any level not listed keep DarkGray.
            System.ConsoleColor color = System.ConsoleColor.DarkGray; ;

            switch (level)
            {
                case LoggingLevel.Fatal:
                case LoggingLevel.Exception:
                    color = System.ConsoleColor.Red;
                    break;
                case LoggingLevel.Info:
                    color = System.ConsoleColor.Green;
                    break;
                case LoggingLevel.Warn:
                    color = System.ConsoleColor.DarkYellow;
                    break;
                case LoggingLevel.Debug:
                    color = System.ConsoleColor.DarkGreen;
                    break;
                default: break;
            }

            return color;

        }
    }

    /// <summary>
    /// Singleton Host
    /// Never Dispose
    /// </summary>
    class WCFChannelHost
    {
        /// <summary>
        /// Initialized with the type, so the factory and the first channel exist before Instance is
        /// first returned.
        /// </summary>
        static WCFChannelHost _instance = new WCFChannelHost();

        private WCFChannelHost()
        {
            this.ChannelFactory = new ChannelFactory<IDataTransfer>("NetPipeBinding_Launcher");
            InitChannel();
        }

        public static WCFChannelHost Instance
        {
            get { return _instance; }
        }

        public void WriteData(string data, ConsoleColor color)
        {
            try
            {
                // canRun is only ever set to false, after a failed Open, so from then on nothing
                // is sent for the rest of the process.
                if (canRun)
                {
                    Channel.WriteData(data, color, new DataTransferContract.ExecutorInfo
                    {
                        ExecutorName = Globals.ExecutorID.ToUpperInvariant(),
                        ExecutorProcessID = Globals.ProcessID
                    });

                }

            }
            catch
            {
            }
        }

        public void Close()
        {

        }

        private ChannelFactory<IDataTransfer> ChannelFactory { get; set; }

        private void InitChannel()
        {
            // isConnected is cleared by the Closed or Faulted handler, so the next read of Channel
            // creates and opens a fresh channel. It is set to true even when Open fails, which
            // leaves canRun false.
            if (!isConnected)
            {
                this.channel = Connect();
                if (channel != null)
                {
                    ((ICommunicationObject)channel).Closed += this.CurrentChannel_Faulted;
                    ((ICommunicationObject)channel).Faulted += this.CurrentChannel_Faulted;
                    try
                    {
                        ((ICommunicationObject)channel).Open();
                    }
                    catch
                    {
                        canRun = false;
                    }

                    isConnected = true;
                }
            }
        }

        private object locker = new object();
        private DataTransferContract.IDataTransfer Channel
        {
            get
            {
                // The lock keeps concurrent writers from creating two channels at once.
                lock (locker)
                {
                    InitChannel();
                    return this.channel;
                }
            }
        }

        private bool canRun = true;

        private void CurrentChannel_Faulted(object sender, EventArgs e)
        {
            isConnected = false;
        }

        private bool isConnected = false;
        private IDataTransfer channel;
        private IDataTransfer Connect()
        {
            return ChannelFactory.CreateChannel();
        }
    }

}
