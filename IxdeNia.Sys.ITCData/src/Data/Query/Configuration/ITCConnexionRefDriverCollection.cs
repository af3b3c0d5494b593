/*
 * Collection of connection entries keyed by Name, with duplicate keys set to raise an error. It
 * also implements the generic interface explicitly so callers can work with IITCConnexionRefDriver
 * values.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration {
	using System.Collections.Generic;
	using System.Configuration;
	using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
	using IxdeNia.Sys.Config;
	using IxdeNia.Sys.Utils.Classes.Configuration;


	public sealed class ITCConnexionRefDriverCollection : ITCConfigurationElementCollection<ITCConnexionRefDriver>, IITCConnexionRefDriverCollection {

		static ITCConnexionRefDriverCollection() {
		}

		/// <summary>
		/// Returning true makes adding a second element with an existing Name fail rather than
		/// replace the first.
		/// </summary>
		protected override bool ThrowOnDuplicate { get { return true; } }

		protected override object GetElementKey(ITCConnexionRefDriver element) {
			return element.Name;
		}

		IITCConnexionRefDriver IITCConfigurationElementCollection<IITCConnexionRefDriver>.this[int index] {
			get {
				return base[index];
			}
			set {
				// Validate runs before the cast. An item whose class is not ITCConnexionRefDriver
				// would otherwise fail the cast with InvalidCastException.
				Validate(value);
				base[index] = (ITCConnexionRefDriver)value;
			}
		}

		IITCConnexionRefDriver IITCConfigurationElementCollection<IITCConnexionRefDriver>.GetElementByKey(object key) {
			return base.GetElementByKey(key);
		}

		void IITCConfigurationElementCollection<IITCConnexionRefDriver>.Add(IITCConnexionRefDriver item) {
			Validate(item);
			base.Add((ITCConnexionRefDriver)item);
		}

		void IITCConfigurationElementCollection<IITCConnexionRefDriver>.Clear() {
			base.Clear();
		}

		/// <summary>
		/// Removal is by the concrete element after the same validation and cast as Add.
		/// </summary>
		void IITCConfigurationElementCollection<IITCConnexionRefDriver>.Remove(IITCConnexionRefDriver item) {
			Validate(item);
			base.Remove((ITCConnexionRefDriver)item);
		}
	}
}
