/*
 * Shows message boxes owned by a throwaway 1x1 form rather than by the caller's form. NewForm
 * walks the owner chain to a form with a live handle and hangs the small form under it. It applies
 * TopMost and ShowInTaskbar from the MessageBoxStyle flags. Each Show or ShowTopMost overload
 * creates that form, passes it as the box owner, and frees it in a finally block, so the helper
 * form goes away even when MessageBox.Show throws.
 */
using System.Windows.Forms;
using System.Drawing;

using IxdeNia.Sys.Utils;

namespace DordeVel.Helpers {
	public static class WFMessageBoxUtils {
		/// <summary>
		/// Returns the first form with a created handle, starting at the given form and moving up
		/// through Owner; it returns null when none qualifies or the argument is null.
		/// </summary>
		private static Form FindOwner(Form Owner ) {
			Form result = Owner;
			for (; result != null; result = result.Owner)
				if (result.IsHandleCreated) break;
			return result;
		}
		internal static Form NewForm(Form Owner,MessageBoxStyle style ) {
			Form form1 = FindOwner(Owner);
			// With no handled form in the chain, null is returned and MessageBox.Show gets a null
			// owner.
			if (form1 != null) {
				Form form2 = new Form();
				form2.Owner = form1;
				form2.Size = new Size(1, 1);
				form2.StartPosition = FormStartPosition.Manual;
				Rectangle bounds = SystemInformation.VirtualScreen;
				form2.Location = new Point(bounds.Bottom + 10, bounds.Right + 10);
				form2.Show(); // If we do not to this step, the messagebox could be first to shown.
				form2.Focus();
				form2.BringToFront();
				// Each flag is tested by masking, so a style like TopMost|ShowInTaskbar sets both
				// properties, and None clears both.
				form2.TopMost = ((style & MessageBoxStyle.TopMost) == MessageBoxStyle.TopMost);
				form2.ShowInTaskbar = ((style & MessageBoxStyle.ShowInTaskbar) == MessageBoxStyle.ShowInTaskbar);
				return form2;
			}
			return null;
		}

		public static DialogResult Show(Form owner, string message ) {
			return Show(message,string.Empty,MessageBoxButtons.OK,MessageBoxStyle.TopMost);
		}
		public static DialogResult Show(string message, string title) {
			return Show((Form)null, message, title);
		}
		public static DialogResult Show(Form owner, string message, string title) {
			return Show(owner, message, title, MessageBoxButtons.OK, MessageBoxStyle.TopMost);
		}
		public static DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxStyle style) {
			return Show(null, message, title, buttons, icon, style);
		}

		public static DialogResult ShowTopMost(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton ) {
			return ShowTopMost(null, message, title, buttons, icon, defaultButton);
		}
		/// <summary>
		/// Unlike the other overloads, this one forwards the default button and always uses the
		/// TopMost style.
		/// </summary>
		public static DialogResult ShowTopMost(Form owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton ) {
			Form tempForm = NewForm(owner,MessageBoxStyle.TopMost);
			try {
				return MessageBox.Show(tempForm, message, title, buttons, icon, defaultButton);
			}	finally {ClassUtils.FreeObject(tempForm);}
		}
		
		/// <summary>
		/// A MessageBox with TopMost to yes.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="message"></param>
		/// <param name="title"></param>
		/// <param name="buttons"></param>
		/// <param name="icon"></param>
		/// <returns></returns>
		public static DialogResult ShowTopMost(Form owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon) {
			// Goes through the style-based overload with the style fixed to TopMost, so no default
			// button is passed.
			return Show(owner, message, title, buttons, icon,MessageBoxStyle.TopMost);
		}
		public static DialogResult ShowTopMost(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon) {
			return Show(message,title,buttons,icon,MessageBoxStyle.TopMost);
		}
		public static DialogResult Show(Form owner, string message, string title, MessageBoxButtons buttons,MessageBoxIcon icon, MessageBoxStyle style) {
			Form tempForm = NewForm(owner,style);
			try {
				return MessageBox.Show(tempForm, message, title, buttons, icon);
			}	finally {ClassUtils.FreeObject(tempForm);}
		}
		public static DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxStyle style) {
			return Show(null, message, title, buttons, style);
		}
		// Attention PB with MessageBoxOptions -> bad style accordeon
		public static DialogResult Show(Form owner, string message, string title, MessageBoxButtons buttons, MessageBoxStyle style) {
			Form tempForm = NewForm(owner,style);
			try {
				return MessageBox.Show(tempForm, message, title, buttons);
			}	finally {ClassUtils.FreeObject(tempForm);}
		}
	}
}
