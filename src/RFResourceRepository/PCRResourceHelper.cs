/*
 * Creates one PCRResource on the first call to Instance and returns that same object on every
 * later call.
 */
namespace RFResourceRepository
{
    public static class PCRResourceHelper
    {
        private static RFResourceHelperBase retValue;

        public static RFResourceHelperBase Instance()

        {
          if (retValue == null)
             retValue = new PCRResource();
          return retValue;
        }

    }//END OF CLASS
}//END OF NAMESPACE
