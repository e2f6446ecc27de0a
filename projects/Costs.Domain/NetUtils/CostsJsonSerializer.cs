using System.IO;
using Newtonsoft.Json;
using Mirivex.Helpers;

namespace Costs.NetUtils
{
  /// <summary>
  /// All members build their serializer from JsonSettings at call time, so replacing the settings
  /// affects every later call without restarting.
  /// </summary>
  public static class CostsJsonSerializer
  {
    /// <summary>
    /// JSON serializer settings
    /// </summary>
    public static CostsJsonSerializerSettings JsonSettings { get; set; } = new CostsJsonSerializerSettings();

    #region Serialize

    /// <summary>
    /// Import variations of serialize methods
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="entity"></param>
    /// <returns></returns>
    public static string Serialize<T>(T entity)
    {
      // A new serializer is created per call; assigning JsonSettings later still takes effect on
      // the next call.
      return Serialize(entity, CreateCostsSerializer());
    }

    private static JsonSerializer CreateCostsSerializer()
    {
      return JsonSerializer.Create(JsonSettings);
    }

    private static string Serialize<T>(T entity, JsonSerializer jsonSerializer)
    {
      using (var stringWriter = new StringWriter())
      {
        jsonSerializer.Serialize(stringWriter, entity);
        return stringWriter.ToString();
      }
    }

    #endregion;

    #region Deserialize

    /// <summary>
    /// Import variations of deserialize methods
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="json"></param>
    /// <returns></returns>
    public static T Deserialize<T>(string json)
    {
      // A null json string is not accepted here, since StringReader requires a non-null value.
      return  Deserialize<T>(json, CreateCostsSerializer());
    }

      private static T Deserialize<T>(string json, JsonSerializer jsonSerializer)
      {
          using (var reader = new StringReader(json))
          using (var jsonReader = new JsonTextReader(reader))
          {
              return jsonSerializer.Deserialize<T>(jsonReader);
          }
      }

      #endregion

    /// <summary>
    /// Serialize + Deserialize — service method used to make deep copy object.
    /// Do not use this method if your object is IAcknowledgeBeforeDeserialization 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="entity"></param>
    /// <returns></returns>
    public static T SerializeAndDeserialize<T>(this T entity)
    {
      // One serializer instance is used for both directions so the copy is written and read with
      // the same settings.
      var jsonSerializer = CreateCostsSerializer();
      return Deserialize<T>(Serialize(entity, jsonSerializer), jsonSerializer);
    }


    /// <summary>
    /// Get MurmurHash32 in string presentation of given object
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string GetMurmurHashString<T>(T obj)
    {
      // The hash depends on the JSON text, so any change to JsonSettings changes the hash of the
      // same object.
      var json = CostsJsonSerializer.Serialize(obj);
      return HashUtils.GetMurmurHashUtf8(json);
    }
  }
}
