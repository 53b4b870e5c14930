/*
 * Gives the host and domain names; the tests put their own resolver in through
 * ChimeSettings.Resolver.
 */
namespace Chime.Settings
{
    public interface IDomainResolver
    {
        string GetDomainName();

        string GetHostname();
    }
}
