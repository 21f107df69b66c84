/*
 * Models one radio device whose identity is a RadioIdentific, built by the private Tetra helper
 * from a radio ID, a device ID and a guid. The guid is mirrored into RadioGUID and the status is
 * set to Attached. The ID accessors read through that identity with empty-string fallbacks, while
 * RRPLogicalID is always null. A lock-guarded counter records linked work items, and equality and
 * hashing are based on the identity.
 */
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Proxy.Model;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Pritatro.Common.ProxyCore.Device
{
    [Serializable]
    public class TetraDevice : IDeviceBase, IEquatable<TetraDevice>, IEqualityComparer<TetraDevice>
    {

        /// <summary>
        /// Leaves the identity null; the ID accessors then return empty strings.
        /// </summary>
        private TetraDevice()
        { }
        private RadioIdentific _identific;
        private ConnectionMethod _connectionInfo;
        /// <summary>
        /// The second argument is a device ID, not a serial number, and a new guid is generated for
        /// each instance.
        /// </summary>
        public TetraDevice(string radioID, string deviceID)
        {
            Tetra(radioID, deviceID, Guid.NewGuid());
        }
        public TetraDevice(string radioID, string deviceID, Guid guid)
        {
            Tetra(radioID, deviceID, guid);
        }

        public RadioIdentific RadioIdentific { get => _identific; set => _identific = value; }

        public Guid RadioGUID { get; set; }

        /// <summary>
        /// Device connection method
        /// </summary>
        public ConnectionMethod ConnectionType { get => _connectionInfo; set => _connectionInfo = value; }

        /// <summary>
        /// True by default and separate from RadioStatus, so the two can disagree after either is
        /// set.
        /// </summary>
        private bool attached = true;
        public bool IsAttached { get => attached; set => attached = value; }

        /// <summary>
        /// Device status.
        /// </summary>
        public DeviceStatus RadioStatus { get; set; }

        /// <summary>
        /// Always null with no identity lookup, unlike the empty-string fallbacks of the other
        /// accessors.
        /// </summary>
        [JsonIgnore]
        public string RRPLogicalID => null;

        [JsonIgnore]
        public string DeviceID => RadioIdentific?.DeviceID ?? "";

        [JsonIgnore]
        public string SerialNumber => RadioIdentific?.SerialNumber ?? "";

        [JsonIgnore]
        public string RadioID => RadioIdentific?.RadioID ?? "";

        [JsonIgnore]
        public string LogicID => RadioIdentific?.LogicID ?? "";

        public string DeviceAlias { get; set; }
        /// <summary>
        /// Shared by the getter and both updaters, so concurrent changes to leftworkItemCount are
        /// applied one at a time.
        /// </summary>
        private Object syncLock = new Object();
        private int leftworkItemCount = 0;
        [JsonIgnore]
        public int LinkedWorkItemCount
        {
            get
            {
                lock (syncLock)
                {
                    return leftworkItemCount;
                }
            }
        }
        public void IncreaseLinkedWorkItemCount()
        {
            lock (syncLock)
            {
                leftworkItemCount++;
            }
        }

        public void DecreaseLinkedWorkItemCount()
        {
            lock (syncLock)
            {
                // Not clamped at zero, so extra decreases make the count negative.
                leftworkItemCount--;
            }
        }

        private void Tetra(string radioID, string deviceID, Guid guid)
        {

            // The device ID fills two argument slots of the identity, next to the radio ID and the
            // guid that also becomes RadioGUID.
            _identific = new RadioIdentific(radioID, deviceID, deviceID, guid);
            RadioGUID = guid;
            RadioStatus = DeviceStatus.Attached;
        }

        public bool Equals(TetraDevice other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // object.Equals returns true for two null identities and otherwise calls
            // RadioIdentific's Equals.
            return object.Equals(other.RadioIdentific, this.RadioIdentific);
        }

        public bool Equals(TetraDevice x, TetraDevice y)
        {
            // Relies on RadioIdentific's == operator, which compares references unless that type
            // overloads it.
            return x.RadioIdentific == y.RadioIdentific;
        }

        public int GetHashCode(TetraDevice obj)
        {
            // Example: an identity hash of 3 and a DeviceID hash of 1 give (3*397)^1 = 1191^1 =
            // 1190. DeviceID falls back to "", so its null branch is never taken.
            return ((obj.RadioIdentific != null ? obj.RadioIdentific.GetHashCode() : 0) * 397) ^ (obj.DeviceID != null ? obj.DeviceID.GetHashCode() : 0);
        }
    }
}
