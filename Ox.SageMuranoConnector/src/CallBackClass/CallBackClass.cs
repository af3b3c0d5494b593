/*
 * Four serializable map-entity callbacks that adjust product entities as Sage Murano rows are
 * mapped, each tagged with a numeric callback id. In each one the begin hook returns OK and the
 * end hook does nothing, so all of the work happens in the per-row hook. The category callback
 * copies the family code and can build a category path. The facets callback calls a helper when
 * enabled, and the bundle callback imports bundled items for pack rows, carrying an option type
 * name from one pack row to the next. The discount callback returns a zero result.
 */
using System;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using System.Data;
using IxdeNia.Sys.ITCData.Utils;
using Ox.Sys.OxServices.Helpers;
using OxConnectorEntity;
using OxConnectorEntity.CallBack;
using Ox.SageConnector.CallBackClass;
using Ox.WinApplicationServices.WinEntity;
using Ox.CommonApplicationServices;
using IxdeNia.Sys.Utils;
using Ox.SageMuranoConnector.Helper;

namespace Ox.SageMuranoConnector.CallBackClass {
	[CallBackId(1)]
	[Serializable()]
	internal class ItemCategoryCallBack: AbstractMapEntityCallBack, Ox.SageConnector.CallBackClass.ISageCallBack {
		const string cst_CategoryDesc = "CategoryDesc";
		const string cst_SubCategoryDesc = "SubCategoryDesc";
		/// <summary>
		/// Because this field is NonSerialized, it is null after deserialization until it is
		/// assigned again through the interface setter.
		/// </summary>
		[NonSerialized()]
		private IOxdbProviderConnection connection = null;

		IOxdbProviderConnection Ox.SageConnector.CallBackClass.ISageCallBack.Connection {
			set { connection = value; }
		}

		private bool _setCategories;

		public bool SetCategory {
			get { return _setCategories; }
		}
		
		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args) {
			DataPlugProductEntity pod = (DataPlugProductEntity)args.CurrentEntity;

			// The same family code goes into both FamilyName and ExternalCategoryID in one chained
			// assignment.
			pod.FamilyName = pod.ExternalCategoryID = DBUtils.Cast<string>(args.CurrentRow["CodigoFamilia"]);

			// This is only true when the public constructor was given true; the internal
			// parameterless constructor leaves it false.
			if (_setCategories){
				string catName = DBUtils.Cast<string>(args.CurrentRow["CategoryName"]);
				if (!STRUtils.IsNullOrEmpty(catName)){
					pod.Category1.Name = catName;
				}

				// The subcategory is appended with a backslash, so CategoryName "Tools" and
				// SubCategoryName "Hand" give "Tools\Hand". If the category is empty, "\Hand" is
				// appended to whatever name Category1 already held.
				catName = DBUtils.Cast<string>(args.CurrentRow["SubCategoryName"]);
				if (!STRUtils.IsNullOrEmpty(catName)) {
					pod.Category1.Name += "\\" + catName;
				}
			}

			return ResultServiceHelper.NewResultOK();
		}

		public override bool IsSerializable {
			get { return true; }
		}

		protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args) {
			return ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args) {
		}

		/// <summary>
		/// This leaves category-path building off, so rows only get the family code.
		/// </summary>
		internal ItemCategoryCallBack() { }

		public ItemCategoryCallBack(bool setCategories) {
			_setCategories = setCategories;
		}
	}

	[CallBackId(19)]
	[Serializable()]
	public sealed class ItemDiscountRulesCallBack : AbstractMapEntityCallBack, Ox.SageConnector.CallBackClass.ISageCallBack {
		#region Connection
		[NonSerialized()]
		private IOxdbProviderConnection connection = null;

		IOxdbProviderConnection Ox.SageConnector.CallBackClass.ISageCallBack.Connection {
			set { connection = value; }
		}
		#endregion

		private bool _importDiscountRules;
		public bool ImportDiscountRules {
			get { return _importDiscountRules; }
		}

		private bool _showStrikethrouhgPrices;
		public bool ShowStrikethrouhgPrices {
			get { return _showStrikethrouhgPrices; }
		}

		/// <summary>
		/// Returns a data result of 0 without reading args; the protected override below forwards
		/// to this method.
		/// </summary>
		public IDataResult<double> DoOnCallBack(IMapEntityCallBackArgs args){
			return new DataResultService<double>(0);
		}
		
		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args){
			return this.DoOnCallBack(args);
		}

		public override bool IsSerializable {
			get { return true; }
		}

		protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args) {
			return ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args) {
		}

		internal ItemDiscountRulesCallBack() { }

		public ItemDiscountRulesCallBack(bool importDiscountRules, bool showStrikethrouhgPrices){
			_importDiscountRules = importDiscountRules;
			_showStrikethrouhgPrices = showStrikethrouhgPrices;
		}
		/// <summary>
		/// Public counterpart to the explicit ISageCallBack.Connection setter, assigning the same
		/// field.
		/// </summary>
		public void SetConnection(IOxdbProviderConnection connection) {
			this.connection = connection;
		}
	}

	[CallBackId(2)]
	[Serializable()]
	public sealed class ItemFacetsCallBack : AbstractMapEntityCallBack, Ox.SageConnector.CallBackClass.ISageCallBack {
		#region Connection
		[NonSerialized()]
		private IOxdbProviderConnection connection = null;

		IOxdbProviderConnection Ox.SageConnector.CallBackClass.ISageCallBack.Connection {
			set { connection = value; }
		}
		#endregion

		private bool _import;
		public bool Import {
			get { return _import; }
			// Unlike the other callbacks' flags, this one can be changed after construction, and
			// the next row sees the new value.
			set { _import = value; }
		}

		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args){
			if(_import) {
				InnerServicesHelper.ImportFacets((DataPlugProductEntity)args.CurrentEntity);
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override bool IsSerializable {
			get { return true; }
		}

		protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args) {
			return ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args) {
		}

		/// <summary>
		/// There is no parameterless constructor, so every instance states whether facets are
		/// imported.
		/// </summary>
		public ItemFacetsCallBack(bool import) {
			_import = import;
		}
	}

	[CallBackId(0)]
	[Serializable()]
	public sealed class ItemBundleCallBack : AbstractMapEntityCallBack, Ox.SageConnector.CallBackClass.ISageCallBack {
		#region Connection
		[NonSerialized()]
		private IOxdbProviderConnection connection = null;

		IOxdbProviderConnection Ox.SageConnector.CallBackClass.ISageCallBack.Connection {
			set { connection = value; }
		}
		#endregion

		[NonSerialized()]
		private string _optionTypeName;

		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args){
			DataPlugProductEntity pod = (DataPlugProductEntity)args.CurrentEntity;
			// The row is wrapped in a one-element array, and only row[0] is read.
			DataRow[] row = new DataRow[]{args.CurrentRow};
			// A row counts as a pack only when both option value codes are null or empty and Lote_
			// equals -1. FormulaLote then supplies the pack id.
			if (STRUtils.IsNullOrEmpty(DBUtils.Cast<string>(row[0]["OPTIONVALUE1CODE"])) &&
				STRUtils.IsNullOrEmpty(DBUtils.Cast<string>(row[0]["OPTIONVALUE2CODE"])) &&
				DBUtils.Cast<short>(row[0]["Lote_"]) == -1 ){
				pod.SageMuranoPackID = DBUtils.Cast<short>(row[0]["FormulaLote"]);	
				IDataResult<string> result = InnerServicesHelper.ImportBundledItems(pod, pod.SageMuranoPackID, _optionTypeName);
				// On error, the helper's result is returned unchanged and the previous option type
				// name is kept.
				if (result.IsError){
					return result;
				}
				_optionTypeName = result.Data;
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override bool IsSerializable {
			get { return true; }
		}

		protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args) {
			return ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args) {
		}

		public ItemBundleCallBack() { }
	}
}
