/*
 * Loads all notifications from the server and rebuilds each one as its concrete subclass. GetAll
 * reads the response with a shared formatter whose settings hold УведомлениеJsonConverter. That
 * converter reads NotificationType from each JSON object, creates the matching Уведомление type
 * and lets the serializer fill its properties. JsonCreationConverter<T> loads each object and
 * populates it, and JsonCreationConverter<T, TSwitch> picks the instance from one property named
 * by an expression.
 */
using System.Collections;
using Mirivex.Clr;
using Costs.Domain.Контракты;
using Costs.NetUtils;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Formatting;
using System;
using Costs.Domain;
using Newtonsoft.Json;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class NotificationRemoteService : INotificationService
  {
    private readonly HttpClient _client;
    private const string GetAllUrlPath = "api/notification/all";
    private ILog log;
    /// <summary>
    /// Built once in the static constructor and shared by all instances.
    /// </summary>
    private static JsonMediaTypeFormatter _formatter;

    static NotificationRemoteService()
    {
      _formatter = new JsonMediaTypeFormatter
      {
        SerializerSettings = new CostsJsonSerializerSettings
        {
          Converters = new List<JsonConverter> { new УведомлениеJsonConverter() }
        }
      };
    }

    public NotificationRemoteService(HttpClient client, ILog log)
    {
      _client = client;
      this.log = log;
    }

    public IList<Уведомление> GetAll()
    {
      var response = _client.GetResponse(GetAllUrlPath);
      if (response.IsSuccessStatusCode)
      {

        // Without this formatter, each item would be built as the declared Уведомление type, and
        // properties that exist only on subclasses would be dropped.
        return response.Content.ReadAsAsync<IList<Уведомление>>(new[]
        {
          _formatter
        })
        .Result;

      }
      log.Error("Ошибка при получении уведомлений");
      throw response.CreateException();
    }
  }

  public class УведомлениеJsonConverter : JsonCreationConverter<Уведомление, NotificationType>
  {
    protected override System.Linq.Expressions.Expression<Func<Уведомление, NotificationType>> GetSwitchProperty()
    {
      return уведомление => уведомление.NotificationType;
    }

    protected override Уведомление Create(NotificationType @switch)
    {
      // РазместитьИзвещение and СрокЗавершенияКонтракта share the plain purchase notification, and
      // ОкончаниеЛицензии gets the base class. Any other value throws NotSupportedException, which
      // fails the whole list.
      switch (@switch)
      {
        case NotificationType.Пользовательское:
          return new УведомлениеПоЗакупкеПользовательское();
        case NotificationType.РазместитьИзвещение:
        case NotificationType.СрокЗавершенияКонтракта:
          return new УведомлениеПоЗакупке();
        case NotificationType.ЭтапПроведения:
          return new УведомлениеПоЗакупкеЭтапПроведения();
        case NotificationType.СрокОтчетности:
          return new УведомлениеПоСрокамОтчетности();
        case NotificationType.ОкончаниеЛицензии:
          return new Уведомление();
        default:
          throw new NotSupportedException();
      }
    }

  }

  public abstract class JsonCreationConverter<T, TSwitch> : JsonCreationConverter<T>
    where T : class
  {
    private readonly string _propertyName;

    protected JsonCreationConverter()
    {
      // The name comes from the expression, so уведомление => уведомление.NotificationType gives
      // "NotificationType". GetSwitchProperty runs from this base constructor before any derived
      // constructor body, so an override must not rely on derived instance state.
      _propertyName = Mirivex.Clr.ReflectionHelper.GetMemberInfo(GetSwitchProperty())?.Name;
    }

    protected abstract System.Linq.Expressions.Expression<Func<T, TSwitch>> GetSwitchProperty();

    protected abstract T Create(TSwitch @switch);

    protected override T Create(Type objectType, Newtonsoft.Json.Linq.JObject jObject)
    {
      // The lookup is case-sensitive. A missing key yields null, and ReadJson then skips
      // population.
      if (!jObject.ContainsKey(_propertyName))
        return default(T);

      // ToObject accepts an enum as either its number or its name.
      return Create((TSwitch)jObject[_propertyName].ToObject(typeof(TSwitch)));
    }
  }

  /// <summary>
  /// Creates objects based on 'type' field of JSON type info. 
  /// </summary>
  /// <remarks>Based on: http://www.newtonsoft.com/json/help/html/CustomJsonConverter.htm </remarks>
  public abstract class JsonCreationConverter<T> : JsonConverter
      where T : class
  {
    protected abstract T Create(Type objectType, Newtonsoft.Json.Linq.JObject jObject);

    public override bool CanConvert(Type objectType)
    {
      return typeof(T).IsAssignableFrom(objectType);
    }

    public override bool CanWrite
    {
      get
      {
        return false;
      }
    }

    public override object ReadJson(JsonReader reader, Type objectType,
        object existingValue, JsonSerializer serializer)
    {
      // A JSON null is handled before JObject.Load, which needs an object token.
      if (reader.TokenType == JsonToken.Null)
        return null;

      // Load JObject from stream
      var jObject = Newtonsoft.Json.Linq.JObject.Load(reader);

      // Create target object based on JObject
      var target = Create(objectType, jObject);

      if (target != null)
      {

        // Populate the object properties
        using (var objReader = CopyReaderForObject(reader, jObject))
        {
          // Population reads from a new reader over the loaded object, because the original reader
          // has already moved past it.
          serializer.Populate(objReader, target);
        }
      }

      return target;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
      throw new NotSupportedException();
    }

    // Workaround since JToken.CreateReader() isn't easily extended to copy settings
    // https://github.com/JamesNK/Newtonsoft.Json/issues/1009
    private static JsonReader CopyReaderForObject(JsonReader reader, Newtonsoft.Json.Linq.JObject jObject)
    {
      // Copying these settings makes dates, numbers and depth limits parse the same way as in the
      // original stream.
      JsonReader jObjectReader = jObject.CreateReader();
      jObjectReader.Culture = reader.Culture;
      jObjectReader.DateFormatString = reader.DateFormatString;
      jObjectReader.DateParseHandling = reader.DateParseHandling;
      jObjectReader.DateTimeZoneHandling = reader.DateTimeZoneHandling;
      jObjectReader.FloatParseHandling = reader.FloatParseHandling;
      jObjectReader.MaxDepth = reader.MaxDepth;
      jObjectReader.SupportMultipleContent = reader.SupportMultipleContent;
      return jObjectReader;
    }
  }
}
