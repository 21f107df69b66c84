/*
 * Models one radio device identified by a RadioIdentific value, which the private PCR helper
 * builds from the constructor's radio ID, serial number and guid. The helper also copies the guid
 * into RadioGUID and marks the status Attached. Unlike PBBDevice it sets no Product, exposes the
 * identity's RRPLogicalID, and adds a public DeviceWorkMode field. The other ID accessors read
 * through the identity with empty-string fallbacks. A lock-guarded counter tracks linked work
 * items, and equality compares devices by identity.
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
    public class PCRDevice : IDeviceBase, IEquatable<PCRDevice>, IEqualityComparer<PCRDevice>
    {

        /// <summary>
        /// Builds a device with no identity, so every ID accessor, RRPLogicalID included, returns
        /// an empty string until RadioIdentific is set.
        /// </summary>
        private PCRDevice()
        { }
        private RadioIdentific _identific;
        private ConnectionMethod _connectionInfo;
        public PCRDevice(string radioID, string serialNumber)
        {
            // Passes a newly generated guid, so the caller cannot predict RadioGUID; the
            // three-argument overload keeps a known one.
            PCR(radioID, serialNumber, Guid.NewGuid());
        }
        public PCRDevice(string radioID, string serialNumber, Guid guid)
        {
            PCR(radioID, serialNumber, guid);
        }

        public RadioIdentific RadioIdentific { get => _identific; set => _identific = value; }

        public Guid RadioGUID { get; set; }

        /// <summary>
        /// Device connection method
        /// </summary>
        public ConnectionMethod ConnectionType { get => _connectionInfo; set => _connectionInfo = value; }

        /// <summary>
        /// Defaults to true independently of RadioStatus; neither is updated when the other
        /// changes.
        /// </summary>
        private bool attached = true;
        public bool IsAttached { get => attached; set => attached = value; }

        /// <summary>
        /// Device status.
        /// </summary>
        public DeviceStatus RadioStatus { get; set; }

        /// <summary>
        /// Computed from RadioIdentific and kept out of JSON, as are the ID accessors below; the
        /// identity property carries this data when serialized.
        /// </summary>
        [JsonIgnore]
        public string RRPLogicalID => RadioIdentific?.RRPLogicalID ?? "";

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
        /// A single lock object for leftworkItemCount, so the read in LinkedWorkItemCount and the
        /// two updaters see each other's writes.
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
                // No lower bound is enforced; unmatched decreases drive the count below zero.
                leftworkItemCount--;
            }
        }

        /// <summary>
        /// A public field left at its type's default until a caller assigns it; the PCR helper does
        /// not set it.
        /// </summary>
        public RRPWorkMode DeviceWorkMode;

        private void PCR(string radioID, string serialNumber, Guid guid)
        {

            // The serial number goes into two slots of the identity, alongside the radio ID and
            // the same guid that is stored in RadioGUID.
            _identific = new RadioIdentific(radioID, serialNumber, serialNumber, guid);
            RadioGUID = guid;
            RadioStatus = DeviceStatus.Attached;
        }

        public bool Equals(PCRDevice other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Null identities on both sides compare equal; otherwise RadioIdentific's Equals
            // decides.
            return object.Equals(other.RadioIdentific, this.RadioIdentific);
        }

        public bool Equals(PCRDevice x, PCRDevice y)
        {
            // Compares with RadioIdentific's == operator, which is reference equality unless that
            // type defines an overload.
            return x.RadioIdentific == y.RadioIdentific;
        }

        public int GetHashCode(PCRDevice obj)
        {
            // Mixes the identity hash times 397 with the DeviceID hash by XOR. DeviceID is never
            // null, so a missing identity hashes as 0 ^ "".GetHashCode().
            return ((obj.RadioIdentific != null ? obj.RadioIdentific.GetHashCode() : 0) * 397) ^ (obj.DeviceID != null ? obj.DeviceID.GetHashCode() : 0);
        }
    }
}
