// Stand-in for System.Web.Helpers.Json (ASP.NET Web Pages): Decode hands the parsing to
// Newtonsoft.Json and returns a dynamic view of the result, written from what GeoUti reads.
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.Web.Helpers
{
    public static class Json
    {
        /// <summary>
        /// Parses JSON text: objects come back with their properties as dynamic members (a missing
        /// one reads as null), arrays can be indexed and enumerated, and values are plain strings,
        /// numbers (decimal for fractions), booleans or null.
        /// </summary>
        public static dynamic Decode(string value)
        {
            using (var reader = new JsonTextReader(new StringReader(value)) { FloatParseHandling = FloatParseHandling.Decimal, DateParseHandling = DateParseHandling.None })
            {
                return Wrap(JToken.Load(reader));
            }
        }

        internal static object Wrap(JToken token)
        {
            switch (token)
            {
                case JObject o: return new DynamicJsonObject(o);
                case JArray a: return new DynamicJsonArray(a);
                case JValue v: return v.Value;
                default: return null;
            }
        }
    }

    /// <summary>A JSON object whose properties are read as dynamic members.</summary>
    internal sealed class DynamicJsonObject : DynamicObject
    {
        private readonly JObject obj;

        internal DynamicJsonObject(JObject obj) { this.obj = obj; }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = Json.Wrap(obj[binder.Name]);
            return true;
        }
    }

    /// <summary>A JSON array that is indexed and enumerated with its items wrapped.</summary>
    internal sealed class DynamicJsonArray : DynamicObject, IEnumerable<object>
    {
        private readonly JArray array;

        internal DynamicJsonArray(JArray array) { this.array = array; }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            result = Json.Wrap(array[Convert.ToInt32(indexes[0])]);
            return true;
        }

        public IEnumerator<object> GetEnumerator() => array.Select(Json.Wrap).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
