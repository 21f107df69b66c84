/*
 * Identifies a radio by radio id, device id, serial number, GUID and software version, and
 * compares radios by device id alone. Both public constructors go through identific, which
 * requires a radio id and trims each supplied value, leaving empty optional values null. Equality
 * through either Equals ignores case and surrounding spaces, while the hash combines the radio,
 * logic and device ids.
 */
using Pritatro.Common.CommonEntity;
using System;
using System.Collections.Generic;

namespace Pritatro.Common.Proxy.Model
{
    [Serializable]
    public class RadioIdentific : IEquatable<RadioIdentific>, IEqualityComparer<RadioIdentific>
    {
        private const string ExceptionRadioIDNull = "Exception: Radio ID Null. ";
        private const string ExceptionLogicIDNull = "Exception: Logic ID Null. ";
        private const string ExceptionDeviceIDNull = "Exception: Device ID Null. ";

        public string LogicID { get; set; }

        public string DeviceID { get; set; }


        public string SerialNumber { get; set; }

        public string RadioID { get; set; }

        public string RRPLogicalID { get; set; }
        
        public Guid GUID { get; set; }

        public string SoftwareVersion { get; set; }
        private RadioIdentific()
        {
        }

        public RadioIdentific(string radioID, string deviceID, string serialNumber, string softwareVersion = null)
        {
            identific(radioID, deviceID, serialNumber, Guid.NewGuid(), softwareVersion);
        }


        public RadioIdentific(string radioID, string deviceID, string serialNumber, Guid guid, string softwareVersion = null)
        {
            identific(radioID, deviceID, serialNumber, guid, softwareVersion);
        }

        /// <summary>
        /// A null, empty or whitespace radio id throws ArgumentNullException, with the constant
        /// text passed as the parameter name. Optional values are checked with IsNullOrEmpty only,
        /// so "  " is stored as an empty string while "" leaves the property null.
        /// </summary>
        private void identific(string radioID, string deviceID, string serialNumber, Guid guid, string softwareVersion)
        {
            if (string.IsNullOrWhiteSpace(radioID))
            {
                throw new ArgumentNullException(ExceptionRadioIDNull);
            }

            this.RadioID = radioID.Trim();

            if (!string.IsNullOrEmpty(deviceID))
            {
                this.DeviceID = deviceID.Trim();
            }

            if (!string.IsNullOrEmpty(serialNumber))
            {
                this.SerialNumber = serialNumber.Trim();
            }

            if (!string.IsNullOrEmpty(softwareVersion))
            {
                this.SoftwareVersion = softwareVersion.Trim();
            }
                 
            this.GUID = guid;
        }

        /// <summary>
        /// Example: device ids " ab12" and "AB12" compare equal; two null device ids also compare
        /// equal, since String.Compare treats two nulls as equal and null as less than any string.
        /// </summary>
        public bool Equals(RadioIdentific obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;


            // Either DeviceID may be null, which the constructors allow when deviceID is
            // empty.
            int compare = String.Compare(obj.DeviceID == null ? null : obj.DeviceID.Trim(),
                DeviceID == null ? null : DeviceID.Trim(), StringComparison.OrdinalIgnoreCase);
            return (compare == 0);
        }

        /// <summary>
        /// Same rule as the single-argument Equals, but a null argument gives false even when both
        /// are null.
        /// </summary>
        public bool Equals(RadioIdentific radioObj1, RadioIdentific radioObj2)
        {
            if (radioObj1 == null)
                return false;

            if (radioObj2 == null)
                return false;


            int compare = String.Compare(radioObj1.DeviceID == null ? null : radioObj1.DeviceID.Trim(),
                radioObj2.DeviceID == null ? null : radioObj2.DeviceID.Trim(), StringComparison.OrdinalIgnoreCase);
            return (compare == 0);
        }

        /// <summary>
        /// Combines the three hashes as ((radio*397)^logic)*397^device, with each null id counting
        /// as 0, so with all three null the result is 0.
        /// </summary>
        public int GetHashCode(RadioIdentific radioID)
        {
            int radioIDHash = (null != RadioID) ? RadioID.GetHashCode() : 0;
            int logicIDhash = (null != LogicID) ? LogicID.GetHashCode() : 0;
            int deviceIDHash = (null != DeviceID) ? DeviceID.GetHashCode() : 0;

            int hashcode = (((radioIDHash *397) ^ logicIDhash) * 397) ^ deviceIDHash;
            return hashcode;
        }

        public override string ToString()
        {
            return "[RadioID] = " + this.RadioID + "|| " +
                                 "[LogicID] = " + this.LogicID + " || " +
                                   "[DeviceID] = " + this.DeviceID + " || " +
                                   "[SerialNumber] = " + this.SerialNumber + " || " +
                                   "[SoftwareVersion] = " + this.SoftwareVersion;
        }
    }
}
