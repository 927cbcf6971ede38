/*
 * Turns JSON text into plain dictionaries, lists and primitives by walking a System.Text.Json
 * document, and writes such object graphs back to compact JSON by hand. Deserialize and ToObject
 * recurse in step with the document, and Serialize and Write recurse in step with the object
 * graph.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

namespace PGMiniJSON {

	/// <summary>
	/// Objects come back as Dictionary&lt;string, object&gt;, arrays as List&lt;object&gt;, whole
	/// numbers as long, other numbers as double. Invalid JSON gives null.
	/// </summary>
	public static class Json {

		public static object Deserialize(string json){
			if(json == null)
				return null;
			try {
				// Trailing commas are accepted, and ToObject copies every value out before the
				// document is disposed.
				using(JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true }))
					return ToObject(doc.RootElement);
			}
			catch(JsonException){
				return null;
			}
		}

		static object ToObject(JsonElement e){
			switch(e.ValueKind){
				case JsonValueKind.Object:
					var dict = new Dictionary<string, object>();
					// On a duplicate key the last value wins, since the indexer overwrites.
					foreach(JsonProperty p in e.EnumerateObject())
						dict[p.Name] = ToObject(p.Value);
					return dict;
				case JsonValueKind.Array:
					var list = new List<object>();
					foreach(JsonElement item in e.EnumerateArray())
						list.Add(ToObject(item));
					return list;
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					long l;
					// The raw text decides the type: "12" gives long 12, "3.0" gives double 3, and
					// digits beyond the range of long fall back to double.
					if(e.GetRawText().IndexOfAny(new char[] { '.', 'e', 'E' }) == -1 && e.TryGetInt64(out l))
						return l;
					return e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					// JSON null, and any other kind, comes back as null.
					return null;
			}
		}

		public static string Serialize(object obj){
			var sb = new StringBuilder();
			Write(obj, sb);
			return sb.ToString();
		}

		static void Write(object value, StringBuilder sb){
			if(value == null){
				sb.Append("null");
			}
			else if(value is string || value is char){
				// A char is written as a one-character string.
				WriteString(value.ToString(), sb);
			}
			else if(value is bool){
				sb.Append((bool)value ? "true" : "false");
			}
			else if(value is IDictionary){
				IDictionary dict = (IDictionary)value;
				bool first = true;
				sb.Append('{');
				foreach(DictionaryEntry entry in dict){
					if(!first)
						sb.Append(',');
					WriteString(entry.Key.ToString(), sb);
					sb.Append(':');
					Write(entry.Value, sb);
					first = false;
				}
				sb.Append('}');
			}
			else if(value is IList){
				bool first = true;
				sb.Append('[');
				foreach(object item in (IList)value){
					if(!first)
						sb.Append(',');
					Write(item, sb);
					first = false;
				}
				sb.Append(']');
			}
			else if(value is float){
				// "R" keeps the value exact when read back, and the invariant culture keeps '.' as
				// the decimal point.
				sb.Append(((float)value).ToString("R", CultureInfo.InvariantCulture));
			}
			else if(value is double){
				sb.Append(((double)value).ToString("R", CultureInfo.InvariantCulture));
			}
			else if(value is int || value is long || value is short || value is byte){
				sb.Append(Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture));
			}
			else {
				WriteString(value.ToString(), sb);
			}
		}

		static void WriteString(string str, StringBuilder sb){
			sb.Append('"');
			foreach(char c in str){
				switch(c){
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if(c < ' ' || c > '~')
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						else
							sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}
	}
}
