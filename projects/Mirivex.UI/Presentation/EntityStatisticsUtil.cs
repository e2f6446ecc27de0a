using System;
using Costs.Statistic;
using Newtonsoft.Json.Linq;

namespace Mirivex.Presentation
{
    /// <summary>
    /// Statistics of saved entities: category "Entity", action "Insert" or "Update", and as value
    /// the entity's type and id plus what the editor adds.
    /// </summary>
    public static class EntityStatisticsUtil
    {
        public static void SendEntityStats<T>(T entity, bool isInsert, long id, Action<T, JObject> addExtraProperties)
        {
            var json = new JObject
            {
                ["EntityType"] = typeof(T).Name,
                ["Id"] = id
            };
            addExtraProperties?.Invoke(entity, json);
            Statistics.Event("Entity", isInsert ? "Insert" : "Update", json.ToString(Newtonsoft.Json.Formatting.None));
        }
    }
}
