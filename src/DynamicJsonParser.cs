using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Web.Script.Serialization;

namespace DynamicJsonParser
{
    /// <summary>
    /// Lets JavaScriptSerializer.Deserialize&lt;object&gt; return an object whose JSON members are
    /// read as dynamic members, e.g. dyn.albumlist[0].name.
    /// </summary>
    public class DynamicJsonConverter : JavaScriptConverter
    {
        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            return type == typeof(object) ? new DynamicJsonObject(dictionary) : null;
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override IEnumerable<Type> SupportedTypes
        {
            get { return new ReadOnlyCollection<Type>(new[] { typeof(object) }); }
        }
    }

    /// <summary>
    /// A JSON object: nested objects are wrapped the same way, arrays become List&lt;dynamic&gt;.
    /// </summary>
    public class DynamicJsonObject : DynamicObject
    {
        private readonly IDictionary<string, object> dictionary;

        public DynamicJsonObject(IDictionary<string, object> dictionary)
        {
            this.dictionary = dictionary;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            if (!dictionary.TryGetValue(binder.Name, out result))
            {
                return false;
            }
            result = Wrap(result);
            return true;
        }

        private static object Wrap(object value)
        {
            IDictionary<string, object> nested = value as IDictionary<string, object>;
            if (nested != null)
            {
                return new DynamicJsonObject(nested);
            }
            IList array = value as IList;
            if (array != null)
            {
                List<dynamic> list = new List<dynamic>();
                foreach (object element in array)
                {
                    list.Add(Wrap(element));
                }
                return list;
            }
            return value;
        }
    }
}
