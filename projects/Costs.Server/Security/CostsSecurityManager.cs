/*
 * Decides whether a user may touch a given customer's data and whether they may edit entities of a
 * given type. A null user or the special SecurityOff user bypasses these checks. Otherwise the
 * user is reloaded from the repository in a short unit of work, and its administrator flag,
 * customer list and per-area editor flags are tested. Denials surface as SecurityException.
 * DummyCostsSecurityManager allows everything and reports that security is off.
 */
using System;
using System.Linq;
using System.Security;
using Costs.Domain;
using Costs.Domain.Security;
using Costs.KeyValueLib;
using Costs.Infrastructure.Настройки;
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Server.Security
{
    public class CostsSecurityManager : ICostsSecurityManager
    {
        public const string LOGGEED_USER_KEY_NAME = "LoggedUser";

        private readonly IKeyValueStorage keyValueStorage;

        private readonly ISecurityUserRepository securityUserRepository;

        private readonly IUnitOfWorkFactory uowFactory;

        public CostsSecurityManager(
            IKeyValueStorage keyValueStorage, 
            ISecurityUserRepository securityUserRepository, 
            IUnitOfWorkFactory uowFactory)
        {
            this.keyValueStorage = keyValueStorage;
            this.securityUserRepository = securityUserRepository;
            this.uowFactory = uowFactory;
        }

        public void CheckЗаказчик(ISecurityUser user, Заказчик заказчик)
        {
            // A missing customer is rejected before the user is looked at, so this throws even
            // when authentication is off.
            if (заказчик == null)
                throw new SecurityException("Заказчик не определен");

            if (user == null)
                return; // Authentification is off, authorization can't be performed

            if (!IsЗаказчикAllowed(user, заказчик.Id))
                throw new SecurityException("Пользователь не может изменять данные связанные с заказчиком " + заказчик.ToString());
        }

        public bool IsЗаказчикAllowed(ISecurityUser user, int заказчикId)
        {
            // SecurityOff covers both a null user and the SecurityOff marker instance, so neither
            // causes a repository lookup.
            if (SecurityOff(user))
                return true;

            var securityUser = GetSecurityUser(user);

            if (securityUser.IsAdministrator)
                return true;

            // A null customer list counts as empty, so a non-admin user without customers is
            // denied every id.
            if (securityUser.Заказчики != null && securityUser.Заказчики.Any(x => x.Id == заказчикId))
                return true;

            return false;
        }

        public void CheckUpdate<T>(ISecurityUser user)
        {
            if (SecurityOff(user))
                return;

            var suser = GetSecurityUser(user);

            CheckUpdate<T>(suser);
        }

        private static bool SecurityOff(ISecurityUser user) => user == null || user == SpecialSecurityUser.SecurityOff;

        [NotNull]
        private SecurityUser GetSecurityUser(ISecurityUser user)
        {
            // Each check opens its own unit of work, so one check call costs one repository load,
            // and the returned entity is used after that unit of work is disposed.
            using (var uow = uowFactory.Create())
            {
                var suser = securityUserRepository.Get(uow, user.Id);

                if (suser == null)
                    throw new SecurityException($"Пользователь {user.Login} не найден");

                return suser;
            }
        }

        private void CheckUpdate<T>(SecurityUser suser)
        {
            if (suser.IsAdministrator)
                return; // admin can do anything

            var typ = typeof(T);

            CheckTypeUpdate(suser, typ);
        }

        /// <summary>
        /// Maps each type to a flag. Закупка needs IsЗакупкаEditor, SecurityUser needs
        /// IsAdministrator, ЛимитРасходов needs IsЛимитыEditor, and the three reference types need
        /// IsДругиеСправочникиEditor. Any other type passes without a check. Being public and
        /// static, it does not itself exempt administrators; the private CheckUpdate does that
        /// before calling it.
        /// </summary>
        public static void CheckTypeUpdate(SecurityUser suser, Type typ)
        {
            void CheckFlag(bool allow)
            {
                if (!allow)
                    throw new SecurityException($"Пользователь {suser.Login} не может редактировать объекты типа {typ.Name}");
            }

            if (typ == typeof(Costs.Domain.Закупки.Закупка))
            {
                CheckFlag(suser.IsЗакупкаEditor);
            }
            else if (typ == typeof(SecurityUser))
            {
                CheckFlag(suser.IsAdministrator);
            }
            else if (typ == typeof(Costs.Domain.Лимиты.ЛимитРасходов))
            {
                CheckFlag(suser.IsЛимитыEditor);
            }
            else if (typ == typeof(ИсточникФинансирования) ||
                typ == typeof(Costs.Domain.Справочники.ОтветственноеЛицо) ||
                typ == typeof(Costs.Domain.Справочники.Поставщик))
            {
                CheckFlag(suser.IsДругиеСправочникиEditor);
            }
        }

        /// <summary>
        /// Reads the access-restriction setting from key-value storage on every access and is true
        /// when that setting is off.
        /// </summary>
        public virtual bool IsNoSecurity => !DirectModuleSettings.FromStorage(keyValueStorage).СистемаОграниченияДоступа;
    }

    public class DummyCostsSecurityManager : ICostsSecurityManager
    {
        /// <summary>
        /// Every check in this class is a no-op and every customer is allowed.
        /// </summary>
        public bool IsNoSecurity => true;

        public void CheckUpdate<T>(ISecurityUser user)
        {
        }

        public void CheckЗаказчик(ISecurityUser user, Заказчик заказчик)
        {
        }

        public bool IsЗаказчикAllowed(ISecurityUser user, int заказчикId) => true;
    }

}
