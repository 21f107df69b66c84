/*
 * Builds AstroDevice instances from one of three sources: raw identifiers, a stored DeviceInfo, or
 * a JobSummary. Each path first checks _appConfiguration.PACsType. When the PAC type is not Astro,
 * the raw-identifier and DeviceInfo paths return null, but the JobSummary paths throw a
 * CommonException. CreateRadioFromJobSummary sends OTAP connections to CreateOtapDevice, which
 * takes the device ID from RadioID or ForeignIP depending on PNMode. Every other connection goes
 * to CreateNormalDevice. Which value becomes RadioIdentific.LogicID differs by path, so callers
 * looking devices up by logic ID must know which factory method built them.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CustomException;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;

namespace Pritatro.Common.ProxyCore.Device
{
    public class DeviceFactory
    {
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        public DeviceFactory(AppConfiguration appConfiguration, ICommonLog logger)
        {
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        /// <summary>
        /// Starts the device Idle and uses the serial number, not radioID, as the logic ID.
        /// softwareVersion defaults to null and is passed unchanged to the AstroDevice constructor.
        /// </summary>
        public IDeviceBase CreateRadioFromScratch(string radioID, string serialNumber, ConnectionMethod type, IDeviceBase device = null, string softwareVersion = null)
        {
            if (_appConfiguration.PACsType == PACType.Astro)
            {
                var radio = new AstroDevice(radioID,serialNumber,softwareVersion)
                {
                    RadioStatus = DeviceStatus.Idle,
                    ConnectionType = type,
                    RadioIdentific = { LogicID = serialNumber }
                };

                return radio;
            }

            return null;
        }

        /// <summary>
        /// Takes the connection type from devInfo.ConnectionInfo through
        /// CommonDataConverter.ToProgrammingType, so ConnectionInfo must be set. As in
        /// CreateRadioFromScratch, the logic ID is the serial number.
        /// </summary>
        public IDeviceBase CreateRadioFromDeviceInfo(DeviceInfo devInfo)
        {
            if (_appConfiguration.PACsType == PACType.Astro)
            {
                var radio = new AstroDevice(devInfo.RadioID, devInfo.SerialNumber, devInfo.SoftwareVersion)
                {
                    RadioStatus = DeviceStatus.Idle,
                    ConnectionType = CommonDataConverter.ToProgrammingType(devInfo.ConnectionInfo.ConnectionType),
                    RadioIdentific = { LogicID = devInfo.SerialNumber }
                };
                return radio;
            }

            return null;
        }

        /// <summary>
        /// The choice is made on the connection type alone: OTAP gets the PNMode-dependent identity
        /// rules, and any other method gets the plain serial-number rules.
        /// </summary>
        public IDeviceBase CreateRadioFromJobSummary(ConnectionMethod type, JobSummary jobSummary)
        {
            IDeviceBase deviceBase = null;
            if (type == ConnectionMethod.OTAP)
            {
                deviceBase = CreateOtapDevice(type, jobSummary);
            }
            else
            {
                deviceBase = CreateNormalDevice(type, jobSummary);
            }

            return deviceBase;
        }

        /// <summary>
        /// May return null without throwing when the PAC type is Astro but the identity field is
        /// missing. That happens when RadioID is null in Astro PN mode, when ForeignIP is null in
        /// ALI mode, or when PNMode is neither of these.
        /// </summary>
        private IDeviceBase CreateOtapDevice(ConnectionMethod type, JobSummary jobSummary)
        {
            IDeviceBase deviceBase = null;
            if (_appConfiguration.PACsType == PACType.Astro)
            {
                if (_appConfiguration.PNMode == PNMode.Astro)
                {
                    // In Astro PN mode the radio ID string serves as both the device ID and the
                    // logic ID. A null alias becomes an empty string.
                    if (jobSummary.RadioID != null)
                    {
                        deviceBase = new AstroDevice(jobSummary.RadioID.ToString(),jobSummary.SerialNumber, jobSummary.FirmwareVer)
                        {
                            ConnectionType = type,
                            RadioStatus = DeviceStatus.Idle,
                            RadioIdentific = { LogicID = jobSummary.RadioID.ToString() },
                            DeviceAlias = jobSummary.RadioAlias != null ? jobSummary.RadioAlias : ""
                        };
                    }
                }
                else if (_appConfiguration.PNMode == PNMode.ALI && jobSummary.ForeignIP != null)
                {
                    // In ALI mode the foreign IP replaces the radio ID as both the device ID and
                    // the logic ID.
                    deviceBase = new AstroDevice(jobSummary.ForeignIP,jobSummary.SerialNumber, jobSummary.FirmwareVer)
                    {
                        ConnectionType = type,
                        RadioStatus = DeviceStatus.Idle,
                        RadioIdentific = { LogicID = jobSummary.ForeignIP },
                        DeviceAlias = jobSummary.RadioAlias != null ? jobSummary.RadioAlias : ""
                    };
                }
            }
            else
            {
                throw new CommonException(CommonErrorCode.RM00_JobCreate_FAILED, "Not supported pac");
            }

            return deviceBase;
        }

        /// <summary>
        /// Unlike the OTAP path, RadioStatus is not set here and no alias is copied.
        /// </summary>
        private IDeviceBase CreateNormalDevice(ConnectionMethod type, JobSummary jobSummary)
        {
            IDeviceBase deviceBase = null;
            if (_appConfiguration.PACsType == PACType.Astro)
            {
                deviceBase = new AstroDevice(jobSummary.RadioID.ToString(),jobSummary.SerialNumber, jobSummary.FirmwareVer);                
            }
            else
            {
                throw new CommonException(CommonErrorCode.RM00_JobCreate_FAILED, "Not supported pac");
            }
            
            if (deviceBase != null)
            {
                deviceBase.ConnectionType = type;
                // Normal connections key the device by serial number, whereas OTAP in Astro mode
                // keys it by radio ID.
                deviceBase.RadioIdentific.LogicID = jobSummary.SerialNumber;
            }

            return deviceBase;
        }

    }

}
