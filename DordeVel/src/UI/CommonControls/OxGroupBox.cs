/*
 * A GroupBox that acts as an extender provider, giving each child RadioButton an integer Index and
 * exposing the checked button's index as the bindable CurrentIndex. Indexes live in a Hashtable
 * keyed by control. Setting CurrentIndex checks the buttons holding that index and unchecks the
 * others, while a button becoming checked writes its index back. Removing a radio button drops its
 * index.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DordeVel.UI.CommonControls {

    [ProvideProperty("Index", typeof(RadioButton))]
    [DordeVel.OxBindingAttribute("CurrentIndex")]
    public class OxGroupBox : GroupBox, IExtenderProvider {
     #region  public Members

        /// <summary>
        /// The setter is ignored in design mode. Each stored value is compared with Equals against
        /// the boxed Int32, so a button without an index is never touched.
        /// </summary>
        [Browsable(false), Bindable(true), Category("Ox.Binding")]
        public Int32 CurrentIndex {
            get {
                return _currentIndex;
            }
            set {
                if(DesignMode) {
                    return;
                }
                _currentIndex = value;
                foreach (System.Collections.DictionaryEntry de in _lstIndex) {
                    if (de.Value.Equals(_currentIndex)) {
                        (de.Key as RadioButton).Checked = true;
                    } else {
                        (de.Key as RadioButton).Checked = false;
                    }
                }
            }
        }


        /// <summary>
        /// Gives the last match in Hashtable order, or null when no button holds the current index.
        /// </summary>
        [Browsable(false), Category("Ox.Binding")]
        public RadioButton CurrentOption {
            get {
                RadioButton resultat = null;
                foreach (System.Collections.DictionaryEntry de in _lstIndex) {
                    if (de.Value.Equals(_currentIndex)) {
                        resultat = de.Key as RadioButton;
                    } 
                }
                return resultat;
            }
        }


        /// <summary>
        /// A control with no registered index gives -1.
        /// </summary>
        [ExtenderProvidedProperty, Category("Ox.Binding")]
        public Int32 GetIndex(Control op) {
            if (_lstIndex.Contains(op)) {
                return (Int32)_lstIndex[op];
            }
            else {
                return -1;
            }
        }

        /// <summary>
        /// A new control is added with any value, even one already in use. An existing control
        /// changes only if no control, itself included, already holds the value: with A=0 and B=1,
        /// SetIndex(A,1) is ignored.
        /// </summary>
        public void SetIndex(Control op, Int32 value) {
            if (_lstIndex.Contains(op)) {
                if (IsUniqueValue(value)) {
                    _lstIndex[op] = value; 
                }
            } else {
                _lstIndex.Add(op, value); 
            }
        }

    #endregion

        private Int32 _currentIndex;
        private System.Collections.Hashtable _lstIndex;
        private int _lastIndex = -1;

        public OxGroupBox() {
            ControlAdded    += new ControlEventHandler(OxGroupBox_ControlAdded);
            ControlRemoved  += new ControlEventHandler(OxGroupBox_ControlRemoved);
            _lstIndex        = new System.Collections.Hashtable();
            _currentIndex    = 0;
        }

        private void OxGroupBox_ControlRemoved(object sender, ControlEventArgs e) {
            if(e.Control is RadioButton) {
                _lstIndex.Remove(e.Control);
            }
        }


        /// <summary>
        /// Only the CheckedChanged hook is added here; the index itself comes from SetIndex.
        /// </summary>
        private void OxGroupBox_ControlAdded(object sender, ControlEventArgs e) {
            if(e.Control is RadioButton) {
                ((e.Control) as RadioButton).CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
            }
        }

        /// <summary>
        /// A checked button that has no index sets the current index to -1.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e) {
            RadioButton rd = sender as RadioButton;
            if (rd.Checked) {
                _currentIndex = GetIndex(rd);
                _lastIndex = _currentIndex;
            } 
        }
        
        private bool IsUniqueValue(Object value) {
            foreach (System.Collections.DictionaryEntry de in _lstIndex) {
                if (de.Value.Equals(value)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only radio buttons placed directly in this group box get the Index property.
        /// </summary>
        public bool CanExtend(Object extendee) {
            return ((extendee is RadioButton) && (((Control)extendee).Parent == this));
        }

    }

}
