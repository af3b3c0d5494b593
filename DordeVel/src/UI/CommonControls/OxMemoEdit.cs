/*
 * Plain DevExpress MemoEdit subclass; the constructor adds nothing.
 */
using DevExpress.XtraEditors;

namespace DordeVel.UI.CommonControls
{
	public class OxMemoEdit : DevExpress.XtraEditors.MemoEdit
	{
		public OxMemoEdit()
		{
		}
	}
}
