/*
 * Configures how Json.NET maps types: it keeps only properties that can be both read and written.
 * When a proxy type is given, any type assignable to it gets the contract built for its base type
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Costs.NetUtils
{
  public class CostsContractResolver : DefaultContractResolver
  {
    private readonly Type proxyType;


    public CostsContractResolver(Type proxyType)
    {
      this.proxyType = proxyType;
    }

    protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
    {
      //didn't serialize property, which has no'writable'

      var result = base.CreateProperties(type, memberSerialization);

      // A get-only or set-only property is left out entirely, so it is neither written nor read
      // back.
      return result.Where(p => p.Writable && p.Readable).ToList();
    }

    protected override JsonContract CreateContract(Type objectType)
    {
      //для проксей используем базовый тип
      if (proxyType == null)
        return base.CreateContract(objectType);

      // For example, a runtime subclass of proxyType is described by its parent's contract, so the
      // subclass's extra members are not included.
      if (proxyType.IsAssignableFrom(objectType))
        return base.CreateContract(objectType.BaseType);

      return base.CreateContract(objectType);
    }
  }
}
