/*
 * Turns encrypted login credentials into an identity token and resolves tokens back to users.
 * GenerateToken decrypts a 'login;password' string, loads the user by login and verifies the
 * password against the stored hash. It then returns the string form of a token holding the user's
 * Sid. GetIdentityUser parses such a token and loads the user by that Sid. Each repository call
 * runs in its own short unit of work, and failed checks raise ValidateCredentialsException.
 */
using System;
using System.Linq;
using Costs.Domain.Security;
using Costs.Server.TokenSecurity;
using Costs.Tools.Core;
using Mirivex.Domain;

namespace Costs.Server.Security
{
    public class ValidateCredentialsException : ApplicationException
    {
        public ValidateCredentialsException(string message) : base(message)
        {
        }
    }

    //Управляет доступом с аутентификацией и авторизацией
    public class CredentialsManager
    {
        readonly IUnitOfWorkFactory uowFactory;
        readonly ICryptoServiceProvider cryptoServiceProvider;
        readonly IPasswordHashProvider passwordHashProvider;
        readonly ISecurityUserRepository securityUserRepository;
        public CredentialsManager(
            IUnitOfWorkFactory uowFactory
            , ISecurityUserRepository securityUserRepository
            , ICryptoServiceProvider cryptoServiceProvider
            , IPasswordHashProvider passwordHashProvider
            )
        {
            this.uowFactory = uowFactory;
            this.cryptoServiceProvider = cryptoServiceProvider;
            this.passwordHashProvider = passwordHashProvider;
            this.securityUserRepository = securityUserRepository;
        }

        public string GenerateToken(string cryptedUserCredentials)
        {
            var debug = false;
            string login, password;
            DecryptCredentials(cryptedUserCredentials, out login, out password);

            SecurityUser securityUser;
            using (var uow = uowFactory.Create())
            {
                securityUser = securityUserRepository.GetByName(uow, login);
            }

            if (securityUser == null)
                throw new ValidateCredentialsException("Пользователь не зарегистрирован");

            if (!debug && !passwordHashProvider.IsPasswordValid(password, securityUser.PasswordHash))
                throw new ValidateCredentialsException("Неверно задан пароль");

            var token = new IdentityToken
            {
                UserId = securityUser.Sid
            };

            // The token carries only the Sid, which GetIdentityUser later reads back through
            // IdentityToken.FromString.
            return token.ToString();
        }

        void DecryptCredentials(string cryptedUserCredentials, out string login, out string password)
        {
            // Empty segments are dropped before indexing, so 'user;pass' and ';user;pass' both
            // give login 'user' and password 'pass'. Text without ';' yields a login and a null
            // password, and a password containing ';' keeps only its part before the first ';'.
            var strArr = cryptoServiceProvider.Decrypt(cryptedUserCredentials).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            login = strArr?.FirstOrDefault();
            password = strArr?.Skip(1).FirstOrDefault();
        }

        public ISecurityUser GetIdentityUser(string token)
        {
            var id = IdentityToken.FromString(token).UserId;

            ISecurityUser user;

            using (var uow = uowFactory.Create())
            {
                // The repository result is returned as is, without further checks here.
                user = securityUserRepository.GetBySid(uow, id);
            }

            return user;
        }
    }
}
