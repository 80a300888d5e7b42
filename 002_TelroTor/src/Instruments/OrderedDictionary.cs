namespace TelroTor.Instruments
{
    /// <summary>
    /// The name the code writes qualified; the dictionary itself is TelroTor.OrderedDictionary.
    /// </summary>
    public class OrderedDictionary<TKey, TValue> : TelroTor.OrderedDictionary<TKey, TValue>
    {
    }
}
