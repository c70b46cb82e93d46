/*
 * Unknown is 0, so a User whose Role is never set is Unknown.
 */
namespace Projecturo.Model
{
    public enum UserRoles
    {
        Unknown = 0,
        Administrator = 1,
        Contributor = 2,
        Reader = 3
    }
}
