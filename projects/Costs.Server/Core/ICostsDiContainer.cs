/*
 * A minimal DI container abstraction that resolves reference types and registers types by
 * interface and implementation, as singletons, or as a ready instance.
 */
using System;

namespace Costs.Server.Core
{
    public interface ICostsDiContainer
    {
        T Resolve<T>() where T : class;
        void RegisterType(Type type);
        void RegisterType(Type type, Type implementation);
        void RegisterSingleton(Type type, Type implementation);
        void RegisterSingleton(Type type);
        void RegisterInstance<T>(T implementation) where T : class;
    }
}
