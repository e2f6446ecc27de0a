/*
 * Holds the serializer options: objects get reference ids, loops are skipped, and nulls and
 * default values are left out of the output. It also installs the resolver above.
 */
using System;
using Newtonsoft.Json;

namespace Costs.NetUtils
{
  public class CostsJsonSerializerSettings : JsonSerializerSettings
  {
    public CostsJsonSerializerSettings() : this(null)
    {
    }

    public CostsJsonSerializerSettings(Type proxyType)
    {
      PreserveReferencesHandling = PreserveReferencesHandling.Objects;
      ReferenceLoopHandling = ReferenceLoopHandling.Ignore;

      ContractResolver = new CostsContractResolver(proxyType);
      NullValueHandling = NullValueHandling.Ignore;
      DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate;
    }
  }
}
