/*
 * Mutable holder for two values of the same type, both set by the constructor.
 */
namespace Fenratra.Core.Utils;

public class DataPair<T>
{
    public T Value1 { get; set; }
    public T Value2 { get; set; }
    
    public DataPair(T value1, T value2)
    {
        Value1 = value1;
        Value2 = value2;
    }
}
