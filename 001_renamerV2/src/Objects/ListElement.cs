/*
 * Holds one planned action: the current path, the target path (empty for a deletion), and the int
 * Type that decides what Execute does with it.
 */
using System;

namespace renamerV2.Objects
{
    public class ListElement
    {
        public ListElement(string _old, string _new, int _type)
        {
            Old = _old;
            New = _new;
            Type = _type;
        }

        public string Old {get; set;}
        public string New { get; set; }
        public int Type { get; set; }
    }
}
