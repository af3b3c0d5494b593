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
        /// Drops the bindings to the entity and lets the subclass bind its controls again, through
        /// a new BindingSource over the entity held now.
        /// </summary>
        public void RefreshBinding()
        {
            ClearBindings(this);
            // A control off the tree (on a tab page taken out) keeps its binding: the fields reach it.
            foreach (System.Reflection.FieldInfo field in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                Control control = field.GetValue(this) as Control;
                if (control != null && control.Parent == null)
                    ClearBindings(control);
            }
            // A binding to a member of a nested object ("QuantityInStock.Value") goes through the
            // BindingSource's related source for the nested member, which Mono's BindingSource makes
            // once, over the object the entity held then, and keeps: neither ResetBindings nor
            // setting DataSource again makes it read an object the entity was given later (the
            // product's service gives it new quantity objects). A new BindingSource has none yet,
            // so the new bindings read the entity's objects as they are now, and write to them.
            BindingSource previous = bindingSourceEntity;
            bindingSourceEntity = new BindingSource { DataSource = previous.DataSource };
            previous.Dispose();
            OnBindindControls(new EntityViewEventArgs(bindingSourceEntity));
        }

        private void ClearBindings(Control control)
        {
            for (int i = control.DataBindings.Count - 1; i >= 0; i--)
                if (control.DataBindings[i].DataSource == bindingSourceEntity)
                    control.DataBindings.RemoveAt(i);
            foreach (Control c in control.Controls)
                ClearBindings(c);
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
