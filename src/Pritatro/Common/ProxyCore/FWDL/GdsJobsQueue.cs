/*
 * Holds process-wide shared state for GDS firmware jobs. One part is a FIFO queue of start and
 * remove requests that the listener thread consumes. The other is a dictionary of every radio work
 * item in a GDS job, keyed by ProxyWorkObject, with a flag showing whether the radio has been seen
 * as started. Queue methods lock the queue object and work-item methods lock the dictionary, so
 * each call is atomic on its own but a sequence of calls is not. Lookups match radios by serial
 * number, first decoding any stored serial that ends in '=' from Base64 to ASCII, and two helpers
 * map model and language-pack strings onto enums.
 */
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.Model;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Pritatro.Common.ProxyCore.FWDL
{
    /// <summary>
    /// Carries one request for the listener: the job type chooses between creating a job and
    /// removing a radio. The firmware, language pack and image members are used only when creating
    /// a job.
    /// </summary>
    public class GdsJobsQueueItem
    {
        public enumFirmwareFlavor RadioFW;
        public enumLanguagePack RadioLp;
        public enumGdsQueuedJobType GdsJobQueueType;
        public DeviceInfo devInfo;
        public List<RadioImage> FwMemoryImages;
        public List<LanguagePackBase> FwLangPack;

        /// <summary>
        /// The constructor always overwrites these initial values.
        /// </summary>
        public string RadioSN = "123ABC1234";
        public string RadioFWVersion = "00.00.00";
        public string RadioLpVersion = "00.00.00";
        public GdsJobsQueueItem(string sn, enumFirmwareFlavor fw, string fwver, enumLanguagePack lp, string lpver, enumGdsQueuedJobType GdsJobType, DeviceInfo deviceInfo, List<RadioImage> fwMemoryImages, List<LanguagePackBase> langPack)
        {
            RadioSN = sn;
            RadioFW = fw;
            RadioFWVersion = fwver;
            RadioLp = lp;
            RadioLpVersion = lpver;
            GdsJobQueueType = GdsJobType;
            devInfo = deviceInfo;
            FwMemoryImages = fwMemoryImages;
            FwLangPack = langPack;
        }
    }

    public static class GdsJobsQueue
    {
        /// <summary>
        /// Set to true by ASTRO_FWDL_Listener when its loop starts and to false when it exits.
        /// </summary>
        public static bool bGdsListenerThreadAlive = false;
        public static bool bGdsMonitorThreadAlive = false;
        /// <summary>
        /// Public, so callers can read Count directly; only EnqueueGdsJob and DequeueGdsJob take
        /// the lock on it.
        /// </summary>
        public static Queue<GdsJobsQueueItem> GdsJobsQueuedItems = new Queue<GdsJobsQueueItem>();
        /// <summary>
        /// The flag starts false in AddWorkItem and becomes true in UpdateStartedGdsJobStatus; no
        /// method here sets it back to false.
        /// </summary>
        public static Dictionary<ProxyWorkObject, bool> AllWorkItemInGds = new Dictionary<ProxyWorkObject, bool>(); //dictionary to keep all the gds jobs involved

        public static void EnqueueGdsJob(GdsJobsQueueItem item)
        {
            lock (GdsJobsQueuedItems)
            {
                GdsJobsQueuedItems.Enqueue(item);
            }
        }

        /// <summary>
        /// Queue&lt;T&gt;.Dequeue throws InvalidOperationException on an empty queue, so callers
        /// check Count first, as the listener does.
        /// </summary>
        public static GdsJobsQueueItem DequeueGdsJob()
        {
            GdsJobsQueueItem gdsQueueitem = null;
            lock (GdsJobsQueuedItems)
            {
                gdsQueueitem = GdsJobsQueuedItems.Dequeue();
            }
            return gdsQueueitem;
        }

        public static void AddWorkItem(ProxyWorkObject workobj)
        {
            lock (AllWorkItemInGds)
            {
                //delete duplicated jobs first
                Dictionary<ProxyWorkObject, bool> copyWorkItemInGds = new Dictionary<ProxyWorkObject, bool>(AllWorkItemInGds);
                // Iterates a snapshot because removing from a Dictionary while enumerating it
                // throws. Serials are compared exactly as stored, with no Base64 decoding, so an
                // encoded form and a plain form of the same serial both survive.
                foreach (ProxyWorkObject w in copyWorkItemInGds.Keys)
                {
                    if (w.DevInfo.SerialNumber == workobj.DevInfo.SerialNumber)
                    {
                        AllWorkItemInGds.Remove(w);
                    }
                }

                AllWorkItemInGds.Add(workobj, false);
            }
        }

        public static void DeleteWorkItem(ProxyWorkObject workobj)
        {
            lock (AllWorkItemInGds)
            {
                // A null argument makes Dictionary.Remove throw ArgumentNullException; an object
                // that is not tracked is ignored.
                AllWorkItemInGds.Remove(workobj);
            }
        }

        /// <summary>
        /// Marks as started each not-yet-started item whose serial exactly matches a key of
        /// radioList. For example, items with serials A and B and a radioList holding only B leave
        /// A false and set B true. Serials are not Base64-decoded here, unlike in the lookups
        /// below.
        /// </summary>
        public static void UpdateStartedGdsJobStatus(Dictionary<string, DeviceInfo> radioList)
        {
            lock (AllWorkItemInGds)
            {
                if (AllWorkItemInGds.Count > 0)
                {
                    // The key snapshot lets values be assigned inside the loop; changing an
                    // existing key's value does not alter Count, so the index bound stays valid.
                    List<ProxyWorkObject> workitemKeyArray = AllWorkItemInGds.Keys.ToList();
                    for (int i = 0; i < AllWorkItemInGds.Count; i++)
                    {
                        if (AllWorkItemInGds[workitemKeyArray[i]] == false)
                        {
                            //iterator DevInfoList dictionary
                            foreach (KeyValuePair<string, DeviceInfo> entry in radioList)
                            {
                                if (workitemKeyArray[i].DevInfo.SerialNumber == entry.Key)
                                {
                                    AllWorkItemInGds[workitemKeyArray[i]] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first tracked work object whose decoded serial equals deviceSerialNo, or
        /// null when none matches; the returned object is the stored instance.
        /// </summary>
        public static ProxyWorkObject GetWorkObjForDevice(string deviceSerialNo)
        {
            ProxyWorkObject updatedWorkObj = null;
            string serialNum = "";
            lock (AllWorkItemInGds)
            {
                if (AllWorkItemInGds.Count > 0)
                {
                    List<ProxyWorkObject> workitemKeyArray = AllWorkItemInGds.Keys.ToList();
                    for (int i = 0; i < AllWorkItemInGds.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(workitemKeyArray[i].DevInfo.SerialNumber))
                        {
                            // A trailing '=' is treated as Base64 padding and the decoded bytes
                            // are read as ASCII. If decoding fails, Convert throws FormatException
                            // out of this method, unlike ConvertSerialNumberToUniCode.
                            serialNum = workitemKeyArray[i].DevInfo.SerialNumber.EndsWith("=", StringComparison.Ordinal) ? Encoding.ASCII.GetString(Convert.FromBase64String(workitemKeyArray[i].DevInfo.SerialNumber)) : workitemKeyArray[i].DevInfo.SerialNumber;
                        }

                        if (serialNum == deviceSerialNo)
                        {
                            updatedWorkObj = workitemKeyArray[i];
                            break;
                        }
                    }
                }
            }
            return updatedWorkObj;
        }

        /// <summary>
        /// Copies AdditionInfoList, Pba and the codeplug-updated flag from newWorkObj onto the
        /// first tracked object with the same serial. Both sides go through
        /// ConvertSerialNumberToUniCode, so a malformed Base64 serial becomes the fallback value
        /// instead of throwing. As a side effect, newWorkObj.DevInfo.SerialNumber is left in
        /// decoded form for the caller.
        /// </summary>
        public static void UpdateWorkObjPbaForDevice(ProxyWorkObject newWorkObj, ICommonLog logger)
        {
            string serialNum = "";
            lock (AllWorkItemInGds)
            {
                if (AllWorkItemInGds.Count > 0)
                {
                    List<ProxyWorkObject> workitemKeyArray = AllWorkItemInGds.Keys.ToList();
                    for (int i = 0; i < AllWorkItemInGds.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(workitemKeyArray[i].DevInfo.SerialNumber))
                        {
                            serialNum = ConvertSerialNumberToUniCode(workitemKeyArray[i].DevInfo.SerialNumber, logger);
                        }

                        if (!string.IsNullOrEmpty(newWorkObj.DevInfo.SerialNumber))
                        {
                            // Done inside the loop, so with an empty dictionary the caller's
                            // serial is left unchanged.
                            newWorkObj.DevInfo.SerialNumber = ConvertSerialNumberToUniCode(newWorkObj.DevInfo.SerialNumber, logger);
                        }

                        if (serialNum == newWorkObj.DevInfo.SerialNumber)
                        {
                            workitemKeyArray[i].AdditionInfoList = newWorkObj.AdditionInfoList;
                            workitemKeyArray[i].Pba = newWorkObj.Pba;
                            workitemKeyArray[i].DevInfo.GdgJobRadioStatusInfo.IsCodeplugUpdated = newWorkObj.DevInfo.GdgJobRadioStatusInfo.IsCodeplugUpdated;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets IsXcmpTalkGroupCompleted on the first tracked radio whose decoded serial matches.
        /// Decoding deviceSerialNum only reassigns the parameter, so the caller's string is
        /// untouched.
        /// </summary>
        public static void UpdateWorkObjXcmpTalkgroupForDevice(string deviceSerialNum, bool IsDeviceXcmpTalkgrouped)
        {
            string serialNum = "";
            lock (AllWorkItemInGds)
            {
                if (AllWorkItemInGds.Count > 0)
                {
                    List<ProxyWorkObject> workitemKeyArray = AllWorkItemInGds.Keys.ToList();
                    for (int i = 0; i < AllWorkItemInGds.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(workitemKeyArray[i].DevInfo.SerialNumber))
                        {
                            serialNum = workitemKeyArray[i].DevInfo.SerialNumber.EndsWith("=", StringComparison.Ordinal) ? Encoding.ASCII.GetString(Convert.FromBase64String(workitemKeyArray[i].DevInfo.SerialNumber)) : workitemKeyArray[i].DevInfo.SerialNumber;
                        }

                        if (!string.IsNullOrEmpty(deviceSerialNum))
                        {
                            deviceSerialNum = deviceSerialNum.EndsWith("=", StringComparison.Ordinal) ? Encoding.ASCII.GetString(Convert.FromBase64String(deviceSerialNum)) : deviceSerialNum;
                        }

                        if (serialNum == deviceSerialNum)
                        {
                            workitemKeyArray[i].DevInfo.GdgJobRadioStatusInfo.IsXcmpTalkGroupCompleted = IsDeviceXcmpTalkgrouped;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies only ServerJobTimeStamp onto the matching tracked radio. Unlike the talkgroup
        /// update, the caller's devInfo.SerialNumber is rewritten to its decoded form whenever the
        /// dictionary is not empty.
        /// </summary>
        public static void UpdateWorkObjDevInfoServerJobTimeStamp(DeviceInfo devInfo)
        {
            string serialNum = "";
            lock (AllWorkItemInGds)
            {
                if (AllWorkItemInGds.Count > 0)
                {
                    List<ProxyWorkObject> workitemKeyArray = AllWorkItemInGds.Keys.ToList();
                    for (int i = 0; i < AllWorkItemInGds.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(workitemKeyArray[i].DevInfo.SerialNumber))
                        {
                            serialNum = workitemKeyArray[i].DevInfo.SerialNumber.EndsWith("=", StringComparison.Ordinal) ? Encoding.ASCII.GetString(Convert.FromBase64String(workitemKeyArray[i].DevInfo.SerialNumber)) : workitemKeyArray[i].DevInfo.SerialNumber;
                        }

                        if (!string.IsNullOrEmpty(devInfo.SerialNumber))
                        {
                            devInfo.SerialNumber = devInfo.SerialNumber.EndsWith("=", StringComparison.Ordinal) ? Encoding.ASCII.GetString(Convert.FromBase64String(devInfo.SerialNumber)) : devInfo.SerialNumber;
                        }

                        if (serialNum == devInfo.SerialNumber)
                        {
                            workitemKeyArray[i].DevInfo.GdgJobRadioStatusInfo.ServerJobTimeStamp = devInfo.GdgJobRadioStatusInfo.ServerJobTimeStamp;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the tracked radio's whole GdgJobRadioStatusInfo with the caller's value. Flags
        /// set by the methods above, such as the codeplug and talkgroup ones, are kept only if the
        /// new value carries them.
        /// </summary>
        public static void UpdateWorkObjDevInfoGdgJobRadioStatusInfo(DeviceInfo devInfo)
        {
            string serialNum = "";
            lock (AllWorkItemInGds)
            {
                if (AllWorkItemInGds.Count > 0)
                {
                    List<ProxyWorkObject> workitemKeyArray = AllWorkItemInGds.Keys.ToList();
                    for (int i = 0; i < AllWorkItemInGds.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(workitemKeyArray[i].DevInfo.SerialNumber))
                        {
                            serialNum = workitemKeyArray[i].DevInfo.SerialNumber.EndsWith("=", StringComparison.Ordinal) ? Encoding.ASCII.GetString(Convert.FromBase64String(workitemKeyArray[i].DevInfo.SerialNumber)) : workitemKeyArray[i].DevInfo.SerialNumber;
                        }

                        if (!string.IsNullOrEmpty(devInfo.SerialNumber))
                        {
                            devInfo.SerialNumber = devInfo.SerialNumber.EndsWith("=", StringComparison.Ordinal) ? Encoding.ASCII.GetString(Convert.FromBase64String(devInfo.SerialNumber)) : devInfo.SerialNumber;
                        }

                        if (serialNum == devInfo.SerialNumber)
                        {
                            workitemKeyArray[i].DevInfo.GdgJobRadioStatusInfo = devInfo.GdgJobRadioStatusInfo;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A non-empty bbf gives a TETRA flavor and an empty or null one gives a NON-TETRA flavor,
        /// split by model prefix. For example, model H100 with bbf X gives HardenedTETRA, and model
        /// M100 with an empty bbf gives PortableNONTETRA. Any other prefix gives Unknown.
        /// StartsWith here is case-sensitive, so a lowercase h does not count as hardened.
        /// </summary>
        public static enumFirmwareFlavor FindFwFlavorFromFamily(string bbf, string modelNumber)
        {
            bool isHardened = modelNumber.StartsWith("H"); //model starting with H is hardened family
            bool isPortable = (modelNumber.StartsWith("M") || modelNumber.StartsWith("T") || modelNumber.StartsWith("L")); //models starting with M, T, L belongs to portable family
            bool isTunerPresent = string.IsNullOrEmpty(bbf);

            if (isHardened && !isTunerPresent)
                return enumFirmwareFlavor.HardenedTETRA;
            else if (isPortable && !isTunerPresent)
                return enumFirmwareFlavor.portableTETRA;
            else if (isHardened && isTunerPresent)
                return enumFirmwareFlavor.HardenedNONTETRA;
            else if (isPortable && isTunerPresent)
                return enumFirmwareFlavor.PortableNONTETRA;
            else
                return enumFirmwareFlavor.Unknown;
        }

        /// <summary>
        /// Returns the first match in the order tested, using case-sensitive substring search. For
        /// example, pt-BR gives Portuguese_pt, and a string containing both fr and es gives
        /// French_fr; a string matching none gives Undefined.
        /// </summary>
        public static enumLanguagePack ConvertLpStringToEnum(string lp)
        {
            if (lp.Contains("ar"))
                return enumLanguagePack.Arabic_iw;
            else if (lp.Contains("zh"))
                return enumLanguagePack.Chinese_zh;
            else if (lp.Contains("fr"))
                return enumLanguagePack.French_fr;
            else if (lp.Contains("he"))
                return enumLanguagePack.Hebrew_iw;
            else if (lp.Contains("pt"))
                return enumLanguagePack.Portuguese_pt;
            else if (lp.Contains("ru"))
                return enumLanguagePack.Russian_ru;
            else if (lp.Contains("es"))
                return enumLanguagePack.Spanish_es;
            else
                return enumLanguagePack.Undefined;
        }

        /// <summary>
        /// Returns the stored work object whose serial, after Base64 decoding when it ends in '=',
        /// equals radiosSN, or null when nothing matches; radiosSN itself is compared as given.
        /// </summary>
        public static ProxyWorkObject GetProxyWorkItemByRadioSerialNumber(string radiosSN)
        {
            ProxyWorkObject WorkObj = null;
            lock (AllWorkItemInGds)
            {
                if (AllWorkItemInGds.Count > 0)
                {
                    List<ProxyWorkObject> workitemKeyArray = AllWorkItemInGds.Keys.ToList();
                    string sn = "";
                    for (int i = 0; i < AllWorkItemInGds.Count; i++)
                    {
                        // There is no empty-serial guard here, so a tracked item with a null
                        // serial makes EndsWith throw.
                        sn = workitemKeyArray[i].DevInfo.SerialNumber;
                        if (sn.EndsWith("=", StringComparison.Ordinal))
                        {
                            sn = Encoding.ASCII.GetString(Convert.FromBase64String(sn));
                        }

                        if (sn == radiosSN)
                        {
                            WorkObj = workitemKeyArray[i];
                            break;
                        }
                    }
                }
            }
            return WorkObj;
        }

        /// <summary>
        /// Unlike the method above, this never returns null. With no match, the caller gets a fresh
        /// DPServer work object whose DevInfo and Pba hold only constructor defaults.
        /// </summary>
        public static ProxyWorkObject GetAndCopyProxyWorkItemByRadioSerialNumber(string radiosSN)
        {
            ProxyWorkObject WorkObj = new ProxyWorkObject(ConnectionMethod.DPServer);
            lock (AllWorkItemInGds)
            {
                if (AllWorkItemInGds.Count > 0)
                {
                    List<ProxyWorkObject> workitemKeyArray = AllWorkItemInGds.Keys.ToList();
                    string sn = "";
                    for (int i = 0; i < AllWorkItemInGds.Count; i++)
                    {
                        sn = workitemKeyArray[i].DevInfo.SerialNumber;
                        if (sn.EndsWith("=", StringComparison.Ordinal))
                        {
                            sn = Encoding.ASCII.GetString(Convert.FromBase64String(sn));
                        }

                        if (sn == radiosSN)
                        {
                            // DevInfo goes through CloneDevInfo and Pba through a
                            // serialize/deserialize round trip, rather than assigning the stored
                            // references.
                            WorkObj.DevInfo = workitemKeyArray[i].DevInfo.CloneDevInfo(workitemKeyArray[i].DevInfo);
                            byte[] pbaBytes = workitemKeyArray[i].Pba.SerializeToBytes();
                            WorkObj.Pba = Pritatro.Common.Communication.Pba.PbaObject.DeserializeFromBytes(pbaBytes, false);
                            break;
                        }
                    }
                }
            }
            return WorkObj;
        }

        /// <summary>
        /// Decodes a serial ending in '=' from Base64 to ASCII and returns any other serial
        /// unchanged. When the Base64 text is malformed, a warning is logged and the fixed value
        /// 0000000000 is returned instead of an exception.
        /// </summary>
        public static string ConvertSerialNumberToUniCode(string serialNumber, ICommonLog logger)
        {
            string serial = serialNumber;
            if (serialNumber.EndsWith("=", StringComparison.Ordinal))
            {
                try
                {
                    serial = Encoding.ASCII.GetString(Convert.FromBase64String(serialNumber));
                }
                catch (Exception)
                {
                    logger.Loging("Serial number conversion error: return 0000000000", LogLevel.WARNING);
                    serial = "0000000000";
                }
            }
            return serial;
        }
    }
}
