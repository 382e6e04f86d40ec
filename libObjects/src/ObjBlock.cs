/*
 * Serializable abstract base for blocks that write to and fill from byte arrays.
 */
using System;

namespace libObjects
{
    [Serializable]
    public abstract class ObjBlock
    {
        public abstract byte[] GetBytes(byte[] b, Pribor pribor);
        public abstract void FillObject(byte[] b, Pribor pribor);
    }
}
