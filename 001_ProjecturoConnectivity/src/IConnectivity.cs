/*
 * Exposes the authentication and storage services that an application reaches through one object.
 */
namespace Projecturo.Connectivity
{
    public interface IConnectivity
    {
        IAuthentication Authentication { get; }
        IStorage Storage { get; }
    }
}
