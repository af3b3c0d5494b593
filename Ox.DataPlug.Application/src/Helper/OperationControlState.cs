/*
 * Binds one control to an import kind (product, user or order) and an operation state, and sets
 * the control's look from that state. Setting OperationStates picks the icon for both the state
 * and the setting type, sets the text color, then stores the state. The constructor only records
 * its arguments and changes nothing on the control. The ImageToLoad and TextColor setters change
 * the control only when it is a Button.
 */
using System.Drawing;
using System.Windows.Forms;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.InternalConstants.Enum;

namespace Ox.DataPlug.Application.Helper
{
    class OperationControlState
    {
        #region Members...
        /// <summary>
        /// Only a Button receives visual updates; any other control is held but never changed.
        /// </summary>
        private Control _controlToBind;
        private Bitmap _imageToLoad;
        private Color _textColor;
        private SettingType _settingType;
        private OperationStatesEnum _operationStates;
        #endregion

        #region Constructor(s)...
        /// <summary>
        /// No visuals are applied here; the control keeps its current look until OperationStates is
        /// set.
        /// </summary>
        public OperationControlState(SettingType settingType, OperationStatesEnum operationStates, Control controlToBind)
        {
            _settingType = settingType;
            _operationStates = operationStates;
            _controlToBind = controlToBind;
        }
        #endregion

        #region Properties...
        public Bitmap ImageToLoad
        {
            get { return _imageToLoad; }
            set
            {
                // The field changes only together with the button, so for a non-Button control, or
                // a button already showing this image, ImageToLoad keeps its previous value.
                if (_imageToLoad != value && _controlToBind is Button)
                {
                    if (((Button)_controlToBind).Image != value)
                        ((Button)_controlToBind).Image = _imageToLoad = value;
                }
            }
        }

        public Color TextColor
        {
            get { return _textColor; }
            set
            {
                // Same rule as ImageToLoad: the stored color changes only when the button's
                // ForeColor actually changes.
                if (_controlToBind is Button)
                {
                    if (((Button) _controlToBind).ForeColor != value)
                        ((Button) _controlToBind).ForeColor = _textColor = value;
                }
            }
        }

        public SettingType SettingType
        {
            get { return _settingType; }
            // Changing the setting type does not refresh the control; the new type is used the
            // next time OperationStates is set.
            set { _settingType = value; }
        }

        public OperationStatesEnum OperationStates
        {
            get { return _operationStates; }
            set
            {
                // A setting type other than the three import kinds leaves the image unchanged but
                // still sets the color; a state outside these three cases changes nothing on the
                // control but is still stored.
                switch (value)
                {
                    case OperationStatesEnum.Normal:
                        switch (_settingType)
                        {
                            case SettingType.ImportProduct:
                                ImageToLoad = Properties.Resources.articles_on;
                                break;

                            case SettingType.ImportUser:
                                ImageToLoad = Properties.Resources.clients_on;
                                break;

                            case SettingType.ImportOrder:
                                ImageToLoad = Properties.Resources.orders_on;
                                break;
                        }
                        // Normal and NormalErrors share the RGB 60, 146, 202 text color, so only
                        // the icon tells them apart.
                        TextColor = Color.FromArgb(60, 146, 202);
                        break;

                    case OperationStatesEnum.NormalErrors:
                        switch (_settingType)
                        {
                            case SettingType.ImportProduct:
                                ImageToLoad = Properties.Resources.articles_errors;
                                break;

                            case SettingType.ImportUser:
                                ImageToLoad = Properties.Resources.clients_errors;
                                break;

                            case SettingType.ImportOrder:
                                ImageToLoad = Properties.Resources.orders_errors;
                                break;
                        }
                        TextColor = Color.FromArgb(60, 146, 202);
                        break;

                    case OperationStatesEnum.Disabled:
                        switch (_settingType)
                        {
                            case SettingType.ImportProduct:
                                ImageToLoad = Properties.Resources.articles_off;
                                break;

                            case SettingType.ImportUser:
                                ImageToLoad = Properties.Resources.clients_off;
                                break;

                            case SettingType.ImportOrder:
                                ImageToLoad = Properties.Resources.orders_off;
                                break;
                        }
                        // Disabled pairs silver text with the off icons.
                        TextColor = Color.Silver;
                        break;
                }
                _operationStates = value;
            }
        }
        #endregion
    }
}
