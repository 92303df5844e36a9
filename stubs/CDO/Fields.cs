// Stand-in for the ADODB COM library (absent here): the configuration fields that CDO reads.
using System.Collections.Generic;

namespace ADODB
{
    public class Field
    {
        public object Value { get; set; }
    }

    public class Fields
    {
        readonly Dictionary<string, Field> fields = new Dictionary<string, Field>();

        public Field this[string name]
        {
            get
            {
                if (!fields.TryGetValue(name, out var field)) fields[name] = field = new Field();
                return field;
            }
        }

        /// <summary>Values take effect as they are set here, so there is nothing left to commit.</summary>
        public void Update() { }
    }
}
