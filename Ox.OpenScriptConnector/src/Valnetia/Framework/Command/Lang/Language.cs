using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Valnetia.Framework.Command.Lang
{
    [Serializable]
    public class Language
    {
        [XmlAttribute]
        public string ISOCode { get; set; }
        public string InternalName { get; set; }
        private List<Label> _labels;
        public List<Label> Labels
        {
            get { return _labels; }
            // The label map is filled only on the first assignment, so assigning again replaces
            // the list but leaves earlier lookups; a repeated Index throws from Dictionary.Add.
            set { if (_labels == null) foreach (Label l in value)_text.Add(l.Index, l.Value); _labels = value; }
        }
        private Dictionary<int, string> _text = new Dictionary<int, string>();
        public string this[int index]
        {
            // Throws KeyNotFoundException for an unknown index, so call Contains first.
            get { return _text[index]; }
        }
        public bool Contains(int index)
        {
            return _text.ContainsKey(index);
        }
       
        public string Description { get; set; }
    }
}
