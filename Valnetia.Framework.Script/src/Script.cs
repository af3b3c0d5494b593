/*
 * Describes one external script as read from XML: its arguments, the target it serves and its
 * texts for each language. After InitializeLang picks a Language, Name, Description and the
 * argument descriptions come from that language, and TargetFullName looks up the target's display
 * text in the resources for that language's culture. ArgumentString joins the ToString of each
 * ScriptArgument into a command line, where a placeholder in a parameter takes the value the user
 * entered. ScriptSettings copies these values so they can be saved and run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Valnetia.Framework.Script.Lang;
using Valnetia.Framework.Script.Ressources;
using Ox.WinCRUDServices.Helpers;
using Valnetia.Framework.Script.Helper;
using Ox.Sys.OxServices;
using Ox.Sys.OxComponentModel;
using System.Threading;
using IxdeNia.Sys.Utils;
using System.IO;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ComposantModel;
using System.Management;

namespace Valnetia.Framework.Script
{
    [Serializable]
    public class Script
    {
        private String _name;
        private String _description;


        /// <summary>
        /// Null until InitializeLang runs, which always leaves it set. XmlIgnore keeps it out of
        /// the serialized form.
        /// </summary>
        [XmlIgnore]
        public Language _currentLanguage;

        private ScriptArgument _outputScriptArgument;

        public string InternalName { get; set; }

        public string ExecutableFileName { get; set; }

        public string Version { get; set; }

        public String AppId { get; set; }

        [XmlIgnore]
        public string ScriptFileName { get; set; }

        [XmlIgnore]
        public bool ScriptSelected { get; set; }

        [XmlIgnore]
        public string Name
        {
            // Once a language is chosen, that language's InternalName is shown instead of the
            // script's own.
            get
            {
                if (_currentLanguage == null)
                {
                    return this.InternalName;
                }
                else
                {
                    return _currentLanguage.InternalName;
                }
            }
            set
            {
                _name = value;
            }
        }

        [XmlIgnore]
        public string FileName { get; set; }

        public List<ScriptArgument> Arguments { get; set; }
        [XmlAttribute]
        public ScriptTarget Target { get; set; }

        [XmlIgnore]
        public string TargetFullName
        {
            get
            {
                // The culture comes from the chosen language's ISO code, or else from the thread's
                // UI culture; for example, "FR" becomes "fr". A code that is not a known culture
                // name makes GetCultureInfo throw. The resource key is the Target enum name, and a
                // null or empty result falls back to that name.
                string currentCulture = null;

                if (_currentLanguage == null || _currentLanguage.ISOCode == null)
                {
                    currentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
                }
                else
                {
                    currentCulture = _currentLanguage.ISOCode.ToLower();
                }

                String result = RessourceUtils.GetString(SR.ResourceManager, this.Target.ToString(), System.Globalization.CultureInfo.GetCultureInfo(currentCulture));

                if (string.IsNullOrEmpty(result))
                {
                    result = this.Target.ToString();
                }
                return result;
            }
        }

        public string Description
        {
            get
            {
                if (_currentLanguage == null)
                {
                    return _description;
                }
                else
                {
                    return _currentLanguage.Description;
                }
            }
            set
            {
                _description = value;
            }
        }

        public List<Language> Languages { get; set; }

        [XmlIgnore]
        public string OutputFile
        {
            get
            {
                // The first argument that is an Output File is found once and then kept. While no
                // such argument exists, the search runs again on each read and the result is null.
                if (_outputScriptArgument == null)
                {
                    _outputScriptArgument = this.Arguments.Find(arg => arg.ScriptDirection == ScriptDirection.Output && arg.ScriptType == ScriptType.File);
                }

                if (_outputScriptArgument == null)
                {
                    return null;
                }
                return _outputScriptArgument.ParameterEdited;
            }
            set
            {
                // Reading OutputFile runs the search first, so a matching argument receives the
                // value even while its ParameterEdited is still null. Without such an argument the
                // value is dropped.
                if (OutputFile != null || _outputScriptArgument != null)
                {
                    _outputScriptArgument.ParameterEdited = value;
                }
            }
        }

        [XmlIgnore]
        public string WorkingDirectory { get; set; }

        public Script()
        {
            Arguments = new List<ScriptArgument>();
        }

        public String ArgumentString()
        {
            StringBuilder builder = new StringBuilder();

            // Each argument is preceded by a space, and its ToString ends in one. Parameters "-a"
            // and "-b" without placeholders therefore give " -a  -b ".
            for (int i = 0; i < Arguments.Count; i++)
            {
                builder.AppendFormat(" {0}", this.Arguments[i].ToString());
            }
            return builder.ToString();
        }

        public string ScriptFullName
        {
            get
            {
                // With Name "Export", Version "2.1" and InternalName "EXP" this gives "Export v2.1
                // ( EXP )"; with no version it gives "Export ( EXP )".
                return this.Name + this.VersionFormatedToString + "( " + this.InternalName + " )";
            }
        }

        public string VersionFormatedToString
        {
            get
            {
                if (STRUtils.IsNullOrEmpty(this.Version))
                {
                    return " ";
                }
                return " v" + this.Version + " ";
            }
        }

        public string ScriptDescriptionFullName
        {
            get
            {
                // Same heading without the spaces inside the parentheses, followed by the
                // description on its own line.
                StringBuilder builder = new StringBuilder(this.Name + this.VersionFormatedToString + "(" + this.InternalName + ")\r\n");
                builder.AppendLine(this.Description);
                return builder.ToString();
            }
        }

        public string ScriptDescriptionFullName2
        {
            get
            {
                StringBuilder builder = new StringBuilder("(" + this.InternalName + ")\r\n");
                builder.AppendLine(this.Description);
                return builder.ToString();
            }
        }

        public void InitializeLang(String isoCode)
        {
            // The ISO code must match exactly, case included, and the first match wins.
            this._currentLanguage = Languages == null ? null : Languages.Find(delegate (Language l) { return l.ISOCode == isoCode; });

            if (this._currentLanguage == null)
            {
                // The initializer reads Description while _currentLanguage is still null, so it
                // copies the unlocalized text, and Name and Description stay as they were. This
                // language has no Labels, so argument descriptions are left unchanged.
                this._currentLanguage = new Language() { Description = this.Description, InternalName = this.InternalName };
            }
            
            if (this._currentLanguage.Labels != null)
            {
                foreach (ScriptArgument arg in Arguments)
                {
                    // Labels are matched to arguments by Index. An argument without a matching
                    // label keeps its description.
                    Label label = this._currentLanguage.Labels.Find(delegate (Label lb) { return lb.Index == arg.Index; });

                    if (label != null)
                    {
                        arg.Description = label.Value;
                    }
                }
            }
        }
    }

    [Serializable]
    public class ScriptArgument
    {
        /// <summary>
        /// #0# marks where ParameterEdited goes in Parameter. Ox! prefixes a password that has
        /// already been encrypted.
        /// </summary>
        private const string inputFieldSyntax = "#0#";
        private const string inputFieldPassword = "Ox!";
        public string Parameter { get; set; }

        /// <summary>
        /// Used at the user interface level
        /// </summary>
        [XmlIgnore]
        public string ParameterEdited { get; set; }

        public string Description { get; set; }

        [XmlAttribute]
        public ScriptType ScriptType { get; set; }

        [XmlAttribute]
        public String Index { get; set; }

        [XmlAttribute]
        public ScriptDirection ScriptDirection { get; set; }

        public override string ToString()
        {
            // For file, path, log and text arguments, the #0# in Parameter takes the entered
            // value. The trailing space serves as the separator in ArgumentString.
            if ((ScriptType == ScriptType.File || ScriptType == ScriptType.Path || ScriptType == ScriptType.Log || ScriptType == ScriptType.Text) && STRUtils.Contains(Parameter, inputFieldSyntax))
            {
                return STRUtils.StringReplace(Parameter + " ", inputFieldSyntax, ParameterEdited, true);
            }
            else if (ScriptType == ScriptType.Password && STRUtils.Contains(Parameter, inputFieldSyntax))
            {
                // The encrypted form is written back to ParameterEdited, so its marker stops a
                // second encryption on later calls. ParameterEdited must not be null here.
                if (!ParameterEdited.StartsWith(inputFieldPassword))
                {
                    ParameterEdited = inputFieldPassword + ScriptHelper.Encrypt(ParameterEdited);
                }

                return STRUtils.StringReplace(Parameter + " ", inputFieldSyntax, ParameterEdited, true);
            }
            // Other types, and arguments without a placeholder, are passed as written.
            return Parameter + " ";
        }
    }
}
