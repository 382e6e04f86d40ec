/*
 * Looks up the DescriptionAttribute text on the enum field named by a value's ToString. It falls
 * back to the name, or to "Enum (name)" when no such field exists. GetShortDescription does the
 * same but prefers ShortDescriptionAttribute.ShortDescription.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace LibrarySYRETIA.Classes
{
    public static class Extended
    {

        /// <summary>
        ///An extension method that returns the text of the DescriptionAttribute
        /// </summary>
        /// <param name="value">The enumeration value</param>
        /// <returns>A string containing the text of the
        ///DescriptionAttribute.</returns>
        public static string GetDescription(this object value)
        {
            // Enum-typed arguments bind to the more specific Enum overload below; this overload
            // serves values typed as object.
            return GetDescriptionAttributeValue(value.GetType(), value.ToString());
        }

        /// <summary>
        ///An extension method that returns the text of the DescriptionAttribute
        /// </summary>
        /// <param name="value">The enumeration value</param>
        /// <return>A string containing the text of the
        ///DescriptionAttribute.</return>
        public static string GetDescription(this Enum value)
        {
            return GetDescriptionAttributeValue(value.GetType(), value.ToString());
        }

        private static string GetDescriptionAttributeValue(Type typeValue, string strValue)
        {
            var fi = typeValue.GetField(strValue);
            // GetField returns null for names that are not fields, such as a flags combination
            // whose ToString is "A, B", which yields "Enum (A, B)".
            if (fi == null) return "Enum (" + strValue + ")";

            // ShortDescriptionAttribute derives from DescriptionAttribute, so it is found here too
            // and its long Description is returned.
            var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Any())
            {
                var description = attributes.First().Description;

                if (!string.IsNullOrEmpty(description))
                    return description;
            }

            // An attribute with empty text also falls back to the field name.
            return strValue;
        }

        /// <summary>
        /// Возвращает краткое описание значения перечисления.
        /// </summary>
        public static string GetShortDescription(this Enum value)
        {
            string strValue = value.ToString();
            FieldInfo fi = value.GetType().GetField(strValue);
            if (fi == null)
                return "Enum (" + strValue + ")";
            DescriptionAttribute attribute = ((DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false)).FirstOrDefault();
            if (attribute != null)
            {
                // When the attribute is a ShortDescriptionAttribute with empty short text, neither
                // branch returns, so the field name comes back instead of the long description.
                var shortDescription = attribute as ShortDescriptionAttribute;
                if (shortDescription != null)
                {
                    if (!string.IsNullOrEmpty(shortDescription.ShortDescription))
                        return shortDescription.ShortDescription;
                }
                else if (!string.IsNullOrEmpty(attribute.Description))
                {
                    return attribute.Description;
                }
            }
            return strValue;
        }
    }
}
