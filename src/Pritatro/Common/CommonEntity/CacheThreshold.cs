using System;
using System.Collections.Generic;
using System.Globalization;

namespace Pritatro.Common.CommonEntity
{
    /// <summary>
    /// One level of the package-cache clean-up: a cached file up to Size bytes is deleted when the
    /// free disk space is at most DiskCapacity bytes or it was not used for Time. The setting text
    /// is "Size;DiskCapacity;Time", Time as a TimeSpan (d.hh:mm:ss).
    /// </summary>
    public class CacheThreshold
    {
        public CacheThreshold(string configString)
        {
            var parts = configString.Split(';');
            Size = long.Parse(parts[0].Trim(), CultureInfo.InvariantCulture);
            DiskCapacity = long.Parse(parts[1].Trim(), CultureInfo.InvariantCulture);
            Time = TimeSpan.Parse(parts[2].Trim(), CultureInfo.InvariantCulture);
        }

        public long Size { get; }
        public long DiskCapacity { get; }
        public TimeSpan Time { get; }
    }

    /// <summary>
    /// Orders the levels by Size, smallest first, as the clean-up walks them.
    /// </summary>
    public class CacheThresholdComparer : IComparer<CacheThreshold>
    {
        public int Compare(CacheThreshold x, CacheThreshold y)
        {
            return x.Size.CompareTo(y.Size);
        }
    }
}
