// Stands in for Unity.Interception: wraps an object in a proxy of one of its interfaces; every call through the
// proxy passes along a chain of interception behaviours and then reaches the object. The proxies are made by
// Castle.Core's DynamicProxy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Castle.DynamicProxy;
using Unity.Interception.InterceptionBehaviors;
using Unity.Interception.Interceptors.InstanceInterceptors.InterfaceInterception;
using Unity.Interception.PolicyInjection.Pipeline;

namespace Unity.Interception
{
    public static class Intercept
    {
        /// <summary>
        /// A proxy of T around target; behaviours that will execute see each call in the given order.
        /// </summary>
        public static T ThroughProxy<T>(T target, InterfaceInterceptor interceptor, IEnumerable<IInterceptionBehavior> interceptionBehaviors)
            where T : class
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            if (interceptor == null) throw new ArgumentNullException(nameof(interceptor));
            var behaviors = (interceptionBehaviors ?? Enumerable.Empty<IInterceptionBehavior>()).Where(b => b.WillExecute).ToList();
            return (T)interceptor.CreateProxy(typeof(T), target, behaviors);
        }
    }
}

namespace Unity.Interception.InterceptionBehaviors
{
    /// <summary>One link of the chain a proxied call passes along.</summary>
    public interface IInterceptionBehavior
    {
        /// <summary>Handles the call; getNext() gives the next link (the target at the end).</summary>
        IMethodReturn Invoke(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext);

        IEnumerable<Type> GetRequiredInterfaces();

        bool WillExecute { get; }
    }

    public delegate IMethodReturn InvokeInterceptionBehaviorDelegate(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext);

    public delegate InvokeInterceptionBehaviorDelegate GetNextInterceptionBehaviorDelegate();
}

namespace Unity.Interception.PolicyInjection.Pipeline
{
    /// <summary>A call on its way through the chain.</summary>
    public interface IMethodInvocation
    {
        MethodBase MethodBase { get; }
        /// <summary>The arguments of the in and ref parameters, by name or position.</summary>
        IParameterCollection Inputs { get; }
        object Target { get; }
    }

    public interface IParameterCollection
    {
        object this[string parameterName] { get; }
        object this[int index] { get; }
        int Count { get; }
    }

    /// <summary>The result of a call: its value, or the exception it threw.</summary>
    public interface IMethodReturn
    {
        object ReturnValue { get; set; }
        Exception Exception { get; set; }
    }
}

namespace Unity.Interception.Interceptors.InstanceInterceptors.InterfaceInterception
{
    /// <summary>Makes proxies that implement the intercepted interface and pass calls on to the target.</summary>
    public class InterfaceInterceptor
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();

        internal object CreateProxy(Type interfaceType, object target, IList<IInterceptionBehavior> behaviors)
        {
            if (!interfaceType.IsInterface)
                throw new ArgumentException(interfaceType.Name + " is not an interface", nameof(interfaceType));
            return Generator.CreateInterfaceProxyWithTarget(interfaceType, target, new Pipeline(behaviors));
        }

        private sealed class Pipeline : IInterceptor
        {
            private readonly IList<IInterceptionBehavior> _behaviors;

            internal Pipeline(IList<IInterceptionBehavior> behaviors)
            {
                _behaviors = behaviors;
            }

            public void Intercept(IInvocation invocation)
            {
                var input = new MethodInvocation(invocation);
                int next = 0;
                GetNextInterceptionBehaviorDelegate getNext = null;
                getNext = () =>
                {
                    if (next < _behaviors.Count)
                    {
                        var behavior = _behaviors[next++];
                        return behavior.Invoke;
                    }
                    return (call, _) => CallTarget(invocation);
                };

                var result = getNext()(input, getNext);
                if (result.Exception != null)
                    ExceptionDispatchInfo.Capture(result.Exception).Throw();
                invocation.ReturnValue = result.ReturnValue;
            }

            private static IMethodReturn CallTarget(IInvocation invocation)
            {
                try
                {
                    invocation.Proceed();
                    return new MethodReturn { ReturnValue = invocation.ReturnValue };
                }
                catch (Exception e)
                {
                    return new MethodReturn { Exception = e };
                }
            }
        }

        private sealed class MethodInvocation : IMethodInvocation
        {
            internal MethodInvocation(IInvocation invocation)
            {
                MethodBase = invocation.Method;
                Target = invocation.InvocationTarget;
                Inputs = new Parameters(invocation.Method.GetParameters(), invocation.Arguments);
            }

            public MethodBase MethodBase { get; }
            public IParameterCollection Inputs { get; }
            public object Target { get; }
        }

        private sealed class Parameters : IParameterCollection
        {
            private readonly List<KeyValuePair<string, object>> _values = new List<KeyValuePair<string, object>>();

            internal Parameters(ParameterInfo[] parameters, object[] arguments)
            {
                for (int i = 0; i < parameters.Length; i++)
                    if (!parameters[i].IsOut)
                        _values.Add(new KeyValuePair<string, object>(parameters[i].Name, arguments[i]));
            }

            public object this[string parameterName]
            {
                get
                {
                    foreach (var value in _values)
                        if (value.Key == parameterName)
                            return value.Value;
                    throw new ArgumentException("No parameter named " + parameterName, nameof(parameterName));
                }
            }

            public object this[int index] => _values[index].Value;

            public int Count => _values.Count;
        }

        private sealed class MethodReturn : IMethodReturn
        {
            public object ReturnValue { get; set; }
            public Exception Exception { get; set; }
        }
    }
}

// Namespaces the client imports without using anything in them.
namespace Unity.Interception.ContainerIntegration
{
    internal static class Placeholder
    {
    }
}

namespace Unity.Interception.Interceptors.TypeInterceptors.VirtualMethodInterception
{
    internal static class Placeholder
    {
    }
}

namespace Unity.Interception.PolicyInjection.Policies
{
    internal static class Placeholder
    {
    }
}

namespace Unity.Interception.Utilities
{
    internal static class Placeholder
    {
    }
}
