/*
 * Kind of change: create, update or delete.
 */
namespace Fenratra.Core.Models;

public enum UpdateType
{
    Create,
    Update,
    Delete
}
