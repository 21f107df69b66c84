/*
 * Base for the product resolvers: subclasses supply the table lookups, and this class adds a
 * combined lookup and a cached icon loader. GetRFResourceByID relies on each subclass returning
 * the ID unchanged on a miss, and tries error messages first and resources second. Icons are read
 * from RFICONResources once per ID and kept in a per-instance dictionary, so each new resolver
 * from RFResourceHelper.Instance starts with an empty cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace RFResourceRepository
{
	public abstract class RFResourceHelperBase
	{
         //Cache - to hold images from resource file
            readonly Dictionary<string, object> resDictionary = new Dictionary<string, object>();

            public Bitmap GetRFIconByResourceID(string resourceID)
            {
                try
                {
                    Bitmap retvalue = null;
                    object bitmapOrIcon;
                    if(resDictionary.ContainsKey(resourceID))
                    {	
                        bitmapOrIcon = resDictionary[resourceID];
                    }
				    else
                    {
                         bitmapOrIcon = RFICONResources.ResourceManager.GetObject(resourceID, CultureInfo.CurrentCulture);
                         // A null lookup result is cached too, so a missing ID is not looked up
                         // again on this instance.
                         resDictionary.Add(resourceID, bitmapOrIcon);
				    }
                    
                    if (bitmapOrIcon != null)
                    {
                        if (bitmapOrIcon is Bitmap)
                        {
                            // The cached Bitmap itself is returned, so every caller for this ID
                            // shares one object, while the Icon branch below creates a new Bitmap
                            // each time.
                            retvalue = (Bitmap)bitmapOrIcon;
                        }
                        else if (bitmapOrIcon is Icon)
                        {
                            retvalue = ((Icon)(bitmapOrIcon)).ToBitmap();
                        }
                    }
                    if (retvalue != null)
                    {
                        // MakeTransparent with no color treats the bottom-left pixel's color as
                        // transparent.
                        retvalue.MakeTransparent();
                    }
                    return retvalue;
                }
                catch
                {
                    return null;
                }
            }

            public string GetRFResourceByID(string resourceID, String[] args = null)
            {
                string retVal = GetErrorMessageByID(resourceID, args);
                // Equality with the ID is the miss signal, so an error message whose text happens
                // to equal its own ID also falls through to the resource lookup.
                if (retVal == resourceID) 
                {
                    retVal = GetResourceByID(resourceID, args);
                }

                return retVal;
            }


		/// <summary>
		/// GetRFResourceByID treats a returned value equal to the ID as not found, so
		/// implementations must return the ID on a miss.
		/// </summary>
		public abstract string GetRFResourceValueByResourceID(string resourceID, String[] args = null);
		public abstract string GetErrorMessageByID(string errorID, String[] args = null);
		public abstract string GetResourceByID(string resourceID, String[] args = null);
        public abstract System.Resources.ResourceManager GetRFResourceManager();
	}//END OF CLASS
}//END OF NAMESPACE
