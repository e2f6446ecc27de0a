/*
 * Security user entity with login credentials, a list of Заказчик entries and role flags. Validate
 * returns errors when Login or Sid is blank, and it collects every error rather than stopping at
 * the first. CreateCopy builds a copy that can be saved as a separate user: it has its own
 * Заказчики list, a fresh Sid and no password hash. ToString shows the login.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Security
{
    [Description("Пользователь ЭЭД")]
    public class SecurityUser : VersionedEntityImpl, ISecurityUser, IValidable, IAggregateRoot, ICopyFactory<SecurityUser>
    {
        public string Sid { get; set; }

        public string Login { get; set; }
        public string PasswordHash { get; set; }

        public IList<Заказчик> Заказчики { get; set; }

        public bool IsAdministrator { get; set; }
        public bool IsЗакупкаEditor { get; set; }
        public bool IsЛимитыEditor { get; set; }
        public bool IsДругиеСправочникиEditor { get; set; }
        public bool IsПланГрафикEditor { get; set; }

        public ValidationResult Validate()
        {
            var result = new ValidationResult();
            if (string.IsNullOrWhiteSpace(Login))
                result.AddError("Имя пользователя не может быть пустым.");
            if (string.IsNullOrWhiteSpace(Sid))
                result.AddError("Sid пользователя не может быть пустым.");
            return result;
        }

        public string Password { get; set; }

        /// <summary>
        /// The copy gets a new list, so adding or removing Заказчики on one user does not change
        /// the other. Заказчики must be non-null here, because ToList throws on null. A new GUID
        /// Sid keeps the copy valid under Validate and distinct from the source. PasswordHash is
        /// cleared so the copy does not inherit the source's credentials.
        /// </summary>
        public SecurityUser CreateCopy()
        {
            var result = (SecurityUser)this.CloneWithoutId();
            result.Заказчики = Заказчики.ToList();
            result.Sid = System.Guid.NewGuid().ToString();
            result.PasswordHash = null;
            return result;
        }

        public override string ToString()
        {
            return Login;
        }
    }
}
