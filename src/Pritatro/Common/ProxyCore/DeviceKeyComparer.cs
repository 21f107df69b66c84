/*
 * Lets hashed collections treat two DeviceUniqueKey objects as the same device when their IdType
 * matches and their Id matches by ordinal, case-sensitive comparison.
 */
using Pritatro.Common.CommonCore.Interface;
using System;
using System.Collections.Generic;

namespace Pritatro.Common.ProxyCore
{
    internal class DeviceKeyComparer : IEqualityComparer<DeviceUniqueKey>
    {
        public bool Equals(DeviceUniqueKey x, DeviceUniqueKey y)
        {
            bool result = false;

            // Two null keys also compare unequal here.
            if (x == null || y == null)
            {
                return result;
            }

            if (x.IdType == y.IdType && string.Compare(x.Id, y.Id, StringComparison.Ordinal) == 0)
            {
                result = true;
            }

            return result;
        }

        public int GetHashCode(DeviceUniqueKey obj)
        {
            // The hash uses the same two fields Equals checks, so equal keys always get equal
            // hashes.
            return (obj.IdType.ToString() + "|" + obj.Id).GetHashCode();
        }
    }
}
