/*
 * Stores one step record: an item name, a ListParamm, a ListSection, an object number and one
 * value, which may be an int, a string or a bool. Each constructor sets the given value and resets
 * the other two to 0, "" or false. Nothing in the object records which kind was stored, so the
 * reader has to know which value applies.
 */
using System;

namespace libObjects
{
    public class BackStep
    {
        /// <summary>
        /// Наименовпние объекта
        /// </summary>
        public String NameItem { get; set; }

        /// <summary>
        /// Параметр
        /// </summary>
        public ListParamm Paramm { get; set; }

        public ListSection Section { get; set; }

        /// <summary>
        /// Номер objeckта
        /// </summary>
        public int NumberObject { get; set; }

        /// <summary>
        /// Значение узнаваемого int
        /// </summary>
        public int ValueInt { get; set; }

        public String ValueString { get; set; }

        public bool ValueBool { get; set; }

        public BackStep(String nameItem, ListParamm paramm,ListSection section, int numberObject, int valueInt)
        {
            NameItem = nameItem;
            Paramm = paramm;
            Section = section;
            NumberObject = numberObject;
            ValueInt = valueInt;
            // The int and bool constructors give ValueString an empty string, while the string
            // constructor stores whatever is passed, null included.
            ValueString = "";
            ValueBool = false;
        }

        public BackStep(String nameItem, ListParamm paramm, ListSection section, int numberObject, String valueString)
        {
            NameItem = nameItem;
            Paramm = paramm;
            Section = section;
            NumberObject = numberObject;
            ValueInt = 0;
            ValueString = valueString;
            ValueBool = false;
        }

        public BackStep(String nameItem, ListParamm paramm, ListSection section, int numberObject, bool valueBool)
        {
            NameItem = nameItem;
            Paramm = paramm;
            Section = section;
            NumberObject = numberObject;
            ValueInt = 0;
            ValueString = "";
            // A stored false or 0 cannot be told apart from the defaults the other constructors
            // set.
            ValueBool = valueBool;
        }
    }
}
