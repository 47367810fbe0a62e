/*
 * Stamps audit fields on any object through reflection, using BaseEntity's property names. Every
 * call sets the updater and update time. A Create also sets the creator, the creation time and
 * delete flag "N", and a Delete sets the delete flag to "Y".
 */
using Fenratra.Core.Models;

namespace Fenratra.Core.Utils;

public class EntityUtils
{
    public static void SetCommon(object? model, UserInfo user, UpdateType updateType)
    {
        // A null model is ignored without error.
        if (model == null)
        {
            return;
        }
        
        // A single timestamp is taken, so a new record's update time and creation time are
        // identical.
        var updateTime = DateTimeUtils.Now;
        
        var type = model.GetType();

        // GetProperty returns null when the model lacks the property, so a type without these
        // members fails here with NullReferenceException.
        type.GetProperty(nameof(BaseEntity.UpdateUser)).SetValue(model, user.AccountId);
        type.GetProperty(nameof(BaseEntity.UpdatedDateTime)).SetValue(model, updateTime);
        if (updateType == UpdateType.Create)
        {
            type.GetProperty(nameof(BaseEntity.CreateUser)).SetValue(model, user.AccountId);
            type.GetProperty(nameof(BaseEntity.CreateDateTime)).SetValue(model, updateTime);
            type.GetProperty(nameof(BaseEntity.DeleteFlag)).SetValue(model, "N");
        }
        else if (updateType == UpdateType.Delete)
        {
            type.GetProperty(nameof(BaseEntity.DeleteFlag)).SetValue(model, "Y");
        }
    }
}
