using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DordeVel.UI
{
    /// <summary>
    /// User control that shows one entity: NewEntity asks the subclass for a fresh entity
    /// (OnNewEntity) and binds its controls to it (OnBindindControls) through one BindingSource.
    /// </summary>
    [ToolboxItem(false)]
    public class OxViewUserControl : OxUserControl
    {
        private BindingSource bindingSourceEntity = new BindingSource();

        [Browsable(false)]
        public object Entity
        {
            get { return bindingSourceEntity.DataSource; }
        }

        /// <summary>
        /// Replaces the shown entity by the one OnNewEntity gives and binds the controls to it.
        /// </summary>
        public void NewEntity()
        {
            bindingSourceEntity.DataSource = OnNewEntity(EventArgs.Empty);
            RefreshBinding();
        }

        /// <summary>
        /// Drops the bindings to the entity and lets the subclass bind its controls again.
        /// </summary>
        public void RefreshBinding()
        {
            ClearBindings(this);
            OnBindindControls(new EntityViewEventArgs(bindingSourceEntity));
        }

        private void ClearBindings(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                for (int i = c.DataBindings.Count - 1; i >= 0; i--)
                    if (c.DataBindings[i].DataSource == bindingSourceEntity)
                        c.DataBindings.RemoveAt(i);
                ClearBindings(c);
            }
        }

        protected virtual object OnNewEntity(EventArgs e)
        {
            return null;
        }

        protected virtual void OnBindindControls(EntityViewEventArgs e)
        {
        }

        protected override void ExpliciteDipose()
        {
            try
            {
                bindingSourceEntity.Dispose();
            }
            finally
            {
                base.ExpliciteDipose();
            }
        }
    }
}
