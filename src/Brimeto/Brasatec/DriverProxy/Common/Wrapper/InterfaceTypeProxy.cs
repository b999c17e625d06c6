/*
 * Native interface kinds; ISensorProxy.getInterface passes the value across as an int.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    public enum InterfaceTypeProxy
    {
        IT_Vision = 0
    }
}
