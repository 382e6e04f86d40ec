/*
 * A value paired with an on/off flag, as the status report lists its outputs.
 */
namespace libObjects
{
    public class TBool<T>
    {
        public T tValue { get; set; }

        public bool bValue { get; set; }

        public TBool(T tValue, bool bValue)
        {
            this.tValue = tValue;
            this.bValue = bValue;
        }
    }

    /// <summary>
    /// A flag shared by reference: a list row sets it once it has painted.
    /// </summary>
    public class MyBool
    {
        public bool flag;
    }
}
