using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.CommonLib
{
    /// <summary>
    /// The .xpba container of a radio's result: a 4-byte little-endian length, that many bytes
    /// of the codeplug archive (PBA), then the radio's DeviceInfo serialized with the binary
    /// formatter.
    /// </summary>
    public static class CombineTool
    {
        public static byte[] Encode(string pbaPath, int pbaLength, DeviceInfo deviceInfo)
        {
            byte[] pba = File.ReadAllBytes(pbaPath);
            int length = Math.Min(pbaLength, pba.Length);
            using (var stream = new MemoryStream())
            {
                stream.Write(BitConverter.GetBytes(length), 0, 4);
                stream.Write(pba, 0, length);
                new BinaryFormatter().Serialize(stream, deviceInfo);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The PBA bytes and the DeviceInfo bytes.
        /// </summary>
        public static List<byte[]> Decode(byte[] data)
        {
            int length = BitConverter.ToInt32(data, 0);
            var pba = new byte[length];
            Array.Copy(data, 4, pba, 0, length);
            return new List<byte[]> { pba, DecodeDeviceInfo(data) };
        }

        public static byte[] DecodeDeviceInfo(byte[] data)
        {
            int start = 4 + BitConverter.ToInt32(data, 0);
            var info = new byte[data.Length - start];
            Array.Copy(data, start, info, 0, info.Length);
            return info;
        }

        public static object ByteArrayToObject(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
