/*
 * Base class for the executor-side job accessors. It builds a ServerHelper around itself and
 * forwards availability checks, key-kettle listings and connect requests to it. Testavailble goes
 * to the ChannelManagement instead. Connection events raised by the helper are relayed through
 * this class's own ServerConnectEventHandler, so subscribers attach here and not to the helper.
 * JobFailed reports an error code with the same open-call-close channel pattern as the derived
 * accessor.
 */
using System;
using System.Collections.Generic;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.CommonConfigFiles;


using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Common.UIController;
namespace Pritatro.Common.RMServer
{
    abstract class ExecutorJobServiceAccessor : RMServerUtility, IExecutorJobService
    {
        readonly ServerHelper _serverHelper;
        public event ServerConnectEvent ServerConnectEventHandler;
        private readonly ChannelManagement _channelManagement;
        protected readonly AppConfiguration AppConfiguration;

        internal ExecutorJobServiceAccessor(ChannelManagement channelManagement, GUIClientManager guiClientManager, PackagesDepository packagesDepository, AppConfiguration appConfiguration, ICommonLog logger)
            : base(channelManagement, guiClientManager, packagesDepository, appConfiguration, logger)
        {
            // The accessor is passed to ServerHelper in two parameter positions. Subscribing here
            // means events are relayed as soon as the object is constructed.
            _serverHelper = new ServerHelper(this, this, logger);
            _serverHelper.ServerConnectEventHandler += OnServerConnectEvent;
            this._channelManagement = channelManagement;
            AppConfiguration = appConfiguration;
        }


        public void JobFailed(Guid jobUuid, CommonErrorCode errorCode)
        {
            RMClient server = null;
            try
            {
                server = DoOpenChannel();
                // The enum is sent as its integer value, converted with invariant culture, so the
                // server receives a numeric code.
                JobFailedWithErrorCode(server, jobUuid, Convert.ToInt32(errorCode, System.Globalization.CultureInfo.InvariantCulture));
            }
            catch (Exception ex)
            {
                _logger.Loging($"Upload error code exception. Eat this exception.", LogLevel.INFO);
                _logger.Loging(ex);
                throw;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }

        private void OnServerConnectEvent(object sender, ServerConnectEventArgs args)
        {
            _logger.Loging($"OnServerConnectEvent triggered in ExecutorJobServiceAccessor", LogLevel.INFO); 
            // The null check skips the call when nothing is subscribed. The helper's original
            // sender is passed on, not this accessor.
            if (ServerConnectEventHandler != null)
            {
                ServerConnectEventHandler(sender, args);
            }
        }


        public bool Testavailble()
        {
            return _channelManagement.Testavailble();
        }

        public bool CheckServerAvailable()
        {
            return _serverHelper.CheckServerAvailable();
        }

        public List<KeyValuePair<int, long>> ListOTAPKeyKettle()
        {
            return _serverHelper.ListOTAPKeyKettle();
        }

        public Dictionary<string, string> ListPreSharedKeyKettle()
        {
            return _serverHelper.ListPreSharedKeyKettle();
        }

        public bool Connect()
        {
            return _serverHelper.Connect();
        }
    }
}
