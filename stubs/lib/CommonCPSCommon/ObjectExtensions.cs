// Stand-in for the shared CPS common library's JSON helper (PCRLanguageUtility turns the
// language settings into JSON with it).
using Newtonsoft.Json;

namespace Pritatro.CommonCPS.Common.CommonUtility
{
    public static class ObjectExtensions
    {
        public static string ObjectToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
