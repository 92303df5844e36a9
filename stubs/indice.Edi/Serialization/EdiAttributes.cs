// Stand-in for indice.Edi (not served by NuGet here): the attributes that mark up the Interchange model.
using System;

namespace indice.Edi.Serialization
{
    /// <summary>
    /// Marks a property as one element of a segment. Path is "TAG/n", n the element's position;
    /// Picture is an optional "9(n)" (a number, zero-padded to n digits) or "X(n)" (text).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EdiValueAttribute : Attribute
    {
        public EdiValueAttribute() { }

        public EdiValueAttribute(string picture)
        {
            Picture = picture;
        }

        public string Picture { get; }
        public string Path { get; set; }
        public string Format { get; set; }
        public string Description { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class EdiGroupAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class EdiMessageAttribute : Attribute { }
}
