// Stand-in for indice.Edi (not served by NuGet here): the X12 grammar and the writer of segments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace indice.Edi
{
    public interface IEdiGrammar
    {
        char DataElementSeparator { get; }
        char SegmentTerminator { get; }
        /// <summary>True for a segment that closes an envelope and so comes last in its object.</summary>
        bool IsTrailer(string segmentTag);
    }

    public class EdiGrammar : IEdiGrammar
    {
        readonly string[] trailers;

        EdiGrammar(char dataElementSeparator, char segmentTerminator, params string[] trailers)
        {
            DataElementSeparator = dataElementSeparator;
            SegmentTerminator = segmentTerminator;
            this.trailers = trailers;
        }

        public char DataElementSeparator { get; }
        public char SegmentTerminator { get; }

        public bool IsTrailer(string segmentTag) => trailers.Contains(segmentTag);

        /// <summary>X12: ISA/IEA close the interchange, GS/GE a group, ST/SE a message.</summary>
        public static IEdiGrammar NewX12() => new EdiGrammar('*', '~', "IEA", "GE", "SE");
    }

    public class EdiTextWriter : IDisposable
    {
        readonly TextWriter writer;

        public EdiTextWriter(TextWriter writer, IEdiGrammar grammar)
        {
            this.writer = writer;
            Grammar = grammar;
        }

        public IEdiGrammar Grammar { get; }

        /// <summary>Writes TAG*e1*e2...~ and a line break, trailing empty elements dropped.</summary>
        public void WriteSegment(string tag, IList<string> elements)
        {
            int count = elements.Count;
            while (count > 0 && string.IsNullOrEmpty(elements[count - 1])) count--;
            writer.Write(tag);
            for (int i = 0; i < count; i++) {
                writer.Write(Grammar.DataElementSeparator);
                writer.Write(elements[i]);
            }
            writer.Write(Grammar.SegmentTerminator);
            writer.WriteLine();
        }

        public void Dispose() => writer.Flush();
    }
}
