/*
 * Performs two one-off server calls: a connection test through Ping and a group listing through
 * GetRadioGroupsFromServer. Each call opens a shared channel directly through
 * ChannelManagement.Open, bypassing the pool, with a 60-second send timeout. The channel is used
 * once and closed in a finally block whatever the outcome.
 */
using Pritatro.Common.CommonEntity;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.JobServiceAccessor;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Pritatro.Common.RMServer
{
    internal class ConfigServerAccessor : IConfigServerAccessor
    {
        private readonly ChannelManagement _channelManagement;

        public ConfigServerAccessor(ChannelManagement channelManagement)
        {
            _channelManagement = channelManagement;
        }

        /// <summary>
        /// Failures are not thrown but translated into PingResultEnum values. A CommonException's
        /// error code selects the result, so SERVER_UNREACHABLE gives UNREACHABLE. Unlisted codes
        /// and every other exception, including the adaptor-layer exception from Open, give FAIL.
        /// </summary>
        public PingResultEnum Ping(string RMServerIP, string RMSeverPort, string oneTimePassword = "", bool serviceMode = true, string testConnetionAuthMethod = "", string cruncherCpsPath = "")
        {
            RMClient rmClient = null;
            PingResultEnum pingResult = PingResultEnum.FAIL;
            try
            {
                rmClient = _channelManagement.Open(ChannelType.Shared, RMServerIP, RMSeverPort, oneTimePassword, 60, serviceMode, testConnetionAuthMethod, cruncherCpsPath);
                if (rmClient != null && rmClient.Channel != null && rmClient.Channel.State == CommunicationState.Opened)
                {
                    rmClient.Methods.Ping();
                    pingResult = PingResultEnum.SUCCESS;
                }
            }
            catch (Common.CustomException.CommonException cmnExp)
            {
                pingResult = PingResultEnum.FAIL;

                if (cmnExp.ErrorCode == Common.CommonDBConstants.ErrorCode.SERVER_UNREACHABLE)
                {
                    pingResult = PingResultEnum.UNREACHABLE;
                }
                else if (cmnExp.ErrorCode == Common.CommonDBConstants.ErrorCode.FAILED_CONNECT_TO_SERVER || cmnExp.ErrorCode == Common.CommonDBConstants.ErrorCode.REQUEST_TIMEOUT)
                {
                    pingResult = PingResultEnum.ERROR_CONNECT_TO_SERVER_OR_REQUEST_TIMEOUT;
                }
                else if (cmnExp.ErrorCode == Common.CommonDBConstants.ErrorCode.ONE_TIME_PASSWORD_INVALID)
                {
                    pingResult = PingResultEnum.OTP_INVALID;
                }
                else if (cmnExp.ErrorCode == Common.CommonDBConstants.ErrorCode.ONE_TIME_PASSWORD_EXPIRED)
                {
                    pingResult = PingResultEnum.OTP_EXPIRED;
                }
                else if (cmnExp.ErrorCode == Common.CommonDBConstants.ErrorCode.ONE_TIME_PASSWORD_ALREADY_USED)
                {
                    pingResult = PingResultEnum.OTP_ALREADY_USED;
                }
            }
            catch (Exception)
            {
                pingResult = PingResultEnum.FAIL;
            }
            finally
            {
                // Close accepts null, so this also runs safely when Open threw before returning a
                // channel.
                _channelManagement.Close(rmClient);
            }
            return pingResult;
        }

        /// <summary>
        /// Opened with serviceMode false. Unlike Ping, exceptions from Open or ListGroups propagate
        /// to the caller after the finally closes the channel. A null result means the channel did
        /// not end up open.
        /// </summary>
        public List<CommonCPS.Server.EntityModel.Group> GetRadioGroupsFromServer(string ip, string port, string oneTimePassword, string authMethod)
        {
            RMClient rmClient = null;

            try
            {
                rmClient = _channelManagement.Open(ChannelType.Shared, ip, port, oneTimePassword, 60, false, authMethod);

                if (rmClient != null && rmClient.Channel != null && rmClient.Channel.State == CommunicationState.Opened)
                {
                    // The list is fully received before the finally block closes the channel.
                    return rmClient.Methods.ListGroups();
                }
                else
                {
                    return (null);
                }
            }
            finally
            {
                _channelManagement.Close(rmClient);
            }
        }
    }
}
