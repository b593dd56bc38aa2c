/*
 * Marks an entity as belonging to a user, exposed through a UserName getter.
 */
namespace TalveNex.TimeManagerApp.Library.Interfaces
{
    public interface IUserScopedEntity
    {
        string UserName { get; }
    }
}
