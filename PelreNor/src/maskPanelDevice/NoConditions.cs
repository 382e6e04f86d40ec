/*
 * An empty class that has only a parameterless constructor.
 */
namespace maskPanelDevice
{
    class NoConditions
    {
        public NoConditions()
        {

        }
    }
}
