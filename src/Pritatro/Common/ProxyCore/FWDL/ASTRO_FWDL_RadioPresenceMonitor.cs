/*
 * Decides whether a radio in a firmware download should be treated as reachable. When PN mode is
 * enabled in the configuration, it asks the device service about the radio using the PN name and
 * the radio ID. The radio counts as present only if the service confirms it and supplies a
 * non-empty IP address, which is then stored on the radio's connection info. When PN mode is off,
 * every radio is assumed present.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CommonCore.Interface;
using System;

namespace Pritatro.Common.ProxyCore.FWDL
{
    public class ASTRO_FWDL_RadioPresenceMonitor
    {
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        public ASTRO_FWDL_RadioPresenceMonitor(AppConfiguration appConfiguration, ICommonLog logger)
        {
            _appConfiguration = appConfiguration;
            _logger = logger;
        }


        /// <summary>
        /// Virtual so a subclass can replace the presence rule. On success the radio's
        /// UniqueAddress is overwritten with the reported IP, so later connections to this radio
        /// use that address.
        /// </summary>
        public virtual bool IsFwdlRadioPresent(IDeviceService devService, DeviceInfo radioDevInfo)
        {
            bool isPresent = false;
            
            if (_appConfiguration.PNMode == PNMode.ENABLED)
            {
                string ipAddress;
                if (devService.IsRadioPresent(_appConfiguration.PNName, radioDevInfo.RadioID, out ipAddress))
                {
                    // A positive answer with no address still returns false, so the caller treats
                    // the radio as absent and checks it again on a later pass.
                    if (!String.IsNullOrEmpty(ipAddress))
                    {
                        isPresent = true;
                        radioDevInfo.ConnectionInfo.UniqueAddress = ipAddress; // Update IP Address for device if reported by PN
                        _logger.Loging(String.Format("FWDL : Radio S/N: {0} ID: {1} is PRESENT", radioDevInfo.SerialNumber, radioDevInfo.RadioID), LogLevel.INFO);
                    }
                    else
                    {
                        _logger.Loging("Radio reported as present by PN, but IP Address received for radio is null or empty. Will retry again later. Radio SerialNumber: " + radioDevInfo.SerialNumber + " Radio ID: " + radioDevInfo.RadioID, LogLevel.WARN);
                    }
                }
                else
                {
                    _logger.Loging(String.Format("FWDL : Radio S/N: {0} ID: {1} is NOT PRESENT", radioDevInfo.SerialNumber, radioDevInfo.RadioID), LogLevel.INFO);
                }
                
            }
            else
            {
                isPresent = true; // Since PN is not enabled assume present
            }

            return isPresent;
        }
    }
}
