using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Mirivex.Clr;

namespace Costs.NetUtils
{
  public static class UrlSuffixHelper
  {
    /// <summary>
    /// Генерация дополнений к URL для параметризованных GET запросов
    /// </summary>
    /// <param name="paramList"></param>
    /// <returns></returns>
    public static string GenerateUrlSuffix(this IDictionary<string, string> paramList)
    {
      // Keys and values are form-url-encoded; for example {a:"1 2"} gives "?a=1+2", and an empty
      // dictionary gives an empty string with no "?".
      var str = new FormUrlEncodedContent(paramList).ReadAsStringAsync().Result;

      return str == string.Empty 
        ? string.Empty 
        : $"?{str}";
    }

    /// <summary>
    /// Генерация дополнений к URL для параметризованных GET запросов
    /// </summary>
    /// <param name="paramDto">Объект, свойства которого будут использованы для формирования дополнений</param>
    /// <param name="dateFormat">Формат дат</param>
    /// <returns></returns>
    public static string GetParamSuffix(this object paramDto, string dateFormat = "dd.MM.yyyy") =>
      GenerateUrlSuffix(paramDto.GetType().GetProperties()
        .Where(info => info.GetValue(paramDto, null) != null)
        .ToDictionary(info => info.Name, info =>
        {
          // Both DateTime and nullable DateTime are formatted with dateFormat.
          if (info.PropertyType == typeof (DateTime) || info.PropertyType == typeof (DateTime?))
            return ((DateTime) info.GetValue(paramDto, null)).ToString(dateFormat);

          // Decimals use invariant culture so the separator is always a dot, for example 1.5
          // rather than 1,5.
          if (info.PropertyType == typeof(decimal) || info.PropertyType == typeof(decimal?))
            return ((decimal) info.GetValue(paramDto, null)).ToString(System.Globalization.CultureInfo.InvariantCulture);

          return info.GetValue(paramDto, null).ToString();
        }));

    /// <summary>
    /// Генерация дополнений к URL для параметризованных GET запросов
    /// </summary>
    /// <param name="argsProviders"></param> 
    /// <returns></returns>
    public static string GenerateUrlSuffix(params IValueProvider<object, string>[] argsProviders)
    {
      // Providers whose value is null or empty are dropped before names are collected.
      argsProviders = argsProviders.Where(x => !string.IsNullOrEmpty(x.GetValue())).ToArray();

      try
      {
        var paramString = new FormUrlEncodedContent(argsProviders.ToDictionary(
            urlArgsProvider => urlArgsProvider.GetName(),
            urlArgsProvider => urlArgsProvider.GetValue()))
          .ReadAsStringAsync().Result;

        return paramString == string.Empty
          ? string.Empty
          : $"?{paramString}";
      }
      catch (ArgumentException ex)
      {
        // Two providers with the same name make ToDictionary throw; the rethrown message names the
        // duplicate key.
        throw new ArgumentException($"Не удалось сформировать ссылку. Обнаружены аргументы с одинаковым именем: {ex.ParamName}");
      }
    }
  }
}
