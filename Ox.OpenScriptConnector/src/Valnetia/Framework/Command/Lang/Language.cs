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
            // The label map is rebuilt from the list on lookup after the list is assigned or filled;
            // a repeated Index throws from Dictionary.Add.
            set { _text.Clear(); _labels = value; }
        }
        private Dictionary<int, string> _text = new Dictionary<int, string>();
        private void SyncText()
        {
            if (_labels == null || _text.Count == _labels.Count) return;
            _text.Clear();
            foreach (Label l in _labels) _text.Add(l.Index, l.Value);
        }
        public string this[int index]
        {
            // Throws KeyNotFoundException for an unknown index, so call Contains first.
            get { SyncText(); return _text[index]; }
        }
        public bool Contains(int index)
        {
            SyncText();
            return _text.ContainsKey(index);
        }
       
        public string Description { get; set; }
    }
}
