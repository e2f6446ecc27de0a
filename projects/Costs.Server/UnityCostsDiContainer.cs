/*
 * Adapter that exposes a Unity container through ICostsDiContainer. Every registration and Resolve
 * call goes straight to the wrapped container, so registrations made here and directly on that
 * container share one set.
 */
using System;
using Costs.Server.Core;
using Unity;

namespace Costs.Server
{
    public class UnityCostsDiContainer : ICostsDiContainer
    {
        private IUnityContainer _container;

        public UnityCostsDiContainer(IUnityContainer container)
        {
            // A null container fails here at construction rather than on first use.
            _container = container ?? throw new ArgumentNullException(nameof(container));
        }

        public void RegisterSingleton(Type type, Type implementation) => _container.RegisterSingleton(type, implementation);
        public void RegisterSingleton(Type type) => _container.RegisterSingleton(type);
        public void RegisterInstance<T>(T implementation) where T: class => _container.RegisterInstance<T>(implementation);
        public void RegisterType(Type type, Type implementation) => _container.RegisterType(type, implementation);
        public void RegisterType(Type type) => _container.RegisterType(type);

        public T Resolve<T>() where T : class => _container.Resolve<T>();
    }
}
