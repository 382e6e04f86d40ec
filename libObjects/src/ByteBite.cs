/*
 * Holds a Byte and a Bite integer pair with no logic.
 */
using System;

namespace libObjects
{
    public class ByteBite
    {
        public int Byte { get; set; }

        public int Bite { get; set; }

        
    }
}
