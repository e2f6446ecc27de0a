/*
 * Hashes a password and checks a password against a stored hash.
 */
namespace Costs.Server.Security
{
    public interface IPasswordHashProvider
    {
        string GetHash(string password);
        bool IsPasswordValid(string password, string hash);
    }
}
