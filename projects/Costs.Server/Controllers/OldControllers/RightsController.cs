/*
 * Answers client questions about the caller's rights: whether security is switched off, whether
 * the requesting user is an administrator, and whether that user may update a given type. Each
 * check first looks at the no-security flag. It then resolves the request's security user and
 * loads the matching user record through the unit of work before reading administrator status or
 * asking the security manager.
 */
using System;
using System.Web.Http;
using Costs.Domain.Security;
using Costs.Server.Security;
using Mirivex.Domain;

// ReSharper disable once CheckNamespace

namespace Costs.Server.Controllers.OldControllers
{
    [RoutePrefix("api/Rights")]
    public sealed class RightsController : UowControllerBase
    {
        private readonly ICostsSecurityManager costsSecurityManager;
        private readonly ISecurityUserRepository securityUserRepository;

        public RightsController(IUnitOfWorkFactory uowFactory
            , ICostsSecurityManager costsSecurityManager
            , ISecurityUserRepository securityUserRepository
            ) : base(uowFactory)
        {
            // Creates the unit of work that both user-based checks pass to the repository.
            uow = uowFactory.Create();
            this.costsSecurityManager = costsSecurityManager;
            this.securityUserRepository = securityUserRepository;
        }

        [HttpGet]
        [Route("isadmin")]
        public bool IsAdmin()
        {
            // With security switched off, nobody is reported as an administrator, while
            // IsAllowedToUpdate reports true in the same mode.
            if (costsSecurityManager.IsNoSecurity)
                return false;

            using (BeginTransaction())
            {
                // варианты
                // does not belong to any DB user
                // error, no such user in DB
                // request belongs to DB user, good case

                var securityUser = GetRequestSecurityUser();

                // does not belong to any DB user
                if (securityUser == null)
                    return false;

                var user = securityUserRepository.Get(uow, securityUser.Id);

                // error, no such user in DB
                if (user == null)
                    return false;

                return user.IsAdministrator;
            }
        }

    
        [HttpGet]
        [Route("nosecurity")]
        public bool NoSecurity()
        {
            return costsSecurityManager.IsNoSecurity;
        }

        [HttpGet]
        [Route("isallowedtoupdate")]
        public bool IsAllowedToUpdate(string typeFullName)
        {
            if (costsSecurityManager.IsNoSecurity)
                return true;

            var securityUser = GetRequestSecurityUser();

            if (securityUser == null)
                return false;

            var realUser = securityUserRepository.Get(uow, securityUser.Id);

            if (realUser == null)
                return false;

            // Administrators are allowed to update any type without a per-type check.
            if (realUser.IsAdministrator)
                return true;


            // The type is resolved by name at runtime; CheckTypeUpdate signals denial by throwing
            // SecurityException, which becomes false, and a normal return means the update is
            // allowed.
            var type = Type.GetType(typeFullName);
            try
            {
                CostsSecurityManager.CheckTypeUpdate(realUser, type);
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }

            return true;
        }
    }
}
