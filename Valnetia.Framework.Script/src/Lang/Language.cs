using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Valnetia.Framework.Script.Lang
{
    [Serializable]
    public class Language
    {
        [XmlAttribute]
        public string ISOCode { get; set; }

        public string InternalName { get; set; }

        private List<Label> _labels;

        private List<Label> _source;

        /// <summary>
        /// The lookup dictionary is filled from the assigned list, at assignment or, if that
        /// list was still empty then, at the first lookup; a later list replaces the dictionary
        /// too. A duplicate or null Index throws while filling, and so does a null list.
        /// </summary>
        public List<Label> Labels
        {
            get
            {
                return _labels;
            }
            set
            {
                this._text.Clear();
                _source = value;
                foreach (Label l in value)
                {
                    this._text.Add(l.Index, l.Value);
                }
                _labels = value;
            }
        }

        private Dictionary<String, String> _text = new Dictionary<String, String>();

        private void FillText()
        {
            if (_text.Count == 0 && _source != null)
            {
                foreach (Label l in _source)
                {
                    this._text.Add(l.Index, l.Value);
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown index; check with Contains first.
        /// </summary>
        public String this[String index]
        {
            get
            {
                FillText();
                return _text[index];
            }
        }

        public bool Contains(String index)
        {
            FillText();
            return _text.ContainsKey(index);
        }

        public string Description { get; set; }
    }

    public class Label
    {
        [XmlAttribute]
        public string Index { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
