using System.Collections;
using System.ComponentModel.Design;

using IxdeNia.Sys.ITCCollection;

namespace IxdeNia.Sys.ComposantModel.ITCDesign {
	/// <summary>
	/// Éditeur ITC de type collection.
	/// </summary>
	public class ITCCollectionEditor : CollectionEditor {
		/// <inheritdoc cref="CollectionEditor.CollectionEditor(System.Type)"/>
		public ITCCollectionEditor( System.Type type ) : base( type ) {
		}
		/// <inheritdoc cref="CollectionEditor.SetItems(object, object[])"/>
		protected override object SetItems( object editValue , object[] value ) {
			/*	La modification supprime le comportement imposé des valeurs à modifier en tableau (CollectionType[]).
				Un type attendu en IList est maintenant acceptable. (Ex.: ArrayList pour les collections de type IList pour ITC)
			 */
			if( editValue is IITCMethodList collection ) {
				// Neither local is read afterwards; the items are refilled from value alone.
				int length = GetItems( editValue ).Length, addEditSrcLength = value.Length;

				// A value that implements IITCMethodList but not IList is returned unchanged, so
				// the edit is discarded without error.
				if( !( editValue is IList collectionRef ) )
					return editValue;

				// The same instance is cleared and refilled rather than replaced, so whatever
				// holds this collection keeps its reference.
				collection.Clear( false );
				AddRangeElements(collectionRef, value);

				return editValue;
			}
			// Every other collection type keeps the base editor's behaviour.
			return base.SetItems( editValue , value );
		}
		/// <summary>
		/// Ajoute les éléments 
		/// </summary>
		/// <param name="editValue"></param>
		/// <param name="value"></param>
		protected virtual void AddRangeElements( IList editValue , object[] value ) {
			for( int i = 0 ; i < value.Length ; i++ )
				editValue.Add( value[i] );
		}
	}
}
