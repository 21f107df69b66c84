/*
 * Models an ASTRO radio as an IDeviceBase whose identity lives in one RadioIdentific built from
 * the radio id and serial number. The id properties read through that identific and fall back to
 * empty strings when it is null. A lock-guarded counter records how many work objects are linked
 * to the device; ProxyWorkObject raises it whenever it links the device.
 */
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Proxy.Model;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Pritatro.Common.ProxyCore.Device
{
    [Serializable]
    public class AstroDevice : IDeviceBase, IEquatable<AstroDevice>, IEqualityComparer<AstroDevice>
    {
        private RadioIdentific _identific;
        private ConnectionMethod _connectionInfo;
        private int leftworkItemCount;
        private bool attached = true;

        /// <summary>
        /// Guards leftworkItemCount so that reads, increments and decrements from different threads
        /// do not interleave.
        /// </summary>
        private object syncLock = new object();

        public RadioIdentific RadioIdentific
        {
            get { return _identific; }
            set { _identific = value; }
        }

        [JsonIgnore]
        public string DeviceID
        {
            get { return RadioIdentific != null ? RadioIdentific.DeviceID : ""; }
        }

        [JsonIgnore]
        public string SerialNumber
        {
            get { return RadioIdentific != null ? RadioIdentific.SerialNumber : ""; }
        }


        [JsonIgnore]
        public string RadioID
        {
            get { return RadioIdentific != null ? RadioIdentific.RadioID : ""; }
        }

        [JsonIgnore]
        public string LogicID
        {
            get { return RadioIdentific != null ? RadioIdentific.LogicID : ""; }
        }

        public string DeviceAlias { get; set; }

        public Guid RadioGUID { get; set; }

        public ConnectionMethod ConnectionType
        {
            get { return _connectionInfo; }
            set { _connectionInfo = value; }
        }
        public bool IsAttached
        {
            get { return attached; }
            set { attached = value; }
        }

        [JsonIgnore]
        public int LinkedWorkItemCount
        {
            get
            {
                lock (syncLock)
                {
                    return this.leftworkItemCount;
                }
            }
        }

        public void IncreaseLinkedWorkItemCount()
        {
            lock (syncLock)
            {
                this.leftworkItemCount++;
            }
        }

        public void DecreaseLinkedWorkItemCount()
        {
            lock (syncLock)
            {
                this.leftworkItemCount--;
            }
        }

        public DeviceStatus RadioStatus { get; set; }

        [JsonIgnore]
        public string SoftwareVersion => RadioIdentific != null ? RadioIdentific.SoftwareVersion : string.Empty;

        private AstroDevice()
        {
        }

        public AstroDevice(string radioID, string serialNumber, string softwareVersion = null)
        {
            Astro(radioID, serialNumber, Guid.NewGuid(), softwareVersion);
        }

        public AstroDevice(string radioID, string serialNumber, Guid guid, string softwareVersion = null)
        {
            Astro(radioID, serialNumber, guid, softwareVersion);
        }

        /// <summary>
        /// The serial number is passed as both device id and serial number, so DeviceID equals the
        /// trimmed serial number; the same guid becomes RadioGUID and the identific's GUID, and
        /// status starts as Unknown.
        /// </summary>
        private void Astro(string radioID, string serialNumber, Guid guid, string softwareVersion)
        {
            this._identific = new RadioIdentific(radioID, serialNumber, serialNumber, guid, softwareVersion);
            this.RadioGUID = guid;
            this.RadioStatus = DeviceStatus.Unknown;
        }

        public bool Equals(AstroDevice other)
        {
            if (other == null)
                return false;

            if (this == other)
                return true;

            // Resolves to the static object.Equals, which is true when both identifics are null
            // and otherwise calls the first one's Equals(object); RadioIdentific declares no
            // override of that, so this compares references, not device ids.
            return Equals(other.RadioIdentific, RadioIdentific);
        }


        /// <summary>
        /// Compares RadioIdentific references, since RadioIdentific defines no == operator; x and y
        /// must be non-null.
        /// </summary>
        public bool Equals(AstroDevice x, AstroDevice y)
        {
            return x.RadioIdentific == y.RadioIdentific;
        }

        /// <summary>
        /// obj must be non-null, or reading its RadioIdentific throws NullReferenceException.
        /// </summary>
        public int GetHashCode(AstroDevice obj)
        {
            // Mixes the argument's RadioIdentific identity and DeviceID.
            int hashcode = ((obj.RadioIdentific != null ? obj.RadioIdentific.GetHashCode() : 0) * 397) ^
                           (obj.DeviceID != null ? obj.DeviceID.GetHashCode() : 0);
            return hashcode;
        }
    }
}
