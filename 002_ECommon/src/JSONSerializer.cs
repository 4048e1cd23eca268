/*
 * Turns any object into JSON text, using a new JavaScriptSerializer for each call.
 */
using System.Web.Script.Serialization;

namespace E.Common
{
    public static class JSONSerializer
    {
        public static string ToJSON(object obj)
        {
            return new JavaScriptSerializer().Serialize(obj);
        }
    }
}
