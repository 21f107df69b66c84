/*
 * Resolves text for the PCR family, checking PCRRFResources and PCRRFErrorResources before the
 * shared RFResources and RFErrorResources. The value lookup uses the ResourceManager with the
 * current culture. The error and resource lookups read a public static property whose name must
 * match the ID exactly, and format it with any supplied arguments. On a miss in both tables, or on
 * any exception, each lookup method returns the ID it was given, which is the value
 * RFResourceHelperBase.GetRFResourceByID checks.
 */
using System;
using System.Text;
using System.Reflection;
using System.Globalization;

namespace RFResourceRepository
{
    public class PCRResource: RFResourceHelperBase
    {

        public override string GetRFResourceValueByResourceID(string resourceID, String[] args = null)
        {
            try
            {
                string value;
                value = PCRRFResources.ResourceManager.GetString(resourceID, CultureInfo.CurrentCulture);
                if (value == null)
                {
                    value = RFResources.ResourceManager.GetString(resourceID, CultureInfo.CurrentCulture);
                }

                // Null from both tables means the key is unknown, and the key itself is returned.
                return value == null ? resourceID : value;
            }

            catch
            {
                return resourceID;
            }
        }

        public override System.Resources.ResourceManager GetRFResourceManager()
        {
            // Returns only the PCR manager, without the shared fallback that the lookup methods
            // use.
            return PCRRFResources.ResourceManager;
        }

        public override string GetErrorMessageByID(string errorID, String[] args = null)
        {
            try
            {
                // Reflection needs an exact, case-sensitive match with a public static property
                // name, and the PCR table wins when both define it.
                PropertyInfo pInfo = typeof(PCRRFErrorResources).GetProperty(errorID, BindingFlags.Static | BindingFlags.Public);
                if (pInfo == null)
                {
                    pInfo = typeof(RFErrorResources).GetProperty(errorID, BindingFlags.Static | BindingFlags.Public);
                }

                if (pInfo == null)
                    return errorID;

                if (args == null || args.Length == 0)
                {
                    return pInfo.GetValue(null, null).ToString();
                }
                else
                {
                    // For example, the template "{0} of {1}" with args {"3","16"} gives "3 of 16"
                    // under invariant culture; an index past the args throws and yields errorID.
                    return string.Format(CultureInfo.InvariantCulture, pInfo.GetValue(null, null).ToString(), args);
                }
            }
            catch
            {
                return errorID;
            }
        }

        public override string GetResourceByID(string resourceID, String[] args = null)
        {
            try
            {
                PropertyInfo pInfo = typeof(PCRRFResources).GetProperty(resourceID, BindingFlags.Static | BindingFlags.Public);
                if (pInfo == null)
                {
                    pInfo = typeof(RFResources).GetProperty(resourceID, BindingFlags.Static | BindingFlags.Public);
                }

                if (pInfo == null)
                    return resourceID;

                if (args == null || args.Length == 0)
                {
                    return pInfo.GetValue(null, null).ToString();
                }
                else
                {
                    return string.Format(CultureInfo.InvariantCulture, pInfo.GetValue(null, null).ToString(), args);
                }
            }
            catch
            {
                return resourceID;
            }
        }
    }//END OF CLASS
}//END OF NAMESPACE
