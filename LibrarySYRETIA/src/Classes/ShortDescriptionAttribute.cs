/*
 * A DescriptionAttribute that also carries a short text, with the long text kept in the base
 * Description, so GetDescription and GetShortDescription read their two texts from one attribute.
 */
using System;
using System.ComponentModel;

namespace LibrarySYRETIA.Classes
{
    /// <summary>
    /// Атрибут для перечислений с кратким описанием.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class ShortDescriptionAttribute : DescriptionAttribute
    {
        public string ShortDescription { get; }

        /// <param name="shortDescription">Краткое описание значения перечисления.</param>
        /// <param name="description">Описание значения перечисления.</param>
        public ShortDescriptionAttribute(string shortDescription, string description) : base(description)
        {
            ShortDescription = shortDescription;
        }
    }
}
