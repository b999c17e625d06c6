namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// The ContractsProxy two-way table under the DriverCommon name, for the maps of files that
    /// import DriverCommon.
    /// </summary>
    public abstract class MappingTable<TSelf, TKey, TValue> : global::Brimeto.ContractsProxy.Bridge.MappingTable<TSelf, TKey, TValue>
        where TSelf : MappingTable<TSelf, TKey, TValue>, new()
    {
    }
}
