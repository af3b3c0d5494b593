/*
 * Keeps an ordered list of text lines that can be read or replaced as one string joined by a
 * configurable separator, loaded from files or streams, and written out one line per item. Every
 * path that adds text first joins it and then splits it on SeparateurLine, so an item containing
 * the separator ends up as several items. All list access goes through the virtual _Strings
 * property and the protected StringsToArray, StringsAddRange, Lignes_ADD and StringsInsertRange
 * members. The nested SyncITCStrings wrapper, which Synchronized returns, overrides them to reach
 * another instance's list under a lock on that instance's SyncRoot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Remoting.Contexts;
using System.Threading;
using System.Security.Permissions;


using IxdeNia.Sys.Config;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Interfaces;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IxdeNia.Sys.Utils.Classes
{
    [Serializable()]
    [NoRegisterType()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot(ElementName="ITCStrings")]
    public class ITCStrings : ITCObject, IITCSyncClasse, IEnumerable, IEnumerable<string>,
        System.Runtime.Serialization.ISerializable, System.Runtime.Serialization.IDeserializationCallback
    {
        private const string DEFAULT_SEPARATEURLINE = "\n";
        private string separateurline = DEFAULT_SEPARATEURLINE;

        /// <summary>
        /// Members read and write the list through this property rather than the field, which is
        /// what lets the synchronized wrapper redirect them to the wrapped instance's list.
        /// </summary>
        protected virtual List<string> _Strings
        {
            get
            {
                return strings;
            }
        }

        #region IITCSYNCURONISED MEMBERS
        [NonSerialized()]
        private object syncRoot;
        [Browsable(false)]
        public virtual object SyncRoot
        {
            get
            {
                // Creates the lock object on first use; CompareExchange stores it only if the
                // field is still null, so threads racing on first access all get the same object.
                if (syncRoot == null)
                    Interlocked.CompareExchange(ref syncRoot, new object(), null);
                return syncRoot;
            }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public virtual bool IsSynchronized
        {
            // The plain class takes no locks; only SyncITCStrings reports true.
            get { return false; }
        }

        #endregion END IITCSYNCURONISED MEMBERS

        #region Properties public
        [XmlAttribute(AttributeName="SeparateurLine")]
        public virtual string SeparateurLine
        {
            get { return separateurline; }
            set
            {
                // Changing the separator keeps the items: Text is read joined with the old
                // separator, then the separator is replaced and the same text is split again with
                // the new one. Setting the current value does nothing.
                if (separateurline != value)
                {
                    string _text = this.Text;
                    separateurline = value;
                    Text = _text;
                }
            }
        }
        [XmlIgnore()]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Text
        {
            // The getter joins a snapshot array of the items with SeparateurLine; the setter
            // replaces all items with the pieces of value split on SeparateurLine, and a value
            // rejected by STRUtils.IsNullOrEmpty leaves the list cleared, because DecomposeString
            // then returns an empty array.
            get { return ComposeString(this.Strings); }
            set { StringsAddRange(DecomposeString(ref value), StringsOption.Clear); }
        }
        [NonSerialized()]
        private Encoding enncoding = Encoding.Default;
        [XmlIgnore()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual Encoding Encod
        {
            get { return enncoding; }
            set { enncoding = value; }
        }
        [XmlElement(ElementName="Item")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] Strings
        {
            // Exposed to XmlSerializer as repeated Item elements; the getter returns a copy, so
            // changing the returned array does not change the list.
            get { return StringsToArray(); }
            set
            {
                // Null throws; an array that CollectionUtils.IsElementArray rejects is ignored and
                // the items stay unchanged; otherwise the items are replaced after the
                // join-and-split round trip.
                if (value == null)
                    throw new ArgumentNullException("Null n'est pas autorisé!!");
                if (CollectionUtils.IsElementArray(value))
                {
                    string s = ComposeString(value);
                    StringsAddRange(DecomposeString(ref s), StringsOption.Clear);
                }
            }
        }
        #endregion Properties public

        #region Internal Properties

        protected virtual string[] StringsToArray()
        {
            return _Strings.ToArray();
        }

        protected virtual void StringsAddRange(string[] items,StringsOption in_Option)
        {
            // Clear empties the list before appending; StringsOption.Add only appends.
            if (in_Option == StringsOption.Clear)
            {
                _Strings.Clear();
            }
            _Strings.AddRange(items);
        }
        protected virtual void Lignes_ADD(string item, StringsOption in_Option)
        {
            if (in_Option == StringsOption.Clear)
            {
                _Strings.Clear();
            }
            _Strings.Add(item);
        }

        protected virtual void StringsInsertRange(int index, string[] items)
        {
            // A negative index is treated as 0; an index past Count makes List.InsertRange throw
            // ArgumentOutOfRangeException.
            if (index < 0)
                _Strings.InsertRange(0, items);
            else
                _Strings.InsertRange(index, items);
        }
        #endregion Internal Properties

        #region Public Methods
        public override string ToString()
        {
            return Text;
        }
        public void Add(string value)
        {
            if (value == null)
                throw new ITCArgNullException("value");
            // A non-empty value is split on the separator and appended piece by piece; a value
            // that STRUtils.IsEmpty accepts is appended as one item, so empty lines are kept.
            if ( !STRUtils.IsEmpty( value))
                StringsAddRange(DecomposeString(ref value),StringsOption.Add);
            else
                Lignes_ADD(value, StringsOption.Add);
        }
        /// <summary>
        /// Ajouter un tableau de string to strings
        /// </summary>
        /// <param name="values"></param>
        public void Add(params string[] values)
        {
            if (!CollectionUtils.IsElementArray(values))
                throw new ITCArgNullException("values is empty");

            // Joining and then splitting appends the values in order, and also splits any value
            // that contains the separator.
            string s = ComposeString(values);
            StringsAddRange(DecomposeString(ref s),StringsOption.Add);
        }
        public void Insert(int Index, string value)
        {
            if (value == null)
                throw new ITCArgNullException("value");
            // The value is split first, so its pieces are inserted one after another starting at
            // Index.
            StringsInsertRange(Index, DecomposeString(ref value));
        }
        /// <summary>
        /// Insert a list of string
        /// </summary>
        /// <param name="Index">Position from where insert!!</param>
        /// <param name="values">An list of strings [Constraint : Not Empty ]</param>
        public void Insert(int Index, string[] values)
        {
            if (!CollectionUtils.IsElementArray(values))
                throw new ITCArgNullException("values is empty");

            // Joins the array and reuses the single-string Insert, so the pieces land in order
            // starting at Index.
            this.Insert(Index, ComposeString(values));
        }
        /// <summary>
        /// Read stream with the current encod
        /// </summary>
        /// <param name="fileStream"></param>
        public void LoadFromFile(GetFileStream fileStream)
        {
            // Defaults to appending to the existing items.
            LoadFromFile(fileStream, StringsOption.Add);
        }
        public void LoadFromFile(GetFileStream fileStream,StringsOption in_Option)
        {
            if (fileStream == null)
                throw new ITCArgNullException("fileStream");
            // A stream wrapper that recorded an error rethrows that stored exception instead of
            // reading.
            if (fileStream.IsError)
                throw fileStream.Error;

            // Decodes with the current Encod; disposing the reader also closes the stream it
            // reads.
            using (StreamReader sr = new StreamReader(fileStream.FileStream, this.Encod))
            {
                StringBuilder sb = new StringBuilder(string.Empty);
                string s;
                // Each line is read without its line break and gets SeparateurLine appended, so
                // lines a and b become "a\nb\n" with the default separator, which is then split on
                // that same separator.
                while( (s = sr.ReadLine()) != null  )
                {
                    sb.Append(s + SeparateurLine);
                }
                // Add appends the lines to the existing items, Clear replaces them all, and any
                // other option value throws.
                switch(in_Option)
                {
                    case StringsOption.Add:
                        this.Add(sb.ToString());
                        break;
                    case StringsOption.Clear:
                        Text = sb.ToString();
                        break;
                    default:
                        throw new ITCArgumentException("unknow command : " + in_Option.ToString());
                }
                
            }
        }
        /// <summary>
        /// read file with the current encod
        /// </summary>
        /// <param name="FileName"></param>
        public void LoadFromFile(string FileName)
        {
            LoadFromFile(FileName, StringsOption.Add);
        }
        public void LoadFromFile(string FileName, StringsOption in_Option)
        {
            if (STRUtils.IsNullOrEmpty(FileName))
                throw new ITCArgumentException("FileName not defined");

            // The GetFileStream wrapper is disposed whether loading finishes or fails.
            using (GetFileStream strean = FilesUtils.NewFileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                LoadFromFile(strean, in_Option);
            }
        }
        /// <summary>
        /// Write datas to a stream
        /// </summary>
        /// <param name="stream">Stream data[Constaint : s.CanWrite = true]</param>
        /// <param name="leaveToOpen">display state of stream</param>
        public void SaveToStream(System.IO.Stream stream,
            bool leaveToOpen)
        {
            if (stream == null)
                throw new ITCArgNullException("stream");

            if (!stream.CanWrite)
                throw new ITCArgumentException("stream can't write");

            // The writer's leaveOpen flag follows leaveToOpen, with a 1024-character buffer.
            using (StreamWriter sw = new StreamWriter(stream, Encod, 1024, leaveToOpen))
            {
                try
                {
                    foreach (string s in Strings)
                    {
                        // Each item ends with the writer's NewLine, not with SeparateurLine, so
                        // the output uses the platform line break.
                        sw.WriteLine(s);
                    }
                }
                finally
                {
                    sw.Close();
                    // When the caller does not keep the stream, it is closed here as well as by
                    // the writer.
                    if (!leaveToOpen)
                        stream.Close();
                }
            }
        }

        public void SaveToFile(string fileName)
        {
            // FileMode.Create overwrites any existing file.
            SaveToFile(fileName, FileMode.Create);
        }
        /// <summary>
        /// Save datas to file
        /// </summary>
        /// <param name="fileName">file Name</param>
        public void SaveToFile(string fileName,
            FileMode fileMode)
        {
            if (STRUtils.IsNullOrWhiteSpace(fileName))
                throw new ITCArgumentException("fileName not defined");

            using (FileStream fs = new FileStream(fileName, fileMode, FileAccess.Write))
            {
                // false: the file stream is closed once writing finishes.
                SaveToStream(fs, false);
            }
        }
        public virtual void Revers()
        {
            _Strings.Reverse();
        }
        public virtual void Clear()
        {
            _Strings.Clear();
        }
        #endregion Pluse Public Methods

        #region Contrustors
        public ITCStrings()
        {
            InitVariables(null);
        }
        public ITCStrings(string[] values)
        {
            if (!CollectionUtils.IsElementArray(values))
                throw new ITCArgNullException("values is empty");

            InitVariables(values);
        }
        public ITCStrings(ITCStrings strings)
        {
            if (strings == null)
                throw new ITCArgNullException("strings");

            // Copies a snapshot of the other instance's items, so the two lists are independent
            // afterwards.
            InitVariables(strings.Strings);
        }
        /// <summary>
        /// Create an ITCStrings synchronized
        /// </summary>
        /// <param name="in_Strings"></param>
        /// <returns></returns>
        [HostProtectionAttribute(SecurityAction.LinkDemand, Synchronization = true)]
        public static ITCStrings Synchronized(ITCStrings in_Strings)
        {
            if (in_Strings == null)
                throw new ITCArgNullException("in_Strings");
            // The wrapper shares the list of in_Strings: changes made through either are visible
            // in both, but only calls made through the wrapper take the lock.
            return new SyncITCStrings(in_Strings);
        }
        #endregion

        #region Implemented MEMBERS
        #region IEnumerable<string>
        /// <summary>
        /// The enumerators walk the list through _Strings, so on the synchronized
        /// wrapper they read the wrapped list.
        /// </summary>
        private List<string> strings;
        public IEnumerator GetEnumerator()
        {
            foreach (string s in _Strings)
            {
                yield return s;
            }
        }
        IEnumerator<string> IEnumerable<string>.GetEnumerator()
        {
            foreach (string s in _Strings)
            {
                yield return s;
            }
        }
        #endregion IEnumerable<string>
        #region ISerializable Members
        protected ITCStrings(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) { }
        void System.Runtime.Serialization.ISerializable.GetObjectData
            (System.Runtime.Serialization.SerializationInfo info,
             System.Runtime.Serialization.StreamingContext context)
        {

        }
        #endregion
        #region IDeserializationCallback Members
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {

        }
        #endregion
        #endregion Implemented MEMBERS

        #region Pluse MEMBERS
        /// <summary>
        /// Pre-sizes the list to the array length when values are given, otherwise starts empty.
        /// The values are copied as they are, without splitting on the separator.
        /// </summary>
        private void InitVariables(string[] Values)
        {
            if (CollectionUtils.IsElementArray(Values))
            {
                strings = new List<string>(Values.Length);
                strings.InsertRange(0, Values);
            }
            else
                strings = new List<string>();
        }

        private string ComposeString(string[] _Values)
        {
            // Returns an empty string for an array that CollectionUtils.IsElementArray rejects;
            // otherwise joins the items with SeparateurLine through STRUtils.
            return CollectionUtils.IsElementArray( _Values) ?
                STRUtils.ArrayStringToString(_Values, this.SeparateurLine)
                : string.Empty;
        }
        private string[] DecomposeString(ref string value)
        {
            // The None option asks for empty pieces to be kept, so consecutive separators can
            // produce empty items.
            if (!STRUtils.IsNullOrEmpty(value))
                return STRUtils.StringToArrayString(value, this.SeparateurLine, StringSplitOptions.None);
            return new string[0];
        }
        #endregion Pluse MEMBERS

        #region SUBCLASS
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NoRegisterType()]
        protected sealed class SyncITCStrings : ITCStrings
        {
            /// <summary>
            /// Instance whose list, settings and lock every override forwards to.
            /// </summary>
            private ITCStrings _ITCStrings;

            protected override List<string> _Strings
            {
                get
                {
                    return _ITCStrings._Strings;
                }
            }

            public override bool IsSynchronized
            {
                get { return true; }
            }
            /// <summary>
            /// Returns the wrapped instance's lock object, so all wrappers around the same instance
            /// lock on one object.
            /// </summary>
            public override object SyncRoot
            {
                get { return _ITCStrings.SyncRoot; }
            }
            /// <summary>
            /// The getter takes no lock; the setter locks and lets the wrapped instance rebuild its
            /// items with the new separator.
            /// </summary>
            public override string SeparateurLine
            {
                get
                {
                    return _ITCStrings.SeparateurLine;
                }
                set
                {
                    lock (SyncRoot)
                    {
                        _ITCStrings.SeparateurLine = value;
                    }
                }
            }
            public override Encoding Encod
            {
                get
                {
                    return _ITCStrings.Encod;
                }
                set
                {
                    lock (SyncRoot)
                    {
                        _ITCStrings.Encod = value;
                    }
                }
            }
            /// <summary>
            /// Locking here covers reads through Strings, Text and SaveToStream, which all take
            /// their snapshot from this method.
            /// </summary>
            protected override string[] StringsToArray()
            {
                lock (SyncRoot)
                {
                    return _ITCStrings.StringsToArray();
                }
            }

            protected override void Lignes_ADD(string item, StringsOption in_Option)
            {
                lock (SyncRoot)
                {
                    _ITCStrings.Lignes_ADD(item, in_Option);
                }
            }

            protected override void StringsInsertRange(int index, string[] items)
            {
                lock (SyncRoot)
                {
                    _ITCStrings.StringsInsertRange(index,items);
                }
            }

            protected override void StringsAddRange(string[] items, StringsOption in_Option)
            {
                lock (SyncRoot)
                {
                    _ITCStrings.StringsAddRange(items, in_Option);
                }
            }
            public override void Clear()
            {
                lock (SyncRoot)
                {
                    _ITCStrings.Clear();
                }
            }
            public override void Revers()
            {
                lock (SyncRoot)
                {
                    _ITCStrings.Revers();
                }
            }

            public SyncITCStrings()
                : base()
            {
                // Wraps a new empty instance of its own.
                _ITCStrings = new ITCStrings();
            }
            public SyncITCStrings(ITCStrings in_Strings)
            {
                this._ITCStrings = in_Strings;
            }
            public SyncITCStrings(string[] Values)
                : base(Values)
            {
                // The items go both into the base list and into a new wrapped instance; only the
                // wrapped instance's list is used afterwards, since _Strings is overridden.
                _ITCStrings = new ITCStrings(Values);
            }
        }
        #endregion SUBCLASS
    }
}
