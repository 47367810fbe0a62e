/*
 * User data holder with only an account ID, empty by default.
 */
namespace Fenratra.Core.Models;

public class UserInfo
{
    public string AccountId { get; set; } = string.Empty;
}
