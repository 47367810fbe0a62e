/*
 * Pairs a value with a set of labels and finds such pairs by reflection. A container type CT
 * declares public static fields of type LabelValuePair<T>. GetAllOptions yields each non-null one,
 * and GetLabelValuePair returns the first whose Value equals the given value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenratra.Core.Utils;

public class LabelValuePair<T>
{
    public T Value { get; }
    public string?[] Labels { get; }

    /// <summary>
    /// Label1 to Label3 return an empty string, not null, when the array holds too few labels.
    /// </summary>
    public string? Label1 => Labels.Any() ? Labels.First() : string.Empty;

    public string? Label2 => Labels.Length > 1 ? Labels[1] : string.Empty;

    public string? Label3 => Labels.Length > 2 ? Labels[2] : string.Empty;
    public LabelValuePair(T value, params string[] labels)
    {
        Value = value;
        Labels = labels;
    }

    public override string ToString()
    {
        return Value?.ToString() ?? string.Empty;
    }

    public static LabelValuePair<T>? GetLabelValuePair<CT>(T value)
    {
        foreach (var item in GetAllOptions<CT>())
        {
            // A null value is never compared, so null input always returns null.
            if (value != null)
            {
                if (value.Equals(item.Value))
                {
                    return item;
                }
            }
        }

        return null;
    }

    public static IEnumerable<LabelValuePair<T>> GetAllOptions<CT>()
    {
        FieldInfo[] fields = typeof(CT).GetFields(BindingFlags.Static | BindingFlags.Public);
        // Only fields declared exactly as LabelValuePair<T> are taken, so a field typed as a
        // subclass or as object is skipped.
        foreach (FieldInfo field in fields.Where(x => x.FieldType == typeof(LabelValuePair<T>)))
        {
            if (field.GetValue(null) is LabelValuePair<T> obj)
            {
                yield return obj;
            }
        }
    }
}
