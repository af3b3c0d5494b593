/*
 * Holds an account's saved script configuration: a ScriptsSettings with one ScriptSettings per
 * script, each carrying ScriptSettingArguments that keep both the parameter template and the
 * entered value. Load reads the account's XML file, and Save writes it back, through
 * SerializationUtils. A ScriptSettings is built from a Script. Its OutputFile and ArgumentString
 * then resolve entered values against WorkingDirectory for ScriptProcessor, which runs the command
 * line and checks the input and output files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Ox.WinCRUDServices.Helpers;
using IxdeNia.Sys.Utils;
using Valnetia.Framework.Script.Helper;

namespace Valnetia.Framework.Script
{
    [Serializable]
    public class ScriptsSettings
    {
        public int AccountId { get; set; }

        public bool ActiveScheduler { get; set; }

        public String DataPlugVersion { get; set; }

        public List<ScriptSettings> TargetSettings { get; set; }

        /// <summary>
        /// Not stored in the file, so Load sets it again after reading.
        /// </summary>
        [XmlIgnore]
        public String ScriptsSettingsPath { get; set; }

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer. AccountId stays 0 and
        /// ScriptsSettingsPath stays null until they are set.
        /// </summary>
        public ScriptsSettings()
        {
            TargetSettings = new List<ScriptSettings>();
            ActiveScheduler = false;
        }

        public ScriptsSettings(int accountId)
        {
            TargetSettings = new List<ScriptSettings>();
            AccountId = accountId;

            this.ScriptsSettingsPath = Misc.OpenScriptSettingsDirectory(this.AccountId);
            ActiveScheduler = false;
        }

        public static ScriptsSettings Load(int accountId)
        {
            try
            {
                // Any exception while reading or post-processing is caught, so a missing file and
                // an unreadable one both give null.
                if (File.Exists(Misc.OpenScriptSettingsFileNameExist(accountId)))
                {
                    ScriptsSettings scriptsSettings = SerializationUtils.LoadObjectXML<ScriptsSettings>(Misc.OpenScriptSettingsFileNameExist(accountId));

                    scriptsSettings.ScriptsSettingsPath = Misc.OpenScriptSettingsDirectory(accountId);

                    ScriptHelper.SetOutputPreFilledRelativePath(scriptsSettings);

                    return scriptsSettings;
                }
                else
                {
                    return null;
                }

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike Load, Save lets write errors propagate.
        /// </summary>
        public void Save()
        {
            SerializationUtils.SaveObjectXML(Misc.OpenScriptSettingsFileName(this.AccountId), this);
        }
    }

    [Serializable]
    public class ScriptSettings
    {
        /// <summary>
        /// Each cache is filled by the first read of OutputFile or InputFile that finds an
        /// argument.
        /// </summary>
        private ScriptSettingArguments _outputScriptArgument;
        private ScriptSettingArguments _inputScriptArgument;

        public string InternalName { get; set; }

        public bool Active { get; set; }

        public ScriptTarget Target { get; set; }

        public string Description { get; set; }

        public string ExecutableFileName { get; set; }

        public string WorkingDirectory { get; set; }

        public string SchemaFileName { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }

        public string AppId { get; set; }

        public List<ScriptSettingArguments> ScriptArguments { get; set; }

        public ScriptSettings()
        {
        }

        /// <summary>
        /// Name and Description go through the Script getters, so they hold the localized texts if
        /// InitializeLang ran. A null ParameterEdited is stored as an empty string, and the
        /// argument Index is not copied.
        /// </summary>
        public ScriptSettings(Script script, bool active)
        {
            this.Description = script.Description;
            this.WorkingDirectory = script.WorkingDirectory;
            this.ExecutableFileName = script.ExecutableFileName;
            this.Target = script.Target;
            this.InternalName = script.InternalName;
            this.Name = script.Name;
            this.Active = active;
            this.Version = script.Version;
            this.AppId = script.AppId;

            this.SchemaFileName = string.Empty;

            this.ScriptArguments = new List<ScriptSettingArguments>();
            foreach (ScriptArgument item in script.Arguments)
            {
                this.ScriptArguments.Add(new ScriptSettingArguments()
                {
                    Parameter = item.Parameter,
                    Description = item.Description,
                    ParameterEdited = item.ParameterEdited == null ? String.Empty : item.ParameterEdited,
                    ScriptDirection = item.ScriptDirection,
                    ScriptType = item.ScriptType
                });
            }
        }

        public String ArgumentString()
        {
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < this.ScriptArguments.Count; i++)
            {
                // Passes this settings object so that prefilled file arguments can be joined to
                // WorkingDirectory.
                builder.AppendFormat(" {0}", this.ScriptArguments[i].ToString(this));
            }
            return builder.ToString();
        }

        [XmlIgnore]
        public string OutputFile
        {
            get
            {
                if (_outputScriptArgument == null)
                {
                    _outputScriptArgument = ScriptArguments.Find(arg => (arg.ScriptDirection == ScriptDirection.Output || arg.ScriptDirection == ScriptDirection.OutputPreFilled) && arg.ScriptType == ScriptType.File);
                }

                if (_outputScriptArgument == null)
                {
                    return null;
                }

                // A value that names an existing file or directory is returned unchanged; relative
                // values are checked against the process's current directory. Any other value is
                // joined to WorkingDirectory, so C:\Scripts and out.csv give C:\Scripts\out.csv.
                // Path.Combine throws if WorkingDirectory is null and returns the value itself
                // when the value is rooted.
                if (File.Exists(_outputScriptArgument.ParameterEdited) || Directory.Exists(_outputScriptArgument.ParameterEdited))
                {
                    return _outputScriptArgument.ParameterEdited;
                }

                return Path.Combine(this.WorkingDirectory, _outputScriptArgument.ParameterEdited);
            }
            set
            {
                // Writes only after a read has cached the argument; a value set before any read is
                // dropped.
                if (_outputScriptArgument != null)
                {
                    _outputScriptArgument.ParameterEdited = value;
                }
            }
        }

        [XmlIgnore]
        public string InputFile
        {
            get
            {
                if (_inputScriptArgument == null)
                {
                    // Matches a File Input argument only for the Quotations, Orders and
                    // OrderProgressStates targets, or an InputPreFilled argument of any type for
                    // OrderProgressStates. Unlike OutputFile, the value is not joined to
                    // WorkingDirectory.
                    _inputScriptArgument = ScriptArguments.Find(arg => ((arg.ScriptType == ScriptType.File && arg.ScriptDirection == ScriptDirection.Input)
                                                                        && ((Target == ScriptTarget.Quotations || Target == ScriptTarget.Orders || Target == ScriptTarget.OrderProgressStates)))
                                                                        || ((arg.ScriptDirection == ScriptDirection.InputPreFilled && Target == ScriptTarget.OrderProgressStates)));
                }
                if (_inputScriptArgument == null)
                {
                    return null;
                }
                return _inputScriptArgument.ParameterEdited;
            }
            set
            {
                if (_inputScriptArgument != null)
                {
                    _inputScriptArgument.ParameterEdited = value;
                }
            }
        }
    }

    [Serializable]
    public class ScriptSettingArguments
    {
        private const string inputFieldSyntax = "#0#";
        private const string inputFieldPassword = "Ox!";
        /// <summary>
        /// A regular expression matching #0# and everything up to the last # of the parameter, so
        /// the whole span between the markers is replaced.
        /// </summary>
        private const string inputFieldSyntaxPreFilled = "#0#.*#";

        public string Parameter { get; set; }

        public string ParameterEdited { get; set; }

        public string Description { get; set; }

        [XmlAttribute]
        public ScriptType ScriptType { get; set; }

        [XmlAttribute]
        public ScriptDirection ScriptDirection { get; set; }

        [XmlIgnore]
        public bool argumentNotValid { get; set; }

        public String ToString(ScriptSettings setting)
        {
            // Prefilled File arguments are left out here because their #0#…# placeholder is
            // handled below.
            if (((ScriptType == ScriptType.File && this.ScriptDirection != ScriptDirection.OutputPreFilled && this.ScriptDirection != ScriptDirection.InputPreFilled) || ScriptType == ScriptType.Path || ScriptType == ScriptType.Log || ScriptType == ScriptType.Text) && STRUtils.Contains(Parameter, inputFieldSyntax))
            {
                return STRUtils.StringReplace(Parameter + " ", inputFieldSyntax, ParameterEdited, true);
            }
            if (ScriptType == ScriptType.Password && STRUtils.Contains(Parameter, inputFieldSyntax))
            {
                // Same one-time encryption as in ScriptArgument: the Ox! marker written back to
                // ParameterEdited prevents a second pass. ParameterEdited must not be null.
                if (!ParameterEdited.StartsWith(inputFieldPassword))
                {
                    ParameterEdited = inputFieldPassword + ScriptHelper.Encrypt(ParameterEdited);
                }

                return STRUtils.StringReplace(Parameter + " ", inputFieldSyntax, ParameterEdited, true);
            }
            if (ScriptType == ScriptType.File && (this.ScriptDirection == ScriptDirection.OutputPreFilled || this.ScriptDirection == ScriptDirection.InputPreFilled))
            {
                // An entered path that exists is used unchanged. If the regex finds no
                // placeholder, the text comes back as is.
                if (File.Exists(this.ParameterEdited) || Directory.Exists(this.ParameterEdited))
                {
                    return System.Text.RegularExpressions.Regex.Replace(Parameter + " ", inputFieldSyntaxPreFilled, ParameterEdited);
                }
            }
            if (ScriptType == ScriptType.File && (this.ScriptDirection == ScriptDirection.OutputPreFilled || this.ScriptDirection == ScriptDirection.InputPreFilled))
            {
                // A non-empty path that does not exist is joined to the script's WorkingDirectory.
                if (!STRUtils.IsNullOrEmpty(this.ParameterEdited))
                {
                    return System.Text.RegularExpressions.Regex.Replace(Parameter + " ", inputFieldSyntaxPreFilled, Path.Combine(setting.WorkingDirectory, this.ParameterEdited));
                }
                else
                {
                    // With nothing entered, the second-to-last character of Parameter is removed
                    // and #0# becomes WorkingDirectory plus a backslash. Parameter therefore needs
                    // at least two characters.
                    return STRUtils.StringReplace(Parameter.Remove(Parameter.Length - 2, 1) + " ", inputFieldSyntax, setting.WorkingDirectory + "\\", true);
                }
            }
            // Any other argument is passed as written, followed by the separating space.
            return Parameter + " ";
        }
    }
}
