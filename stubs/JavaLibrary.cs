// Stand-ins for the Java library classes that the plug-in creates through the JNI bridge.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace java.lang
{
    public class String
    {
        private readonly string m_Value;

        public String(string value)
        {
            m_Value = value;
        }

        public override string ToString()
        {
            return m_Value;
        }
    }

    public class Double
    {
        private readonly double m_Value;

        /// <summary>
        /// Parses culture-free, as Java does, and throws on text that is not a number.
        /// </summary>
        public Double(string text)
        {
            m_Value = double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return m_Value.ToString(CultureInfo.InvariantCulture);
        }
    }
}

namespace java.util
{
    public class HashMap
    {
        private readonly Dictionary<object, object> m_Map;

        public HashMap(int initialCapacity)
        {
            m_Map = new Dictionary<object, object>(initialCapacity);
        }

        public object put(object key, object value)
        {
            m_Map.TryGetValue(key, out object previous);
            m_Map[key] = value;
            return previous;
        }

        public override string ToString()
        {
            return "{" + string.Join(", ", m_Map.Select(p => $"{p.Key}={p.Value}")) + "}";
        }
    }
}
