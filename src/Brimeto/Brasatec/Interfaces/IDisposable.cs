namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// A contract object that holds driver resources and releases them when disposed.
    /// </summary>
    public interface IDisposable : System.IDisposable
    {
    }
}
