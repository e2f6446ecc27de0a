/*
 * Deserializes a JToken into the type of a sample object; only the sample's type is used, which
 * lets the target be an anonymous type.
 */
namespace Costs.Presentation.Controls
{
    using Newtonsoft.Json.Linq;

    public static class JTokenExtensions
    {
        public static T ToAnonObject<T>(this JToken token, T anonObjectDef)
        {
            return token.ToObject<T>();
        }
    }
}
