/*
 * Makes a deep copy by serializing the object with BinaryFormatter into a memory stream and
 * reading it back; Copy offers this for DeviceInfo.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Pritatro.Common.Communication.CommonUtil
{
    public static class ObjectClone
    {
        public static object Clone(object ob)
        {
            IFormatter formatter = new BinaryFormatter();
            System.IO.Stream stream = null;
            object output = null;

            try
            {
                stream = new System.IO.MemoryStream();
                stream.Position = 0;
                formatter.Serialize(stream, ob);
                // Rewinds so Deserialize reads from the first written byte rather than the
                // stream's end.
                stream.Position = 0;
                output = formatter.Deserialize(stream);
                return output;
            }
            catch (Exception exc)
            {
                // On failure, such as a non-serializable member, the error is logged and null is
                // returned.
                TraceLogger.Instance.WriteError("Error in ObjectClone. {0}", exc.Message);
            }
            finally
            {
                if (null != stream)
                {
                    stream.Close();
                }
            }
            return output;
        }

        public static DeviceInfo Copy(this DeviceInfo devInfo)
        {
            DeviceInfo copy;
            // The as-cast yields null whenever Clone fails, so callers must check.
            copy = (DeviceInfo)(ObjectClone.Clone(devInfo) as DeviceInfo);
            return copy;
        }
    }
}
