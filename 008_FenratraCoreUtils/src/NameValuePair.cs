/*
 * Mutable struct pairing a name with a value. ToString shows only the name, and the parameterless
 * constructor leaves Name null.
 */
namespace Fenratra.Core.Utils
{
    public struct NameValuePair<T>
    {
        public string Name { readonly get; set; }
        public T Value { readonly get; set; }

        public NameValuePair(string name, T value)
        {
            Name = name;
            Value = value;
        }

        public NameValuePair()
        {
            Name = null!;
            Value = default!;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
