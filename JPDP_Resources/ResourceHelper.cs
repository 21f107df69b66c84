namespace Pritatro.CommonCPS.ResourceRepository
{
    /// <summary>
    /// Looks up the text of an error by its id; an id without a text comes back as it is.
    /// </summary>
    public static class ResourceHelper
    {
        public static string GetCommonErrorMessageByID(string id, object[] args = null)
        {
            string text = Resources.ResourceManager.GetString(id, Resources.Culture);
            if (text == null)
            {
                return id;
            }
            return args == null ? text : string.Format(text, args);
        }
    }
}
