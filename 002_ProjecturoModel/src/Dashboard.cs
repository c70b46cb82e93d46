/*
 * Declares Dashboard as a class with no members, fields or behaviour.
 */
namespace Projecturo.Model
{
    public class Dashboard
    {
    }
}
