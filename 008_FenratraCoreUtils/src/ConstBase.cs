/*
 * Gives constant-holder classes static lookups by forwarding to LabelValuePair<TValueType>,
 * passing TConst as the type whose options are listed or searched; GetAll returns a new list on
 * each call.
 */
using System.Collections.Generic;
using System.Linq;

namespace Fenratra.Core.Utils;

public abstract class ConstBase<TConst, TValueType>
{
    public static List<LabelValuePair<TValueType>> GetAll()
    {
        return LabelValuePair<TValueType>.GetAllOptions<TConst>().ToList();
    }

    public static LabelValuePair<TValueType> GetByValue(TValueType value)
    {
        return LabelValuePair<TValueType>.GetLabelValuePair<TConst>(value);
    }
}
