/*
 * Holds an application user: the login, the Sid identity, the password hash, the linked customers
 * and a set of editing-permission flags. It validates the required identity fields and can produce
 * a copy of a user with a fresh identity. SpecialSecurityUser provides two sentinel ISecurityUser
 * instances for the cases where security is off or no user is signed in.
 */
using System;
using System.Collections.Generic;

using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Security
{
    [Description("Пользователь ЭЭД")]
    public class SecurityUser : VersionedEntityImpl, ISecurityUser, IValidable,ICopyFactory<SecurityUser>
    {
        public string Sid { get; set; }
        public string Login { get; set; }
        public string PasswordHash { get; set; }
        public IList<Заказчик> Заказчики { get; set; }
        
        // Права
        public bool IsAdministrator { get; set; }
        public bool IsЗакупкаEditor { get; set; }
        public bool IsЛимитыEditor { get; set; }
        public bool IsДругиеСправочникиEditor { get; set; }
        public bool IsПланГрафикEditor { get; set; }

        /// <summary>
        /// Only Login and Sid are checked, and both errors can be reported together. A result with
        /// no errors means the user may be saved.
        /// </summary>
        public ValidationResult Validate()
        {
            ValidationResult validationResult = new ValidationResult();
            if (string.IsNullOrWhiteSpace(Login))
                validationResult.AddError("Имя пользователя не может быть пустым.");

            if (string.IsNullOrWhiteSpace(Sid))
                validationResult.AddError("Sid пользователя не может быть пустым.");

            return validationResult;
        }

        /// <summary>
        /// Not read by any code shown here, and unlike PasswordHash it is not cleared by
        /// CreateCopy.
        /// </summary>
        public string Password { get; set; }

        public SecurityUser CreateCopy()
        {
            // The copy gets no Id, so it will be stored as a new entity.
            SecurityUser result = (SecurityUser)this.CloneWithoutId();
            // Makes a new list holding the same Заказчик objects, so that adding to or removing
            // from the copy's list leaves the original untouched. A null Заказчики makes the List
            // constructor throw ArgumentNullException.
            result.Заказчики = new List<Заказчик>(Заказчики);
            // A new random Sid keeps the copy from sharing an identity with the original.
            result.Sid = Guid.NewGuid().ToString();
            // Clearing the hash means the copy has no working password until a new one is set.
            result.PasswordHash = null;
            return result;
        }

        public override string ToString()
        {
            return Login;
        }
    }

    public class SpecialSecurityUser : ISecurityUser
    {
        /// <summary>
        /// The two sentinels are separate objects and are told apart only by reference. Every
        /// member of ISecurityUser shown here throws NotSupportedException when read.
        /// </summary>
        public static ISecurityUser SecurityOff = new SpecialSecurityUser();
        public static ISecurityUser NotAuthorized = new SpecialSecurityUser();
        public int Id => throw new NotSupportedException();

        public string Sid => throw new NotSupportedException();

        public string Login => throw new NotSupportedException();
    }
}
