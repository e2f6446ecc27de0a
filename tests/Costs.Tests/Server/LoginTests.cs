/*
 * Checks user storage and token issue against the shared init-script database. AddUser writes each
 * user in its own unit of work and commits only when the wrapper accepts it, so the refused repeat
 * leaves nothing behind. The test then encrypts "login;password" with the same AES provider it
 * hands to the credentials manager, so the manager can read what the test sent.
 */
using Costs.Domain.Security;
using Costs.Infrastructure.Repositories.Security;
using Costs.Server.Repositories;
using Costs.Server.Security;
using Costs.Tools.Core;
using Mirivex.Domain;
using Xunit;

namespace Costs.Tests.Server
{
    /// <summary>
    /// S02: a user stored the way SecurityUserController stores one (Sid, password hash, unique login)
    /// gets a token from the credentials manager behind api/Token for "login;password" encrypted as
    /// the client does; the token names that user; a wrong password and a repeated login are refused.
    /// </summary>
    public class LoginTests : IClassFixture<InitScriptDatabaseFixture>
    {
        private readonly InitScriptDatabaseFixture db;

        public LoginTests(InitScriptDatabaseFixture db) => this.db = db;

        [Fact]
        public void Registered_user_gets_a_token_that_names_them_and_a_wrong_password_gets_none()
        {
            var uowFactory = new global::Mirivex.NHibernate.NHUnitOfWorkFactory(db.SessionFactory);
            var repository = new SecurityUserRepository();
            var hashes = new PasswordHashProvider();
            // The wrapper validates uniqueness on Login, which is what makes the second "tester"
            // add fail.
            var users = new SecurityUserRepositoryWrapper(repository, new УникальностьValidator<SecurityUser>(repository, false, x => x.Login));

            AddUser(uowFactory, users, "tester", hashes, out var added);
            Assert.False(added.IsFail);
            AddUser(uowFactory, users, "tester", hashes, out var repeated);
            Assert.True(repeated.IsFail);

            // One provider instance both encrypts the credentials and is passed to the manager,
            // keeping the encryption and decryption sides matched.
            var crypto = new AESCryptoServiceProvider();
            var credentials = new CredentialsManager(uowFactory, repository, crypto, hashes);
            var token = credentials.GenerateToken(crypto.Encrypt("tester;секрет"));
            Assert.Equal("tester", credentials.GetIdentityUser(token).Login);
            // A wrong password raises ValidateCredentialsException; it does not return an empty
            // token.
            Assert.Throws<ValidateCredentialsException>(() => credentials.GenerateToken(crypto.Encrypt("tester;другой")));
        }

        private static void AddUser(IUnitOfWorkFactory uowFactory, SecurityUserRepositoryWrapper users, string login, PasswordHashProvider hashes, out Costs.Domain.EntityActionResult result)
        {
            // Every user added here gets the hash of "секрет", so that is the password the token
            // request must send; each call gets a fresh Sid.
            var user = new SecurityUser { Login = login, Sid = System.Guid.NewGuid().ToString(), PasswordHash = hashes.GetHash("секрет"), IsAdministrator = true };
            using (var uow = uowFactory.Create())
            using (var transaction = uow.BeginTransaction(TransactionMode.Inherits))
            {
                result = users.Add(uow, user, true);
                // On failure the transaction is disposed without a commit.
                if (!result.IsFail)
                    transaction.Commit();
            }
        }
    }
}
