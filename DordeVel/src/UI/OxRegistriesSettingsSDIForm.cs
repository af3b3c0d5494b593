/*
 * Keeps one OxSettingsSDIForm per form type in a Hashtable keyed by the form's exact runtime type,
 * so two instances of one class share an entry and a subclass gets its own. AddSettingsSDIForm
 * creates an entry from a form's current state, RefreshSettingsSDIForm updates it, and
 * AppliedSettingsSDIForm applies it back to a form. The class is serializable and exposes the
 * table's synchronization members.
 */
namespace DordeVel.UI
{
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.Utils;
    using Ox.Sys;
    using Ox.Sys.ModelException;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    [Serializable]
    public class OxRegistriesSettingsSDIForm : OxObject, IITCSyncClasse
    {
        /// <summary>
        /// Maps a form Type to its OxSettingsSDIForm; only AddSettingsSDIForm inserts entries, none
        /// is removed, and ExpliciteDispose disposes them all.
        /// </summary>
        private Hashtable settings;

        public OxRegistriesSettingsSDIForm() : this(new Hashtable())
        {
        }

        private OxRegistriesSettingsSDIForm(Hashtable settings)
        {
            this.settings = settings;
        }

        public void AddSettingsSDIForm(Form sdiForm)
        {
            if (sdiForm == null)
            {
                throw new OxArgumentNullException("sdiForm");
            }
            Type key = sdiForm.GetType();
            if (!this.settings.ContainsKey(key))
            {
                OxSettingsSDIForm form2 = new OxSettingsSDIForm(key);
                form2.SetSettingsSDIForm(sdiForm);
                this.settings[key] = form2;
            }
            else
            {
                // Registering a type twice throws, so callers check ContainsSettingsSDIForm first
                // and use RefreshSettingsSDIForm for known types.
                throw new OxArgumentException("Duplicated registry sdiForm : " + key.FullName);
            }
        }

        public void AppliedSettingsSDIForm(Form sdiForm, Point defaultLocation)
        {
            if (sdiForm == null)
            {
                throw new OxArgumentNullException("sdiForm");
            }
            // There is no entry check here: the Hashtable yields null for an unknown type, so
            // callers test ContainsSettingsSDIForm before applying, as OxSDIFormComponent does.
            this.InnerGetSettingsSDIForm(sdiForm.GetType()).AppliedSettingsSDIForm(sdiForm, defaultLocation);
        }

        public bool ContainsSettingsSDIForm(Form sdiForm)
        {
            if (sdiForm == null)
            {
                throw new OxArgumentNullException("sdiForm");
            }
            return this.settings.ContainsKey(sdiForm.GetType());
        }

        public bool ContainsSettingsSDIForm(Type typeOfSDIForm)
        {
            // The Type overload validates the type through OxSettingsSDIForm.CheckTypeSDIForm
            // before the lookup, while the Form overload needs only a non-null form.
            OxSettingsSDIForm.CheckTypeSDIForm(typeOfSDIForm);
            return this.settings.ContainsKey(typeOfSDIForm);
        }

        protected override void ExpliciteDispose()
        {
            try
            {
                CollectionUtils.DisposeAll(this.settings.Values);
            }
            finally
            {
                // In finally, so base cleanup runs even if disposing one entry throws.
                base.ExpliciteDispose();
            }
        }

        private OxSettingsSDIForm InnerGetSettingsSDIForm(Type typeOfSDIForm)
        {
            return (OxSettingsSDIForm) this.settings[typeOfSDIForm];
        }

        public void RefreshSettingsSDIForm(Form sdiForm)
        {
            if (sdiForm == null)
            {
                throw new OxArgumentNullException("sdiForm");
            }
            Type key = sdiForm.GetType();
            if (!this.settings.ContainsKey(key))
            {
                throw new OxArgumentException("No registry sdiForm : " + key.FullName);
            }
            this.InnerGetSettingsSDIForm(key).SetSettingsSDIForm(sdiForm);
        }

        public bool IsSynchronized
        {
            get
            {
                return this.settings.IsSynchronized;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this.settings.SyncRoot;
            }
        }
    }
}
