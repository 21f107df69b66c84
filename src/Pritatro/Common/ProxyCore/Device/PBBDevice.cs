/*
 * Represents one radio device whose identity is held in a single RadioIdentific value. The public
 * constructors build that value through the private PBB helper, which also copies the guid into
 * RadioGUID and sets a fixed Product and an Attached status. DeviceID, SerialNumber, RadioID and
 * LogicID read through the identity and return empty strings when it is null. A lock-guarded
 * counter tracks linked work items, and the equality members compare devices by identity.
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
    public class PBBDevice : IDeviceBase, IEquatable<PBBDevice>, IEqualityComparer<PBBDevice>
    {
        /// <summary>
        /// Leaves _identific null, so DeviceID, SerialNumber, RadioID and LogicID all return empty
        /// strings until RadioIdentific is set.
        /// </summary>
        private PBBDevice()
        { }
        private RadioIdentific _identific;
        private ConnectionMethod _connectionInfo;
        public PBBDevice(string radioID, string serialNumber)
        {
            // A fresh guid is drawn on each call, so two devices built this way from the same IDs
            // get different RadioGUID values.
            PBB(radioID, serialNumber, Guid.NewGuid());
        }
        public PBBDevice(string radioID, string serialNumber, Guid guid)
        {
            PBB(radioID, serialNumber, guid);
        }

        public RadioIdentific RadioIdentific { get => _identific; set => _identific = value; }

        public Guid RadioGUID { get; set; }

        /// <summary>
        /// The product of the device.
        /// </summary>
        public PACType Product { get; set; }

        /// <summary>
        /// Device connection method
        /// </summary>
        public ConnectionMethod ConnectionType { get => _connectionInfo; set => _connectionInfo = value; }

        /// <summary>
        /// Starts true and is not tied to RadioStatus; changing one leaves the other as it was.
        /// </summary>
        private bool attached = true;
        public bool IsAttached { get => attached; set => attached = value; }

        /// <summary>
        /// Device status.
        /// </summary>
        public DeviceStatus RadioStatus { get; set; }

        /// <summary>
        /// These accessors are derived from RadioIdentific, which is serialized itself, so they are
        /// kept out of JSON.
        /// </summary>
        [JsonIgnore]
        public string DeviceID => RadioIdentific?.DeviceID ?? "";
        [JsonIgnore]
        public string SerialNumber => RadioIdentific?.SerialNumber ?? "";
        [JsonIgnore]
        public string RadioID => RadioIdentific?.RadioID ?? "";
        [JsonIgnore]
        public string LogicID => RadioIdentific?.LogicID ?? "";
        [JsonIgnore]
        public string RRPLogicalID => null;
        public string DeviceAlias { get; set; }


        /// <summary>
        /// Guards leftworkItemCount; the getter and both updaters take this lock, so increments and
        /// decrements from different threads are not lost.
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
                // The count is not clamped, so a decrease without a matching increase leaves it
                // negative.
                leftworkItemCount--;
            }
        }

        private void PBB(string radioID, string serialNumber, Guid guid)
        {

            // The serial number fills two argument slots of the identity, and the same guid goes
            // both into it and into RadioGUID.
            _identific = new RadioIdentific(radioID, serialNumber, serialNumber, guid);
            RadioGUID = guid;
            Product = PACType.XPR8600;
            RadioStatus = DeviceStatus.Attached;
        }

        public bool Equals(PBBDevice other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // object.Equals treats two null identities as equal and otherwise defers to
            // RadioIdentific's own Equals.
            return object.Equals(other.RadioIdentific, this.RadioIdentific);
        }

        public bool Equals(PBBDevice x, PBBDevice y)
        {
            // Uses RadioIdentific's == operator, which is a reference comparison unless that type
            // overloads it.
            return x.RadioIdentific == y.RadioIdentific;
        }

        public int GetHashCode(PBBDevice obj)
        {
            // DeviceID is never null here because it falls back to "". With an identity hash of 2
            // and a DeviceID hash of 5, the result is (2*397)^5 = 794^5 = 799. The multiply wraps
            // on overflow in the default unchecked context.
            return ((obj.RadioIdentific != null ? obj.RadioIdentific.GetHashCode() : 0) * 397) ^ (obj.DeviceID != null ? obj.DeviceID.GetHashCode() : 0);
        }
    }
}
