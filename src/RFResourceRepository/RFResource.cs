/*
 * Default resolver that reads only the shared RFResources and RFErrorResources tables, with no
 * product-specific layer in front of them. String values come from the ResourceManager for the
 * current culture. Error messages and resources come from public static properties found by
 * reflection and are formatted when arguments are given. On any miss or exception, each lookup
 * method hands back the ID it received.
 */
using System;
using System.Text;
using System.Reflection;
using System.Globalization;

namespace RFResourceRepository
{
   public class RFResource: RFResourceHelperBase
    {

        public override string GetRFResourceValueByResourceID(string resourceID, String[] args = null)
        {
            try 
            {
                string value;
                value = RFResources.ResourceManager.GetString(resourceID, CultureInfo.CurrentCulture);
                // A null from GetString means the key is absent, so the key itself is returned.
                return value==null? resourceID:value;
            }

            catch
            {
                return resourceID;
            }
        }

        public override System.Resources.ResourceManager GetRFResourceManager()
        {
            return RFResources.ResourceManager;  
        }

        public override string GetErrorMessageByID(string errorID, String[] args = null)
        {
            try
            {
                PropertyInfo pInfo = typeof(RFErrorResources).GetProperty(errorID, BindingFlags.Static | BindingFlags.Public);
                if (pInfo == null)
                    return errorID;

                // With no arguments the raw text is returned, so braces in it are never parsed as
                // placeholders.
                if (args == null || args.Length == 0)
                {
                  return  pInfo.GetValue(null, null).ToString();
                }
                else
                { 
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
                PropertyInfo pInfo = typeof(RFResources).GetProperty(resourceID, BindingFlags.Static | BindingFlags.Public);
                if (pInfo == null)
                    return resourceID;

                if (args == null || args.Length == 0)
                {
                    return pInfo.GetValue(null, null).ToString();
                }
                else
                {
                    // A template with more placeholders than args throws, and the catch below
                    // turns that into the ID.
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
