/*
 * Resolves text for the ASTRO family by trying the ASTRO-specific tables first and then the shared
 * RF tables. GetRFResourceValueByResourceID goes through the ResourceManager for the current
 * culture. GetErrorMessageByID and GetResourceByID instead find a public static property by
 * reflection and format it when arguments are given. Each lookup method catches any exception and
 * returns the requested ID on a miss, which is the value the base class's GetRFResourceByID tests
 * before trying the next kind of table.
 */
using System;
using System.Text;
using System.Reflection;
using System.Globalization;

namespace RFResourceRepository
{
    public class ASTROResource: RFResourceHelperBase
    {

        public override string GetRFResourceValueByResourceID(string resourceID, String[] args = null)
        {
            try
            {
                string value;
                // GetString yields null for a key absent from the ASTRO table, which triggers the
                // shared-table fallback below.
                value = ASTRORFResources.ResourceManager.GetString(resourceID, CultureInfo.CurrentCulture);
                if (value == null)
                {
                    value = RFResources.ResourceManager.GetString(resourceID, CultureInfo.CurrentCulture);
                }

                // A key missing from both tables comes back unchanged, so "Foo" returns "Foo".
                return value == null ? resourceID : value;
            }

            catch
            {
                return resourceID;
            }
        }

        public override System.Resources.ResourceManager GetRFResourceManager()
        {
            // Only the ASTRO manager is returned, so callers using it directly get no fallback to
            // RFResources.
            return ASTRORFResources.ResourceManager;
        }

        public override string GetErrorMessageByID(string errorID, String[] args = null)
        {
            try
            {
                // The property name must match errorID exactly and be public static; if both
                // tables define it, the ASTRO one wins.
                PropertyInfo pInfo = typeof(ASTRORFErrorResources).GetProperty(errorID, BindingFlags.Static | BindingFlags.Public);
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
                    // The template is formatted with invariant culture; a placeholder index beyond
                    // the supplied args throws FormatException, which the catch below turns into
                    // errorID.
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
                PropertyInfo pInfo = typeof(ASTRORFResources).GetProperty(resourceID, BindingFlags.Static | BindingFlags.Public);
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
