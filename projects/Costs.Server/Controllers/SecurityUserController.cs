/*
 * Manages system users as a generic entity resource. Logins are kept unique by a validator placed
 * in the wrapped repository. The add, delete and update hooks hash passwords and stop the last
 * administrator from being removed or demoted. The hooks share the injected repository and the
 * base class's uow for their checks.
 */
namespace Costs.Server.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Http;
    using Costs.Domain.Security;
    using Costs.Server.Repositories;
    using Costs.Server.Security;
    using Mirivex.Clr;
    using Mirivex.Clr.Standard;
    using Mirivex.Domain;

    /// <summary>
    /// Контроллер пользователя системы.
    /// </summary>
    [RoutePrefix("api/SecurityUser")]
    public sealed class SecurityUserController : EntityController<SecurityUser>
    {
        /// <summary>
        /// Turns a plain password into the stored hash, for both adding and updating users.
        /// </summary>
        private readonly IPasswordHashProvider passwordHashProvider;
        /// <summary>
        /// Used directly by the delete and update checks to count administrators.
        /// </summary>
        private readonly ISecurityUserRepository securityUserRepository;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public SecurityUserController(IUnitOfWorkFactory uowFactory, ISecurityUserRepository securityUserRepository, ICostsSecurityManager costsSecurityManager, IPasswordHashProvider passwordHashProvider, ILog log)
            : base(uowFactory, new SecurityUserRepositoryWrapper(securityUserRepository, new УникальностьValidator<SecurityUser>(securityUserRepository, false, x => x.Login)), log, costsSecurityManager)
        {
            this.passwordHashProvider = passwordHashProvider;
            this.securityUserRepository = securityUserRepository;
        }

        /// <summary>
        /// Проверка перед добавлением записи.
        /// </summary>
        /// <param name="entity">Добавляемая запись.</param>
        /// <returns>Результат валидации.</returns>
        protected override ValidationResult PreAdding(SecurityUser entity)
        {
            // A new user must carry a password; an empty one rejects the add before any field is
            // changed.
            if (string.IsNullOrEmpty(entity.Password))
            {
                return ValidationResult.Error("Пароль должен быть обязательно указан.");
            }

            // Each new user gets a fresh random GUID string as Sid.
            entity.Sid = Guid.NewGuid().ToString();
            // Only the hash is derived here; the Password field is left on the entity.
            entity.PasswordHash = this.passwordHashProvider.GetHash(entity.Password);

            return ValidationResult.Ok;
        }

        /// <summary>
        /// Проверка перед удалением записи.
        /// </summary>
        /// <param name="id">Идентификатор удаляемой записи.</param>
        /// <returns>Результат валидации.</returns>
        protected override ValidationResult PreDelete(int id)
        {
            // The current request's user, which can be null; the ?. check below then yields no
            // match.
            var curUser = GetRequestSecurityUser();

            if (curUser?.Id == id)
            {
                return ValidationResult.Error("Пользователь не имеет возможности удалить сам себя." +
                                              " Зайдите, пожалуйста, под другим администратором");
            }

            // Loads all administrators plus the target, so the target is present even when it is
            // not an admin.
            var admins = this.securityUserRepository.GetAll(uow, user => user.IsAdministrator || user.Id == id);
            
            var result = admins.FirstOrDefault(x => x.Id == id);

            // The target is an admin and is the only one found. For example, with admin id 3 alone
            // and id 3 being deleted, the list is [3] and the count is 1, so the delete is
            // refused.
            if (result != null && result.IsAdministrator && admins.Count == 1)
            {
                return ValidationResult.Error("Нельзя удалить последнего администратора");
            }

            return ValidationResult.Ok;
        }

        /// <summary>
        /// A blank or whitespace password on update keeps the stored hash; otherwise the hash is
        /// recomputed.
        /// </summary>
        protected override ValidationResult PreUpdate(SecurityUser entity)
        {
            if (!string.IsNullOrWhiteSpace(entity.Password))
            {
                entity.PasswordHash = this.passwordHashProvider.GetHash(entity.Password);
            }

            // Only demotions need the check; saving a user as administrator can never remove the
            // last one.
            if (!entity.IsAdministrator)
            {
                var admins = this.securityUserRepository.GetAll(uow, user => user.IsAdministrator, 2);
                // The stored data still shows the old state, so one admin whose id matches this
                // entity means the update would leave no administrator.
                if (admins.Count == 1 && admins[0].Id == entity.Id)
                {
                    return ValidationResult.Error("Нельзя удалить последнего администратора");
                }
            }

            return ValidationResult.Ok;
        }
    }
}
