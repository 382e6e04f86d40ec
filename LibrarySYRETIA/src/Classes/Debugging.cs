/*
 * Returns the whole milliseconds elapsed since start, measured against the local DateTime.Now.
 */
using System;

namespace LibrarySYRETIA.Classes
{
    public class Debugging
    {
        public static long TimeIntreval(DateTime start)
        {
            return (long)(DateTime.Now - start).TotalMilliseconds;//вернёт время
        }

    }
}
