/*
 * Plain-text mail body that holds its text as given.
 */
using System.Text;

namespace IxdeNia.Sys.Network.EMail
{
    public sealed class StringDataMail : FluxDataMail
    {
        private string _Text;

        public override string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                // No copy or conversion; null is stored as it is.
                _Text = value;
            }
        }

        public override string MediaType
        {
            get
            {
                return "text/plain";
            }
        }

        public StringDataMail()
        {
        }

        public StringDataMail(Encoding in_Encoding)
            : base(in_Encoding)
        {
        }

        /// <summary>
        /// Text-only construction uses UTF-8, while the empty constructors use FluxDataMail.Defaut;
        /// EMailHelper's string overloads therefore send UTF-8.
        /// </summary>
        public StringDataMail(string in_Text)
            : this(in_Text, Encoding.UTF8)
        {
        }

        public StringDataMail(string in_Text, Encoding in_Encoding)
            : base(in_Encoding)
        {
            _Text = in_Text;
        }
    }
}
