/*
 * A TextBox subclass with an empty constructor, adding no behavior of its own.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;

using IxdeNia.Sys.Utils;
using DbNull = System.DBNull;


namespace DordeVel.UI.CommonControls {
    public class OxTextBox : TextBox {

        public OxTextBox() {

        }


    }

}
