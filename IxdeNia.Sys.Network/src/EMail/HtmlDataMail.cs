/*
 * HTML mail body that embeds linked files. Each added file becomes a LinkedResource keyed by
 * 'parentFolder/fileName', with the placeholder content id '#ITCEMAIL#'. When the view is built,
 * each placeholder resource's key is replaced in the HTML by a 'cid:' reference and the resource
 * takes that id; then every resource is attached to the view. Assigning different text resets
 * every id to the placeholder, so the links are rewritten against the new text.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Network.EMail
{
    public sealed class HtmlDataMail : FluxDataMail
    {
        private const string cst_RessourceNonLie = "#ITCEMAIL#";

        #region methodes de classes
        public static string ExtFileToMediaType(FileInfo in_Info)
        {
            return ExtFileToMediaType(in_Info.Name);
        }

        public static string ExtFileToMediaType(string in_File)
        {
            string ext = System.IO.Path.GetExtension(in_File);
            // The extension is upper-cased, so '.Htm' and '.HTML' both give 'text/html'; anything
            // not listed, such as '.jpeg' or no extension, gives an empty string.
            ext = STRUtils.UpperCase(ext);
            string result = "";
            switch (ext)
            {
                case ".TXT":
                    result = "text/plain";
                    break;
                case ".JPG":
                    result = "image/jpeg";
                    break;
                case ".XML":
                    result = "text/xml";
                    break;
                case ".TIFF":
                    result = "image/tiff";
                    break;
                case ".GIF":
                    result = "image/gif";
                    break;
                case ".PNG":
                    result = "image/png";
                    break;
                case ".HTM":
                case ".HTML":
                    result = "text/html";
                    break;
                case ".RTF":
                    result = "text/richtext";
                    break;
                case ".PDF":
                    result = "application/pdf";
                    break;
            }

            return result;
        }
        #endregion

        #region constructeur
        public HtmlDataMail() { }

        public HtmlDataMail(Encoding in_Encoding)
            : base(in_Encoding)
        {
        }

        public HtmlDataMail(Stream in_Flux)
          : this(in_Flux, FluxDataMail.Defaut)
        {
        }

        public HtmlDataMail(string in_FileName)
          : this(in_FileName, FluxDataMail.Defaut)
        {
        }

        public HtmlDataMail(string in_FileName, Encoding in_Encoding)
          : base(in_Encoding)
        {
            _Text = File.ReadAllText(in_FileName, in_Encoding);
        }

        public HtmlDataMail(Stream in_Flux, Encoding in_Encoding)
          : base(in_Encoding)
        {
            StreamReader reader = new StreamReader(in_Flux, in_Encoding);
            // Disposing the reader also closes the caller's stream.
            _Text = reader.ReadToEnd();
            reader.Dispose();
        }
        #endregion

        private string _Text;
        private Dictionary<string, LinkedResource> _Ressources = new Dictionary<string, LinkedResource>();

        public override string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                // Setting the same text keeps existing links; only a change resets them.
                if (_Text != value)
                {
                    ClearContentId();
                }
                _Text = value;
            }
        }

        private void ClearContentId()
        {
            foreach (KeyValuePair<string, LinkedResource> item in _Ressources)
            {
                item.Value.ContentId = cst_RessourceNonLie;
            }
        }

        public override string MediaType
        {
            get
            {
                return "text/html";
            }
        }

        private void ConvertToEmbedResource(ref string in_FluxHTML, string in_File, LinkedResource in_Ressource)
        {
            // The key 'img/logo.png' gives folder 'img' and name 'logo', so the id is 'img_logo'
            // and 'img/logo.png' in the HTML becomes 'cid:img_logo'. The HTML must use the key's
            // exact path for the reference to match.
            string direct = System.IO.Path.GetDirectoryName(in_File);
            string nom = System.IO.Path.GetFileNameWithoutExtension(in_File);
            string valeur = string.Format("{0}_{1}", direct, nom);
            in_FluxHTML = STRUtils.StringReplace(in_FluxHTML, in_File, string.Format("cid:{0}", valeur), TTypeReplace.tr_None);
            in_Ressource.ContentId = valeur;
        }

        public override AlternateView BuildAlternateView()
        {
            foreach (KeyValuePair<string, LinkedResource> item in _Ressources)
            {
                if (item.Value.ContentId == cst_RessourceNonLie)
                {
                    // The text is rewritten through the field rather than the Text setter, so ids
                    // are not reset; linked resources lose the placeholder and are not rewritten
                    // again on a later build.
                    ConvertToEmbedResource(ref _Text, item.Key, item.Value);
                }
            }
            AlternateView result = base.BuildAlternateView();
            foreach (KeyValuePair<string, LinkedResource> item in _Ressources)
            {
                result.LinkedResources.Add(item.Value);
            }
            return result;
        }

        public override void SetBodyMessage(MailMessage in_Message)
        {
            base.SetBodyMessage(in_Message);
            // Set after the base adds the view, marking the message body as HTML.
            in_Message.IsBodyHtml = true;
        }

        // gestion des ressources lié
        public void Clear()
        {
            // Drops every registered resource; the HTML text is left as it is.
            _Ressources.Clear();
        }

        public void AddRessourceDir(string in_Dir)
        {
            // Only the folder's top-level files are added, with media types from
            // ExtFileToMediaType, which may be empty.
            string[] files = Directory.GetFiles(in_Dir);
            DirectoryInfo dir = new DirectoryInfo(in_Dir);
            foreach (string file in files)
            {
                AddRessourceFile(file, ExtFileToMediaType(file));
            }
        }

        public void AddRessourceTIFF(string inFileName)
        {
            AddRessourceFile(inFileName, "image/tiff");
        }

        public void AddRessourceJPG(string inFileName)
        {
            AddRessourceFile(inFileName, "image/jpeg");
        }

        public void AddRessourceGIF(string inFileName)
        {
            AddRessourceFile(inFileName, "image/gif");
        }

        public void AddRessourceFile(string inFileName, string in_MediaType)
        {
            LinkedResource resource = new LinkedResource(inFileName, in_MediaType);
            resource.ContentId = cst_RessourceNonLie;
            FileInfo dir = new FileInfo(inFileName);
            // Dictionary.Add throws ArgumentException if a file with the same parent folder and
            // file name is added twice.
            _Ressources.Add(dir.Directory.Name + "/" + dir.Name, resource);
        }
    }
}
