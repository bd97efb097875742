using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Gartatia.Rebounder.Model
{
    /// <summary>
    /// Parses the fixed-length records the instrument sends.
    /// </summary>
    public static class BaseHelper
    {
        public static T ParseFixedLengthString<T>(string text)
        {
            return (T)ParseFixedLengthStringRecursion(text, typeof(T));
        }

        /// <summary>
        /// Cuts text into the [MaxLength] properties of type in declaration order, base class first.
        /// A string takes its slice as is, an int the number in it (0 when there is none), and a
        /// record member is parsed from its slice the same way. A record with a ToList method has it
        /// called, so its Areas, Positions or Points are filled.
        /// </summary>
        public static object ParseFixedLengthStringRecursion(string text, Type type)
        {
            object result = Activator.CreateInstance(type);
            int start = 0;
            foreach (PropertyInfo property in GetRecordProperties(type))
            {
                MaxLengthAttribute maxLength = (MaxLengthAttribute)Attribute.GetCustomAttribute(property, typeof(MaxLengthAttribute));
                string value = text.Substring(start, maxLength.Length);
                start += maxLength.Length;
                if (maxLength.IsRecord)
                    property.SetValue(result, ParseFixedLengthStringRecursion(value, property.PropertyType), null);
                else if (property.PropertyType == typeof(int))
                {
                    int number;
                    property.SetValue(result, int.TryParse(value.Trim(), out number) ? number : 0, null);
                }
                else
                    property.SetValue(result, value, null);
            }
            MethodInfo toList = type.GetMethod("ToList", Type.EmptyTypes);
            if (toList != null)
                toList.Invoke(result, null);
            return result;
        }

        /// <summary>
        /// MetadataToken order is declaration order within one class.
        /// </summary>
        private static IEnumerable<PropertyInfo> GetRecordProperties(Type type)
        {
            IEnumerable<PropertyInfo> declared = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.IsDefined(typeof(MaxLengthAttribute), false))
                .OrderBy(p => p.MetadataToken);
            return type.BaseType == null ? declared : GetRecordProperties(type.BaseType).Concat(declared);
        }
    }
}
