// Stands in for Unity.WebApi's UnityDependencyResolver: lets Web API 2 take controllers and services from a
// Unity container; each request scope gets a child container.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Dependencies;

namespace Unity.WebApi
{
    public class UnityDependencyResolver : IDependencyResolver
    {
        private readonly IUnityContainer _container;

        public UnityDependencyResolver(IUnityContainer container)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
        }

        /// <summary>
        /// The registered service, or a built instance of a concrete class; null for an interface or abstract
        /// class nobody registered, so Web API falls back to its own default.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if ((serviceType.IsInterface || serviceType.IsAbstract) && !_container.IsRegistered(serviceType))
                return null;
            try
            {
                return _container.Resolve(serviceType);
            }
            catch (ResolutionFailedException)
            {
                return null;
            }
        }

        /// <summary>The default registration (if any) followed by every named one.</summary>
        public IEnumerable<object> GetServices(Type serviceType)
        {
            var services = new List<object>();
            try
            {
                if (_container.IsRegistered(serviceType))
                    services.Add(_container.Resolve(serviceType));
                services.AddRange(_container.ResolveAll(serviceType).Where(s => s != null));
            }
            catch (ResolutionFailedException)
            {
            }
            return services;
        }

        public IDependencyScope BeginScope()
        {
            return new UnityDependencyResolver(_container.CreateChildContainer());
        }

        public void Dispose()
        {
            _container.Dispose();
        }
    }
}
