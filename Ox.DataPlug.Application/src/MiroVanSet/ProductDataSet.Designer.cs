namespace Ox.DataPlug.Application.MiroVanSet
{
    using System;
    using System.Data;
    using System.Xml;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("ProductDataSet")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public class ProductDataSet : global::System.Data.DataSet
    {

        private ProductsDataTable tableProducts;

        private ProductsExtDataTable tableProductsExt;

        private DataRelation relationProducts_ProductsExt;

        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProductDataSet()
        {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected ProductDataSet(SerializationInfo info, StreamingContext context) :
                base(info, context, false)
        {
            if ((this.IsBinarySerialized(info, context) == true))
            {
                this.InitVars(false);
                CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema))
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["Products"] != null))
                {
                    base.Tables.Add(new ProductsDataTable(ds.Tables["Products"]));
                }
                if ((ds.Tables["ProductsExt"] != null))
                {
                    base.Tables.Add(new ProductsExtDataTable(ds.Tables["ProductsExt"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ProductsDataTable Products => this.tableProducts;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ProductsExtDataTable ProductsExt => this.tableProductsExt;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode
        {
            get => this._schemaSerializationMode;
            set => this._schemaSerializationMode = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables => base.Tables;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations => base.Relations;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone()
        {
            ProductDataSet cln = ((ProductDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() => false;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() => false;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            if ((this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema))
            {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Products"] != null))
                {
                    base.Tables.Add(new ProductsDataTable(ds.Tables["Products"]));
                }
                if ((ds.Tables["ProductsExt"] != null))
                {
                    base.Tables.Add(new ProductsExtDataTable(ds.Tables["ProductsExt"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars()
        {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable)
        {
            this.tableProducts = ((ProductsDataTable)(base.Tables["Products"]));
            if ((initTable == true))
            {
                if ((this.tableProducts != null))
                {
                    this.tableProducts.InitVars();
                }
            }
            this.tableProductsExt = ((ProductsExtDataTable)(base.Tables["ProductsExt"]));
            if ((initTable == true))
            {
                if ((this.tableProductsExt != null))
                {
                    this.tableProductsExt.InitVars();
                }
            }
            this.relationProducts_ProductsExt = this.Relations["Products_ProductsExt"];
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass()
        {
            this.DataSetName = "ProductDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ProductDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableProducts = new ProductsDataTable();
            base.Tables.Add(this.tableProducts);
            this.tableProductsExt = new ProductsExtDataTable();
            base.Tables.Add(this.tableProductsExt);
            this.relationProducts_ProductsExt = new DataRelation("Products_ProductsExt", new DataColumn[] {
                        this.tableProducts.IDColumn}, new DataColumn[] {
                        this.tableProductsExt.ProductIDColumn}, false);
            this.Relations.Add(this.relationProducts_ProductsExt);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeProducts() => false;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeProductsExt() => false;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if ((e.Action == CollectionChangeAction.Remove))
            {
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(System.Xml.Schema.XmlSchemaSet xs)
        {
            ProductDataSet ds = new ProductDataSet();
            System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
            System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
            System.Xml.Schema.XmlSchemaAny any = new System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace))
            {
                System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                try
                {
                    System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                    {
                        schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        if ((s1.Length == s2.Length))
                        {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); )
                            {
                                ;
                            }
                            if ((s1.Position == s1.Length))
                            {
                                return type;
                            }
                        }
                    }
                }
                finally
                {
                    if ((s1 != null))
                    {
                        s1.Close();
                    }
                    if ((s2 != null))
                    {
                        s2.Close();
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }

        #region Datatable 'Products'

        [Serializable()]
        [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProductsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {

            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnAccountsID;

            private global::System.Data.DataColumn columnItemSKU;

            private global::System.Data.DataColumn columnQuantityInStock;

            private global::System.Data.DataColumn columnQuantityReorder;

            private global::System.Data.DataColumn columnWeight;

            private global::System.Data.DataColumn columnDimensionHeight;

            private global::System.Data.DataColumn columnDimensionWidth;

            private global::System.Data.DataColumn columnDimensionLength;

            private global::System.Data.DataColumn columnShowInStockNote;

            private global::System.Data.DataColumn columnShowStockLevel;

            private global::System.Data.DataColumn columnShow4OutOfStockonly;

            private global::System.Data.DataColumn columnSaleIfOutOfStock;

            private global::System.Data.DataColumn columnShowDaysToship;

            private global::System.Data.DataColumn columnCategory1Name;

            private global::System.Data.DataColumn columnCategory2Name;

            private global::System.Data.DataColumn columnCategory3Name;

            private global::System.Data.DataColumn columnValnetiaID;

            private global::System.Data.DataColumn columnCreated;

            private global::System.Data.DataColumn columnModified;

            private global::System.Data.DataColumn columnSentToValnetia;

            private global::System.Data.DataColumn columnProductID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnLongDescription;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsDataTable()
            {
                this.TableName = "Products";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductsDataTable(global::System.Data.DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProductsDataTable(SerializationInfo info, StreamingContext context) :
                    base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn => this.columnID;

            public DataColumn AccountsIDColumn => this.columnAccountsID;

            public DataColumn ItemSKUColumn => this.columnItemSKU;

            public DataColumn QuantityInStockColumn => this.columnQuantityInStock;

            public DataColumn QuantityReorderColumn => this.columnQuantityReorder;

            public DataColumn WeightColumn => this.columnWeight;

            public DataColumn DimensionHeightColumn => this.columnDimensionHeight;

            public DataColumn DimensionWidthColumn => this.columnDimensionWidth;

            public DataColumn DimensionLengthColumn => this.columnDimensionLength;

            public DataColumn ShowInStockNoteColumn => this.columnShowInStockNote;

            public DataColumn ShowStockLevelColumn => this.columnShowStockLevel;

            public DataColumn Show4OutOfStockonlyColumn => this.columnShow4OutOfStockonly;

            public DataColumn SaleIfOutOfStockColumn => this.columnSaleIfOutOfStock;

            public DataColumn ShowDaysToshipColumn => this.columnShowDaysToship;

            public DataColumn Category1NameColumn => this.columnCategory1Name;

            public DataColumn Category2NameColumn => this.columnCategory2Name;

            public DataColumn Category3NameColumn => this.columnCategory3Name;
            
            public DataColumn ValnetiaIDColumn => this.columnValnetiaID;

            public DataColumn CreatedColumn => this.columnCreated;

            public DataColumn ModifiedColumn => this.columnModified;

            public DataColumn SentToValnetiaColumn => this.columnSentToValnetia;

            public DataColumn ProductIDColumn => this.columnProductID;

            public DataColumn NameColumn => this.columnName;

            public DataColumn DescriptionColumn => this.columnDescription;

            public DataColumn LongDescriptionColumn => this.columnLongDescription;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count => this.Rows.Count;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsRow this[int index] => ((ProductsRow)(this.Rows[index]));

            public event ProductsRowChangeEventHandler ProductsRowChanging;

            public event ProductsRowChangeEventHandler ProductsRowChanged;

            public event ProductsRowChangeEventHandler ProductsRowDeleting;

            public event ProductsRowChangeEventHandler ProductsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProductsRow(ProductsRow row)
            {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsRow AddProductsRow(int ID, int AccountsID, string ItemSKU, int QuantityInStock, int QuantityReorder, double Weight, double DimensionHeight, double DimensionWidth, double DimensionLength, bool ShowInStockNote, bool ShowStockLevel, bool Show4OutOfStockonly, bool SaleIfOutOfStock, bool ShowDaysToship, string Category1Name, string Category2Name, string Category3Name, int ValnetiaID, System.DateTime Created, System.DateTime Modified, System.DateTime SentToValnetia, int ProductID, string Name, string Description, string LongDescription)
            {
                ProductsRow rowProductsRow = ((ProductsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        AccountsID,
                        ItemSKU,
                        QuantityInStock,
                        QuantityReorder,
                        Weight,
                        DimensionHeight,
                        DimensionWidth,
                        DimensionLength,
                        ShowInStockNote,
                        ShowStockLevel,
                        Show4OutOfStockonly,
                        SaleIfOutOfStock,
                        ShowDaysToship,
                        Category1Name,
                        Category2Name,
                        Category3Name,
                        ValnetiaID,
                        Created,
                        Modified,
                        SentToValnetia,
                        ProductID,
                        Name,
                        Description,
                        LongDescription};
                rowProductsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductsRow);
                return rowProductsRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsRow FindByID(int ID) => ((ProductsRow)(this.Rows.Find(new object[] {ID})));

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() => this.Rows.GetEnumerator();

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone()
            {
                ProductsDataTable cln = ((ProductsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() => new ProductsDataTable();

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnAccountsID = base.Columns["AccountsID"];
                this.columnItemSKU = base.Columns["ItemSKU"];
                this.columnQuantityInStock = base.Columns["QuantityInStock"];
                this.columnQuantityReorder = base.Columns["QuantityReorder"];
                this.columnWeight = base.Columns["Weight"];
                this.columnDimensionHeight = base.Columns["DimensionHeight"];
                this.columnDimensionWidth = base.Columns["DimensionWidth"];
                this.columnDimensionLength = base.Columns["DimensionLength"];
                this.columnShowInStockNote = base.Columns["ShowInStockNote"];
                this.columnShowStockLevel = base.Columns["ShowStockLevel"];
                this.columnShow4OutOfStockonly = base.Columns["Show4OutOfStockonly"];
                this.columnSaleIfOutOfStock = base.Columns["SaleIfOutOfStock"];
                this.columnShowDaysToship = base.Columns["ShowDaysToship"];
                this.columnCategory1Name = base.Columns["Category1Name"];
                this.columnCategory2Name = base.Columns["Category2Name"];
                this.columnCategory3Name = base.Columns["Category3Name"];
                this.columnValnetiaID = base.Columns["ValnetiaID"];
                this.columnCreated = base.Columns["Created"];
                this.columnModified = base.Columns["Modified"];
                this.columnSentToValnetia = base.Columns["SentToValnetia"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnLongDescription = base.Columns["LongDescription"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnID);
                this.columnAccountsID = new DataColumn("AccountsID", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnAccountsID);
                this.columnItemSKU = new DataColumn("ItemSKU", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnItemSKU);
                this.columnQuantityInStock = new DataColumn("QuantityInStock", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnQuantityInStock);
                this.columnQuantityReorder = new DataColumn("QuantityReorder", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnQuantityReorder);
                this.columnWeight = new DataColumn("Weight", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnWeight);
                this.columnDimensionHeight = new DataColumn("DimensionHeight", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnDimensionHeight);
                this.columnDimensionWidth = new DataColumn("DimensionWidth", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnDimensionWidth);
                this.columnDimensionLength = new DataColumn("DimensionLength", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnDimensionLength);
                this.columnShowInStockNote = new DataColumn("ShowInStockNote", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnShowInStockNote);
                this.columnShowStockLevel = new DataColumn("ShowStockLevel", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnShowStockLevel);
                this.columnShow4OutOfStockonly = new DataColumn("Show4OutOfStockonly", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnShow4OutOfStockonly);
                this.columnSaleIfOutOfStock = new DataColumn("SaleIfOutOfStock", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnSaleIfOutOfStock);
                this.columnShowDaysToship = new DataColumn("ShowDaysToship", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnShowDaysToship);
                this.columnCategory1Name = new DataColumn("Category1Name", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnCategory1Name);
                this.columnCategory2Name = new DataColumn("Category2Name", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnCategory2Name);
                this.columnCategory3Name = new DataColumn("Category3Name", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnCategory3Name);
                this.columnValnetiaID = new DataColumn("ValnetiaID", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnValnetiaID);
                this.columnCreated = new DataColumn("Created", typeof(System.DateTime), null, MappingType.Element);
                Columns.Add(this.columnCreated);
                this.columnModified = new DataColumn("Modified", typeof(System.DateTime), null, MappingType.Element);
                Columns.Add(this.columnModified);
                this.columnSentToValnetia = new DataColumn("SentToValnetia", typeof(System.DateTime), null, MappingType.Element);
                Columns.Add(this.columnSentToValnetia);
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnProductID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnDescription);
                this.columnLongDescription = new DataColumn("LongDescription", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnLongDescription);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnAccountsID.AllowDBNull = false;
                this.columnItemSKU.MaxLength = 20;
                this.columnCategory1Name.MaxLength = 100;
                this.columnCategory2Name.MaxLength = 100;
                this.columnCategory3Name.MaxLength = 100;
                this.columnCreated.AllowDBNull = false;
                this.columnModified.AllowDBNull = false;
                this.columnProductID.AllowDBNull = false;
                this.columnName.MaxLength = 100;
                this.columnDescription.MaxLength = 1073741823;
                this.columnLongDescription.MaxLength = 1073741823;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsRow NewProductsRow() => ((ProductsRow)(this.NewRow()));

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ProductsRow(builder);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() => typeof(ProductsRow);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.ProductsRowChanged != null))
                {
                    this.ProductsRowChanged(this, new ProductsRowChangeEvent(((ProductsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.ProductsRowChanging != null))
                {
                    this.ProductsRowChanging(this, new ProductsRowChangeEvent(((ProductsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.ProductsRowDeleted != null))
                {
                    this.ProductsRowDeleted(this, new ProductsRowChangeEvent(((ProductsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.ProductsRowDeleting != null))
                {
                    this.ProductsRowDeleting(this, new ProductsRowChangeEvent(((ProductsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProductsRow(ProductsRow row)
            {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs)
            {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                ProductDataSet ds = new ProductDataSet();
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ProductsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace))
                {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try
                    {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                        {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length))
                            {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); )
                                {
                                    ;
                                }
                                if ((s1.Position == s1.Length))
                                {
                                    return type;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if ((s1 != null))
                        {
                            s1.Close();
                        }
                        if ((s2 != null))
                        {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        #endregion

        #region Datatable 'ProductsExt'

        [Serializable()]
        [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProductsExtDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {

            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnAccountsID;

            private global::System.Data.DataColumn columnProductID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnLongDescription;

            private global::System.Data.DataColumn columnUrl;

            private global::System.Data.DataColumn columnPrice;

            private global::System.Data.DataColumn columnPriceVATIncluded;

            private global::System.Data.DataColumn columnPrice1;

            private global::System.Data.DataColumn columnPrice1VATIncluded;

            private global::System.Data.DataColumn columnPrice2;

            private global::System.Data.DataColumn columnPrice2VATIncluded;

            private global::System.Data.DataColumn columnPrice3;

            private global::System.Data.DataColumn columnPrice3VATIncluded;

            private global::System.Data.DataColumn columnPrice4;

            private global::System.Data.DataColumn columnPrice4VATIncluded;

            private global::System.Data.DataColumn columnTaxRateValue;

            private global::System.Data.DataColumn columnHandlingSurcharge1ST;

            private global::System.Data.DataColumn columnHandlingSurchargeOthers;

            private global::System.Data.DataColumn columnSmallImgFileName;

            private global::System.Data.DataColumn columnBigImgFileName;

            private global::System.Data.DataColumn columnDimensionLength;

            private global::System.Data.DataColumn columnDaysToShip;

            private global::System.Data.DataColumn columnMetaKeywords;

            private global::System.Data.DataColumn columnMetaTitle;

            private global::System.Data.DataColumn columnMetaDescription;

            private global::System.Data.DataColumn columnEcoTaxTI;

            private global::System.Data.DataColumn columnDiscountPrice;

            private global::System.Data.DataColumn columnShipPrice;

            private global::System.Data.DataColumn columnBrand;

            private global::System.Data.DataColumn columnDiscountGridCode;

            private global::System.Data.DataColumn columnLanguage;

            private global::System.Data.DataColumn columnValnetiaID;

            private global::System.Data.DataColumn columnCreated;

            private global::System.Data.DataColumn columnModified;

            private global::System.Data.DataColumn columnSentToValnetia;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsExtDataTable()
            {
                this.TableName = "ProductsExt";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductsExtDataTable(global::System.Data.DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProductsExtDataTable(SerializationInfo info, StreamingContext context) :
                    base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn => this.columnID;

            public DataColumn AccountsIDColumn => this.columnAccountsID;

            public DataColumn ProductIDColumn => this.columnProductID;

            public DataColumn NameColumn => this.columnName;

            public DataColumn DescriptionColumn => this.columnDescription;

            public DataColumn LongDescriptionColumn => this.columnLongDescription;

            public DataColumn UrlColumn => this.columnUrl;

            public DataColumn PriceColumn => this.columnPrice;

            public DataColumn PriceVATIncludedColumn => this.columnPriceVATIncluded;

            public DataColumn Price1Column => this.columnPrice1;

            public DataColumn Price1VATIncludedColumn => this.columnPrice1VATIncluded;

            public DataColumn Price2Column => this.columnPrice2;

            public DataColumn Price2VATIncludedColumn => this.columnPrice2VATIncluded;

            public DataColumn Price3Column => this.columnPrice3;

            public DataColumn Price3VATIncludedColumn => this.columnPrice3VATIncluded;

            public DataColumn Price4Column => this.columnPrice4;

            public DataColumn Price4VATIncludedColumn => this.columnPrice4VATIncluded;

            public DataColumn TaxRateValueColumn => this.columnTaxRateValue;

            public DataColumn HandlingSurcharge1STColumn => this.columnHandlingSurcharge1ST;

            public DataColumn HandlingSurchargeOthersColumn => this.columnHandlingSurchargeOthers;

            public DataColumn SmallImgFileNameColumn => this.columnSmallImgFileName;

            public DataColumn BigImgFileNameColumn => this.columnBigImgFileName;

            public DataColumn DimensionLengthColumn => this.columnDimensionLength;

            public DataColumn DaysToShipColumn => this.columnDaysToShip;

            public DataColumn MetaKeywordsColumn => this.columnMetaKeywords;

            public DataColumn MetaTitleColumn => this.columnMetaTitle;

            public DataColumn MetaDescriptionColumn => this.columnMetaDescription;

            public DataColumn EcoTaxTIColumn => this.columnEcoTaxTI;

            public DataColumn DiscountPriceColumn => this.columnDiscountPrice;

            public DataColumn ShipPriceColumn => this.columnShipPrice;

            public DataColumn BrandColumn => this.columnBrand;

            public DataColumn DiscountGridCodeColumn => this.columnDiscountGridCode;

            public DataColumn LanguageColumn => this.columnLanguage;

            public DataColumn ValnetiaIDColumn => this.columnValnetiaID;

            public DataColumn CreatedColumn => this.columnCreated;

            public DataColumn ModifiedColumn => this.columnModified;

            public DataColumn SentToValnetiaColumn => this.columnSentToValnetia;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count => this.Rows.Count;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsExtRow this[int index] => ((ProductsExtRow)(this.Rows[index]));

            public event ProductsExtRowChangeEventHandler ProductsExtRowChanging;

            public event ProductsExtRowChangeEventHandler ProductsExtRowChanged;

            public event ProductsExtRowChangeEventHandler ProductsExtRowDeleting;

            public event ProductsExtRowChangeEventHandler ProductsExtRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProductsExtRow(ProductsExtRow row)
            {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsExtRow AddProductsExtRow(int AccountsID, ProductsRow parentProductsRowByProducts_ProductsExt, string Name, string Description, string LongDescription, string Url, double Price, bool PriceVATIncluded, double Price1, bool Price1VATIncluded, double Price2, bool Price2VATIncluded, double Price3, bool Price3VATIncluded, double Price4, bool Price4VATIncluded, double TaxRateValue, double HandlingSurcharge1ST, double HandlingSurchargeOthers, string SmallImgFileName, string BigImgFileName, double DimensionLength, int DaysToShip, string MetaKeywords, string MetaTitle, string MetaDescription, double EcoTaxTI, double DiscountPrice, double ShipPrice, string Brand, string DiscountGridCode, string Language, int ValnetiaID, System.DateTime Created, System.DateTime Modified, System.DateTime SentToValnetia)
            {
                ProductsExtRow rowProductsExtRow = ((ProductsExtRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        AccountsID,
                        null,
                        Name,
                        Description,
                        LongDescription,
                        Url,
                        Price,
                        PriceVATIncluded,
                        Price1,
                        Price1VATIncluded,
                        Price2,
                        Price2VATIncluded,
                        Price3,
                        Price3VATIncluded,
                        Price4,
                        Price4VATIncluded,
                        TaxRateValue,
                        HandlingSurcharge1ST,
                        HandlingSurchargeOthers,
                        SmallImgFileName,
                        BigImgFileName,
                        DimensionLength,
                        DaysToShip,
                        MetaKeywords,
                        MetaTitle,
                        MetaDescription,
                        EcoTaxTI,
                        DiscountPrice,
                        ShipPrice,
                        Brand,
                        DiscountGridCode,
                        Language,
                        ValnetiaID,
                        Created,
                        Modified,
                        SentToValnetia};
                if ((parentProductsRowByProducts_ProductsExt != null))
                {
                    columnValuesArray[2] = parentProductsRowByProducts_ProductsExt[0];
                }
                rowProductsExtRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductsExtRow);
                return rowProductsExtRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsExtRow FindByID(int ID) => ((ProductsExtRow)(this.Rows.Find(new object[] {ID})));

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() => this.Rows.GetEnumerator();

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone()
            {
                ProductsExtDataTable cln = ((ProductsExtDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() => new ProductsExtDataTable();

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnAccountsID = base.Columns["AccountsID"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnLongDescription = base.Columns["LongDescription"];
                this.columnUrl = base.Columns["Url"];
                this.columnPrice = base.Columns["Price"];
                this.columnPriceVATIncluded = base.Columns["PriceVATIncluded"];
                this.columnPrice1 = base.Columns["Price1"];
                this.columnPrice1VATIncluded = base.Columns["Price1VATIncluded"];
                this.columnPrice2 = base.Columns["Price2"];
                this.columnPrice2VATIncluded = base.Columns["Price2VATIncluded"];
                this.columnPrice3 = base.Columns["Price3"];
                this.columnPrice3VATIncluded = base.Columns["Price3VATIncluded"];
                this.columnPrice4 = base.Columns["Price4"];
                this.columnPrice4VATIncluded = base.Columns["Price4VATIncluded"];
                this.columnTaxRateValue = base.Columns["TaxRateValue"];
                this.columnHandlingSurcharge1ST = base.Columns["HandlingSurcharge1ST"];
                this.columnHandlingSurchargeOthers = base.Columns["HandlingSurchargeOthers"];
                this.columnSmallImgFileName = base.Columns["SmallImgFileName"];
                this.columnBigImgFileName = base.Columns["BigImgFileName"];
                this.columnDimensionLength = base.Columns["DimensionLength"];
                this.columnDaysToShip = base.Columns["DaysToShip"];
                this.columnMetaKeywords = base.Columns["MetaKeywords"];
                this.columnMetaTitle = base.Columns["MetaTitle"];
                this.columnMetaDescription = base.Columns["MetaDescription"];
                this.columnEcoTaxTI = base.Columns["EcoTaxTI"];
                this.columnDiscountPrice = base.Columns["DiscountPrice"];
                this.columnShipPrice = base.Columns["ShipPrice"];
                this.columnBrand = base.Columns["Brand"];
                this.columnDiscountGridCode = base.Columns["DiscountGridCode"];
                this.columnLanguage = base.Columns["Language"];
                this.columnValnetiaID = base.Columns["ValnetiaID"];
                this.columnCreated = base.Columns["Created"];
                this.columnModified = base.Columns["Modified"];
                this.columnSentToValnetia = base.Columns["SentToValnetia"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnID);
                this.columnAccountsID = new DataColumn("AccountsID", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnAccountsID);
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnProductID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnDescription);
                this.columnLongDescription = new DataColumn("LongDescription", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnLongDescription);
                this.columnUrl = new DataColumn("Url", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnUrl);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnPrice);
                this.columnPriceVATIncluded = new DataColumn("PriceVATIncluded", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnPriceVATIncluded);
                this.columnPrice1 = new DataColumn("Price1", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnPrice1);
                this.columnPrice1VATIncluded = new DataColumn("Price1VATIncluded", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnPrice1VATIncluded);
                this.columnPrice2 = new DataColumn("Price2", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnPrice2);
                this.columnPrice2VATIncluded = new DataColumn("Price2VATIncluded", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnPrice2VATIncluded);
                this.columnPrice3 = new DataColumn("Price3", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnPrice3);
                this.columnPrice3VATIncluded = new DataColumn("Price3VATIncluded", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnPrice3VATIncluded);
                this.columnPrice4 = new DataColumn("Price4", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnPrice4);
                this.columnPrice4VATIncluded = new DataColumn("Price4VATIncluded", typeof(bool), null, MappingType.Element);
                Columns.Add(this.columnPrice4VATIncluded);
                this.columnTaxRateValue = new DataColumn("TaxRateValue", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnTaxRateValue);
                this.columnHandlingSurcharge1ST = new DataColumn("HandlingSurcharge1ST", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnHandlingSurcharge1ST);
                this.columnHandlingSurchargeOthers = new DataColumn("HandlingSurchargeOthers", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnHandlingSurchargeOthers);
                this.columnSmallImgFileName = new DataColumn("SmallImgFileName", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnSmallImgFileName);
                this.columnBigImgFileName = new DataColumn("BigImgFileName", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnBigImgFileName);
                this.columnDimensionLength = new DataColumn("DimensionLength", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnDimensionLength);
                this.columnDaysToShip = new DataColumn("DaysToShip", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnDaysToShip);
                this.columnMetaKeywords = new DataColumn("MetaKeywords", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnMetaKeywords);
                this.columnMetaTitle = new DataColumn("MetaTitle", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnMetaTitle);
                this.columnMetaDescription = new DataColumn("MetaDescription", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnMetaDescription);
                this.columnEcoTaxTI = new DataColumn("EcoTaxTI", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnEcoTaxTI);
                this.columnDiscountPrice = new DataColumn("DiscountPrice", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnDiscountPrice);
                this.columnShipPrice = new DataColumn("ShipPrice", typeof(double), null, MappingType.Element);
                Columns.Add(this.columnShipPrice);
                this.columnBrand = new DataColumn("Brand", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnBrand);
                this.columnDiscountGridCode = new DataColumn("DiscountGridCode", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnDiscountGridCode);
                this.columnLanguage = new DataColumn("Language", typeof(string), null, MappingType.Element);
                Columns.Add(this.columnLanguage);
                this.columnValnetiaID = new DataColumn("ValnetiaID", typeof(int), null, MappingType.Element);
                Columns.Add(this.columnValnetiaID);
                this.columnCreated = new DataColumn("Created", typeof(System.DateTime), null, MappingType.Element);
                Columns.Add(this.columnCreated);
                this.columnModified = new DataColumn("Modified", typeof(System.DateTime), null, MappingType.Element);
                Columns.Add(this.columnModified);
                this.columnSentToValnetia = new DataColumn("SentToValnetia", typeof(System.DateTime), null, MappingType.Element);
                Columns.Add(this.columnSentToValnetia);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AutoIncrementSeed = -1;
                this.columnID.AutoIncrementStep = -1;
                this.columnID.AllowDBNull = false;
                this.columnID.ReadOnly = true;
                this.columnID.Unique = true;
                this.columnAccountsID.AllowDBNull = false;
                this.columnProductID.AllowDBNull = false;
                this.columnName.MaxLength = 100;
                this.columnDescription.MaxLength = 1073741823;
                this.columnLongDescription.MaxLength = 1073741823;
                this.columnUrl.MaxLength = 255;
                this.columnSmallImgFileName.MaxLength = 100;
                this.columnBigImgFileName.MaxLength = 100;
                this.columnMetaKeywords.MaxLength = 200;
                this.columnMetaTitle.MaxLength = 100;
                this.columnMetaDescription.MaxLength = 200;
                this.columnBrand.MaxLength = 50;
                this.columnDiscountGridCode.MaxLength = 6;
                this.columnLanguage.MaxLength = 10;
                this.columnCreated.AllowDBNull = false;
                this.columnModified.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsExtRow NewProductsExtRow() => ((ProductsExtRow)(this.NewRow()));

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ProductsExtRow(builder);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() => typeof(ProductsExtRow);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.ProductsExtRowChanged != null))
                {
                    this.ProductsExtRowChanged(this, new ProductsExtRowChangeEvent(((ProductsExtRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.ProductsExtRowChanging != null))
                {
                    this.ProductsExtRowChanging(this, new ProductsExtRowChangeEvent(((ProductsExtRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.ProductsExtRowDeleted != null))
                {
                    this.ProductsExtRowDeleted(this, new ProductsExtRowChangeEvent(((ProductsExtRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.ProductsExtRowDeleting != null))
                {
                    this.ProductsExtRowDeleting(this, new ProductsExtRowChangeEvent(((ProductsExtRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProductsExtRow(ProductsExtRow row)
            {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs)
            {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                ProductDataSet ds = new ProductDataSet();
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ProductsExtDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace))
                {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try
                    {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                        {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length))
                            {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); )
                                {
                                    ;
                                }
                                if ((s1.Position == s1.Length))
                                {
                                    return type;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if ((s1 != null))
                        {
                            s1.Close();
                        }
                        if ((s2 != null))
                        {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        #endregion

        #region Datarow 'Products'

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProductsRow : DataRow
        {

            private ProductsDataTable tableProducts;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductsRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableProducts = ((ProductsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID
            {
                get => ((int)(this[this.tableProducts.IDColumn]));
                set => this[this.tableProducts.IDColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AccountsID
            {
                get => ((int)(this[this.tableProducts.AccountsIDColumn]));
                set => this[this.tableProducts.AccountsIDColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemSKU
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProducts.ItemSKUColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ItemSKU\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.ItemSKUColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QuantityInStock
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableProducts.QuantityInStockColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'QuantityInStock\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.QuantityInStockColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QuantityReorder
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableProducts.QuantityReorderColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'QuantityReorder\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.QuantityReorderColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Weight
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProducts.WeightColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Weight\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.WeightColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DimensionHeight
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProducts.DimensionHeightColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DimensionHeight\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.DimensionHeightColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DimensionWidth
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProducts.DimensionWidthColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DimensionWidth\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.DimensionWidthColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DimensionLength
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProducts.DimensionLengthColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DimensionLength\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.DimensionLengthColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowInStockNote
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProducts.ShowInStockNoteColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ShowInStockNote\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.ShowInStockNoteColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowStockLevel
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProducts.ShowStockLevelColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ShowStockLevel\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.ShowStockLevelColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Show4OutOfStockonly
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProducts.Show4OutOfStockonlyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Show4OutOfStockonly\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.Show4OutOfStockonlyColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SaleIfOutOfStock
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProducts.SaleIfOutOfStockColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'SaleIfOutOfStock\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.SaleIfOutOfStockColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowDaysToship
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProducts.ShowDaysToshipColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ShowDaysToship\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.ShowDaysToshipColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Category1Name
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProducts.Category1NameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Category1Name\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.Category1NameColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Category2Name
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProducts.Category2NameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Category2Name\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.Category2NameColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Category3Name
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProducts.Category3NameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Category3Name\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.Category3NameColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ValnetiaID
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableProducts.ValnetiaIDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ValnetiaID\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.ValnetiaIDColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Created
            {
                get => ((System.DateTime)(this[this.tableProducts.CreatedColumn]));
                set => this[this.tableProducts.CreatedColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Modified
            {
                get => ((System.DateTime)(this[this.tableProducts.ModifiedColumn]));
                set => this[this.tableProducts.ModifiedColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime SentToValnetia
            {
                get
                {
                    try
                    {
                        return ((System.DateTime)(this[this.tableProducts.SentToValnetiaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'SentToValnetia\' in table \'Products\' is DBNull.", e);
                    }
                }
                set => this[this.tableProducts.SentToValnetiaColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID
            {
                get => ((int)(this[this.tableProducts.ProductIDColumn]));
                set => this[this.tableProducts.ProductIDColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProducts.NameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Name\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.NameColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProducts.DescriptionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Description\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.DescriptionColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LongDescription
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProducts.LongDescriptionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'LongDescription\' in table \'Products\' is DBNull.", e);
                    }
                }

                set => this[this.tableProducts.LongDescriptionColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemSKUNull() => this.IsNull(this.tableProducts.ItemSKUColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemSKUNull()
            {
                this[this.tableProducts.ItemSKUColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQuantityInStockNull() => this.IsNull(this.tableProducts.QuantityInStockColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQuantityInStockNull()
            {
                this[this.tableProducts.QuantityInStockColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQuantityReorderNull() => this.IsNull(this.tableProducts.QuantityReorderColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQuantityReorderNull()
            {
                this[this.tableProducts.QuantityReorderColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWeightNull() => this.IsNull(this.tableProducts.WeightColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWeightNull()
            {
                this[this.tableProducts.WeightColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDimensionHeightNull() => this.IsNull(this.tableProducts.DimensionHeightColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDimensionHeightNull()
            {
                this[this.tableProducts.DimensionHeightColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDimensionWidthNull() => this.IsNull(this.tableProducts.DimensionWidthColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDimensionWidthNull()
            {
                this[this.tableProducts.DimensionWidthColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDimensionLengthNull() => this.IsNull(this.tableProducts.DimensionLengthColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDimensionLengthNull()
            {
                this[this.tableProducts.DimensionLengthColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowInStockNoteNull() => this.IsNull(this.tableProducts.ShowInStockNoteColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowInStockNoteNull()
            {
                this[this.tableProducts.ShowInStockNoteColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowStockLevelNull() => this.IsNull(this.tableProducts.ShowStockLevelColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowStockLevelNull()
            {
                this[this.tableProducts.ShowStockLevelColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShow4OutOfStockonlyNull() => this.IsNull(this.tableProducts.Show4OutOfStockonlyColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShow4OutOfStockonlyNull()
            {
                this[this.tableProducts.Show4OutOfStockonlyColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSaleIfOutOfStockNull() => this.IsNull(this.tableProducts.SaleIfOutOfStockColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSaleIfOutOfStockNull()
            {
                this[this.tableProducts.SaleIfOutOfStockColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowDaysToshipNull() => this.IsNull(this.tableProducts.ShowDaysToshipColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowDaysToshipNull()
            {
                this[this.tableProducts.ShowDaysToshipColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCategory1NameNull() => this.IsNull(this.tableProducts.Category1NameColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCategory1NameNull()
            {
                this[this.tableProducts.Category1NameColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCategory2NameNull() => this.IsNull(this.tableProducts.Category2NameColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCategory2NameNull()
            {
                this[this.tableProducts.Category2NameColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCategory3NameNull() => this.IsNull(this.tableProducts.Category3NameColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCategory3NameNull()
            {
                this[this.tableProducts.Category3NameColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValnetiaIDNull() => this.IsNull(this.tableProducts.ValnetiaIDColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValnetiaIDNull()
            {
                this[this.tableProducts.ValnetiaIDColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSentToValnetiaNull() => this.IsNull(this.tableProducts.SentToValnetiaColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSentToValnetiaNull()
            {
                this[this.tableProducts.SentToValnetiaColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() => this.IsNull(this.tableProducts.NameColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull()
            {
                this[this.tableProducts.NameColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() => this.IsNull(this.tableProducts.DescriptionColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull()
            {
                this[this.tableProducts.DescriptionColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongDescriptionNull() => this.IsNull(this.tableProducts.LongDescriptionColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongDescriptionNull()
            {
                this[this.tableProducts.LongDescriptionColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsExtRow[] GetProductsExtRows()
            {
                if ((this.Table.ChildRelations["Products_ProductsExt"] == null))
                {
                    return new ProductsExtRow[0];
                }
                else
                {
                    return ((ProductsExtRow[])(this.GetChildRows(this.Table.ChildRelations["Products_ProductsExt"])));
                }
            }
        }

        #endregion

        #region Datarow 'ProductsExt'
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProductsExtRow : DataRow
        {

            private ProductsExtDataTable tableProductsExt;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductsExtRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableProductsExt = ((ProductsExtDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID
            {
                get => ((int)(this[this.tableProductsExt.IDColumn]));
                set => this[this.tableProductsExt.IDColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AccountsID
            {
                get => ((int)(this[this.tableProductsExt.AccountsIDColumn]));
                set => this[this.tableProductsExt.AccountsIDColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID
            {
                get => ((int)(this[this.tableProductsExt.ProductIDColumn]));
                set => this[this.tableProductsExt.ProductIDColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.NameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Name\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.NameColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.DescriptionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Description\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.DescriptionColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LongDescription
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.LongDescriptionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'LongDescription\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.LongDescriptionColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Url
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.UrlColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Url\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.UrlColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Price
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.PriceColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.PriceColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PriceVATIncluded
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProductsExt.PriceVATIncludedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'PriceVATIncluded\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.PriceVATIncludedColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Price1
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.Price1Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price1\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.Price1Column] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Price1VATIncluded
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProductsExt.Price1VATIncludedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price1VATIncluded\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.Price1VATIncludedColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Price2
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.Price2Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price2\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.Price2Column] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Price2VATIncluded
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProductsExt.Price2VATIncludedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price2VATIncluded\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.Price2VATIncludedColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Price3
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.Price3Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price3\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.Price3Column] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Price3VATIncluded
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProductsExt.Price3VATIncludedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price3VATIncluded\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.Price3VATIncludedColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Price4
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.Price4Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price4\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.Price4Column] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Price4VATIncluded
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableProductsExt.Price4VATIncludedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price4VATIncluded\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.Price4VATIncludedColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TaxRateValue
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.TaxRateValueColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'TaxRateValue\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.TaxRateValueColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double HandlingSurcharge1ST
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.HandlingSurcharge1STColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HandlingSurcharge1ST\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.HandlingSurcharge1STColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double HandlingSurchargeOthers
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.HandlingSurchargeOthersColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'HandlingSurchargeOthers\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.HandlingSurchargeOthersColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmallImgFileName
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.SmallImgFileNameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'SmallImgFileName\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.SmallImgFileNameColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BigImgFileName
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.BigImgFileNameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'BigImgFileName\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.BigImgFileNameColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DimensionLength
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.DimensionLengthColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DimensionLength\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.DimensionLengthColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DaysToShip
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableProductsExt.DaysToShipColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DaysToShip\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.DaysToShipColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MetaKeywords
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.MetaKeywordsColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'MetaKeywords\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.MetaKeywordsColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MetaTitle
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.MetaTitleColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'MetaTitle\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.MetaTitleColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MetaDescription
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.MetaDescriptionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'MetaDescription\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.MetaDescriptionColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EcoTaxTI
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.EcoTaxTIColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'EcoTaxTI\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.EcoTaxTIColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DiscountPrice
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.DiscountPriceColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DiscountPrice\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.DiscountPriceColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ShipPrice
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableProductsExt.ShipPriceColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ShipPrice\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.ShipPriceColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Brand
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.BrandColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Brand\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.BrandColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DiscountGridCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.DiscountGridCodeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DiscountGridCode\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.DiscountGridCodeColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Language
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableProductsExt.LanguageColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Language\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.LanguageColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ValnetiaID
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableProductsExt.ValnetiaIDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ValnetiaID\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }

                set => this[this.tableProductsExt.ValnetiaIDColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Created
            {
                get => ((System.DateTime)(this[this.tableProductsExt.CreatedColumn]));
                set => this[this.tableProductsExt.CreatedColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Modified
            {
                get => ((System.DateTime)(this[this.tableProductsExt.ModifiedColumn]));
                set => this[this.tableProductsExt.ModifiedColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime SentToValnetia
            {
                get
                {
                    try
                    {
                        return ((System.DateTime)(this[this.tableProductsExt.SentToValnetiaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'SentToValnetia\' in table \'ProductsExt\' is DBNull.", e);
                    }
                }
                set => this[this.tableProductsExt.SentToValnetiaColumn] = value;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsRow ProductsRow
            {
                get => ((ProductsRow)(this.GetParentRow(this.Table.ParentRelations["Products_ProductsExt"])));
                set => this.SetParentRow(value, this.Table.ParentRelations["Products_ProductsExt"]);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() => this.IsNull(this.tableProductsExt.NameColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull()
            {
                this[this.tableProductsExt.NameColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() => this.IsNull(this.tableProductsExt.DescriptionColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull()
            {
                this[this.tableProductsExt.DescriptionColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongDescriptionNull() => this.IsNull(this.tableProductsExt.LongDescriptionColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongDescriptionNull()
            {
                this[this.tableProductsExt.LongDescriptionColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUrlNull() => this.IsNull(this.tableProductsExt.UrlColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUrlNull()
            {
                this[this.tableProductsExt.UrlColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriceNull() => this.IsNull(this.tableProductsExt.PriceColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriceNull()
            {
                this[this.tableProductsExt.PriceColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriceVATIncludedNull() => this.IsNull(this.tableProductsExt.PriceVATIncludedColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriceVATIncludedNull()
            {
                this[this.tableProductsExt.PriceVATIncludedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrice1Null() => this.IsNull(this.tableProductsExt.Price1Column);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrice1Null()
            {
                this[this.tableProductsExt.Price1Column] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrice1VATIncludedNull() => this.IsNull(this.tableProductsExt.Price1VATIncludedColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrice1VATIncludedNull()
            {
                this[this.tableProductsExt.Price1VATIncludedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrice2Null() => this.IsNull(this.tableProductsExt.Price2Column);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrice2Null()
            {
                this[this.tableProductsExt.Price2Column] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrice2VATIncludedNull() => this.IsNull(this.tableProductsExt.Price2VATIncludedColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrice2VATIncludedNull()
            {
                this[this.tableProductsExt.Price2VATIncludedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrice3Null() => this.IsNull(this.tableProductsExt.Price3Column);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrice3Null()
            {
                this[this.tableProductsExt.Price3Column] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrice3VATIncludedNull() => this.IsNull(this.tableProductsExt.Price3VATIncludedColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrice3VATIncludedNull()
            {
                this[this.tableProductsExt.Price3VATIncludedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrice4Null() => this.IsNull(this.tableProductsExt.Price4Column);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrice4Null()
            {
                this[this.tableProductsExt.Price4Column] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrice4VATIncludedNull() => this.IsNull(this.tableProductsExt.Price4VATIncludedColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrice4VATIncludedNull()
            {
                this[this.tableProductsExt.Price4VATIncludedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxRateValueNull() => this.IsNull(this.tableProductsExt.TaxRateValueColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxRateValueNull()
            {
                this[this.tableProductsExt.TaxRateValueColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHandlingSurcharge1STNull() => this.IsNull(this.tableProductsExt.HandlingSurcharge1STColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHandlingSurcharge1STNull()
            {
                this[this.tableProductsExt.HandlingSurcharge1STColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHandlingSurchargeOthersNull() => this.IsNull(this.tableProductsExt.HandlingSurchargeOthersColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHandlingSurchargeOthersNull()
            {
                this[this.tableProductsExt.HandlingSurchargeOthersColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmallImgFileNameNull() => this.IsNull(this.tableProductsExt.SmallImgFileNameColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmallImgFileNameNull()
            {
                this[this.tableProductsExt.SmallImgFileNameColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBigImgFileNameNull() => this.IsNull(this.tableProductsExt.BigImgFileNameColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBigImgFileNameNull()
            {
                this[this.tableProductsExt.BigImgFileNameColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDimensionLengthNull() => this.IsNull(this.tableProductsExt.DimensionLengthColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDimensionLengthNull()
            {
                this[this.tableProductsExt.DimensionLengthColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaysToShipNull() => this.IsNull(this.tableProductsExt.DaysToShipColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaysToShipNull()
            {
                this[this.tableProductsExt.DaysToShipColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMetaKeywordsNull() => this.IsNull(this.tableProductsExt.MetaKeywordsColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMetaKeywordsNull()
            {
                this[this.tableProductsExt.MetaKeywordsColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMetaTitleNull() => this.IsNull(this.tableProductsExt.MetaTitleColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMetaTitleNull()
            {
                this[this.tableProductsExt.MetaTitleColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMetaDescriptionNull() => this.IsNull(this.tableProductsExt.MetaDescriptionColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMetaDescriptionNull()
            {
                this[this.tableProductsExt.MetaDescriptionColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEcoTaxTINull() => this.IsNull(this.tableProductsExt.EcoTaxTIColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEcoTaxTINull()
            {
                this[this.tableProductsExt.EcoTaxTIColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiscountPriceNull() => this.IsNull(this.tableProductsExt.DiscountPriceColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiscountPriceNull()
            {
                this[this.tableProductsExt.DiscountPriceColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShipPriceNull() => this.IsNull(this.tableProductsExt.ShipPriceColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShipPriceNull()
            {
                this[this.tableProductsExt.ShipPriceColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBrandNull() => this.IsNull(this.tableProductsExt.BrandColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBrandNull()
            {
                this[this.tableProductsExt.BrandColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiscountGridCodeNull() => this.IsNull(this.tableProductsExt.DiscountGridCodeColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiscountGridCodeNull()
            {
                this[this.tableProductsExt.DiscountGridCodeColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLanguageNull() => this.IsNull(this.tableProductsExt.LanguageColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLanguageNull()
            {
                this[this.tableProductsExt.LanguageColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValnetiaIDNull() => this.IsNull(this.tableProductsExt.ValnetiaIDColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValnetiaIDNull()
            {
                this[this.tableProductsExt.ValnetiaIDColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSentToValnetiaNull() => this.IsNull(this.tableProductsExt.SentToValnetiaColumn);

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSentToValnetiaNull()
            {
                this[this.tableProductsExt.SentToValnetiaColumn] = System.Convert.DBNull;
            }
        }
        
        #endregion

        public delegate void ProductsRowChangeEventHandler(object sender, ProductsRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProductsRowChangeEvent : EventArgs
        {

            private ProductsRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsRowChangeEvent(ProductsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsRow Row => this.eventRow;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action => this.eventAction;
        }

        public delegate void ProductsExtRowChangeEventHandler(object sender, ProductsExtRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProductsExtRowChangeEvent : EventArgs
        {
            private ProductsExtRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsExtRowChangeEvent(ProductsExtRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductsExtRow Row => this.eventRow;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action => this.eventAction;
        }
    }
}
