// Stand-in for the shop's database: what the shop stand-in has been sent, as XML rows numbered
// per table, and the account's named values; written to files when a data folder is given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ShopServices
{
    /// <summary>Tables of rows (id: the entity's XML) and named values, kept in &lt;folder&gt;/&lt;table&gt;.xml.</summary>
    internal sealed class Store
    {
        private const string Settings = "settings";
        private readonly string folder;
        private readonly Dictionary<string, SortedDictionary<int, XElement>> tables = new Dictionary<string, SortedDictionary<int, XElement>>();

        public Store(string folder)
        {
            this.folder = folder;
            if (folder == null)
                return;
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
                tables[Path.GetFileNameWithoutExtension(file)] = new SortedDictionary<int, XElement>(
                    XDocument.Load(file).Root.Elements().ToDictionary(r => (int)r.Attribute("Id"), r => r.Elements().First()));
        }

        public SortedDictionary<int, XElement> this[string table]
        {
            get
            {
                SortedDictionary<int, XElement> rows;
                if (!tables.TryGetValue(table, out rows))
                    tables[table] = rows = new SortedDictionary<int, XElement>();
                return rows;
            }
        }

        /// <summary>
        /// Keeps a row and gives its id: when the shop numbers it, the row of the OxID that its
        /// numbered part carries; else the row of the same key; else a new one. The numbered part
        /// gets the id as its OxID.
        /// </summary>
        public int Put(string table, XElement row, Func<XElement, string> keyOf, Func<XElement, XElement> numbered)
        {
            SortedDictionary<int, XElement> rows = this[table];
            int id = numbered != null ? ShopServer.OxId(numbered(row)) : 0;
            if (!rows.ContainsKey(id))
            {
                string key = keyOf == null ? null : keyOf(row);
                id = key == null ? 0 : rows.Where(r => keyOf(r.Value) == key).Select(r => r.Key).FirstOrDefault();
            }
            if (id == 0)
                id = NextId(table);
            if (numbered != null)
                ShopServer.SetChild(numbered(row), "OxID", id.ToString());
            rows[id] = new XElement(row);
            Save(table);
            return id;
        }

        /// <summary>
        /// A new row's id. The shop numbers orders and quotations in one sequence: the program keeps
        /// both in one table, under a unique ValnetiaID.
        /// </summary>
        private int NextId(string table)
        {
            IEnumerable<int> ids = this[table].Keys;
            if (table == "orders" || table == "quotations")
                ids = this["orders"].Keys.Concat(this["quotations"].Keys);
            return ids.DefaultIfEmpty().Max() + 1;
        }

        /// <summary>Removes the rows that match and says how many.</summary>
        public int Remove(string table, Func<int, XElement, bool> match)
        {
            SortedDictionary<int, XElement> rows = this[table];
            List<int> ids = rows.Where(r => match(r.Key, r.Value)).Select(r => r.Key).ToList();
            ids.ForEach(id => rows.Remove(id));
            Save(table);
            return ids.Count;
        }

        public string Get(string name)
        {
            XElement value = this[Settings].Values.FirstOrDefault(v => (string)v.Attribute("Name") == name);
            return value == null ? null : value.Value;
        }

        public void Set(string name, string value)
        {
            Remove(Settings, (id, v) => (string)v.Attribute("Name") == name);
            this[Settings][this[Settings].Count == 0 ? 1 : this[Settings].Keys.Max() + 1] = new XElement("Value", new XAttribute("Name", name), value);
            Save(Settings);
        }

        private void Save(string table)
        {
            if (folder != null)
                new XElement("Rows", this[table].Select(r => new XElement("Row", new XAttribute("Id", r.Key), r.Value)))
                    .Save(Path.Combine(folder, table + ".xml"));
        }
    }
}
