// Stand-in for indice.Edi (not served by NuGet here): writes an object graph marked with
// [EdiValue] as segments, in the order its properties are declared.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using indice.Edi.Serialization;

namespace indice.Edi
{
    public class EdiSerializer
    {
        public void Serialize(EdiTextWriter writer, object value)
        {
            if (value == null) return;
            if (value is IEnumerable items && !(value is string)) {
                foreach (var item in items) Serialize(writer, item);
                return;
            }

            // A segment stands where its first element is declared, a nested object where it is
            // declared; a trailer (IEA, GE, SE) closes its object whatever its place.
            var parts = new List<object>();
            var trailers = new List<object>();
            var segments = new Dictionary<string, Segment>();
            foreach (var property in value.GetType().GetProperties().OrderBy(p => p.MetadataToken)) {
                var attribute = property.GetCustomAttribute<EdiValueAttribute>();
                if (attribute == null) {
                    parts.Add(property.GetValue(value));
                    continue;
                }
                var path = attribute.Path.Split('/');
                if (!segments.TryGetValue(path[0], out var segment)) {
                    segments[path[0]] = segment = new Segment { Tag = path[0] };
                    (writer.Grammar.IsTrailer(segment.Tag) ? trailers : parts).Add(segment);
                }
                // Only the segment tag and the element index of Path are read here, so a third,
                // component part of a path, which indice.Edi uses to place a value inside a
                // composite element, is ignored by this stub.
                segment.Elements[int.Parse(path[1])] = FormatValue(property.GetValue(value), attribute);
            }

            foreach (var part in parts.Concat(trailers)) {
                if (part is Segment segment) {
                    var elements = new string[segment.Elements.Keys.Max() + 1];
                    foreach (var element in segment.Elements) elements[element.Key] = element.Value;
                    writer.WriteSegment(segment.Tag, elements);
                }
                else {
                    Serialize(writer, part);
                }
            }
        }

        class Segment
        {
            public string Tag;
            public readonly SortedDictionary<int, string> Elements = new SortedDictionary<int, string>();
        }

        static string FormatValue(object value, EdiValueAttribute attribute)
        {
            switch (value) {
                case null: return "";
                case string text: return text;
                case DateTime date: return date.ToString(attribute.Format, CultureInfo.InvariantCulture);
                case bool flag: return flag ? "1" : "0";
            }
            var result = Convert.ToString(value, CultureInfo.InvariantCulture);
            var number = Regex.Match(attribute.Picture ?? "", @"^9\((\d+)\)$");
            return number.Success && !(value is char) ? result.PadLeft(int.Parse(number.Groups[1].Value), '0') : result;
        }
    }
}
