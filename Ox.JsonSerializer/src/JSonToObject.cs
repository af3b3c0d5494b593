/*
 * Extension methods wrapping Newtonsoft.Json that turn JSON text into objects and objects into
 * JSON text; each method that serializes writes dates with UTC time-zone handling.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;



namespace Ox.JsonSerializer
{
	 public static  class JSonToObject
	 {
		
			
		public static T DeserializeAll<T>(this string jsonStr)
		{
			// Null or empty input skips the parser and yields default(T), which is null for
			// reference types.
			if (!String.IsNullOrEmpty(jsonStr))
			{
					var entities = JsonConvert.DeserializeObject<T>(jsonStr);
					return entities;
			}
			else
			{
				return default(T);
			}
		}

        public static string SerializeAllAPI<T>(this IEnumerable<T> entities)
        {
            var settings = new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc
            };

            var result = JsonConvert.SerializeObject(entities, settings);
            // An enumerable serializes as a JSON array, so dropping the first and last characters
            // removes the brackets: [1,2] becomes 1,2, leaving only the comma-separated items.
            result = result.Substring(1, result.Length - 2);
            return result;
        }

        public static string Serialize<T>(this T entity)
        {
            var settings = new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc
            };

            var result = JsonConvert.SerializeObject(entity, settings);
            return result;
        }

        public static string ToJson(this DateTime date)
        {
            var settings = new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc
            };


            var result = JsonConvert.SerializeObject(date, settings);

            // A DateTime serializes as a quoted JSON string in ISO 8601 form; removing the quote
            // marks leaves the bare date text.
            return result.Replace("\"", string.Empty);

        }

    }
}
