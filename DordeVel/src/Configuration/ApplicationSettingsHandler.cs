using System;
using System.Configuration;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;

using IxdeNia.Sys.ITCSecurity;

using IxdeNia.Sys.OxIO;
using IxdeNia.Sys.Config;


namespace DordeVel.Configuration
{
    /// <summary>
    /// Un gestionnaire pour géré le application setting propre à .NET comme singleton.
    /// </summary>
    public abstract class ApplicationSettingsHandler : AbstractAppDomainHandler
    {
        /// <summary>
        /// La propriété indiquant si la configuration a été mis à niveau.
        /// </summary>
        protected virtual string PropertyName_UpgradeRequired
        {
            get { return "UpgradeRequired"; }
        }

        /// <summary>
        /// Indique si l'ajout d'une propriété est possible.
        /// </summary>
        /// <param name="name">le nom de la propriété</param>
        /// <returns>vrai si la propriété peut être ajoutée</returns>
        protected virtual bool AddingProperty(string name)
        {
            return true;
        }

        /// <summary>
        /// Constructeur d'un ApplicationSettingsHandler.
        /// </summary>
        protected ApplicationSettingsHandler()
            : base()
        {
            // Subclasses can return false here to skip adding the flag, for example when their
            // settings class already declares it.
            if (AddingProperty(PropertyName_UpgradeRequired))
            {
                //-- setting UpgradeRequired 
                LocalFileSettingsProvider localSettingprovider = 
                    new LocalFileSettingsProvider();
                SettingsAttributeDictionary attrDico = 
                    new SettingsAttributeDictionary();
                attrDico.Add(typeof(UserScopedSettingAttribute),
                    new UserScopedSettingAttribute());

                // This declares a writable user-scoped bool with a default of true, stored as a
                // string by the local file provider.
                SettingsProperty prop = new SettingsProperty(
                    PropertyName_UpgradeRequired,
                    typeof(bool),
                    localSettingprovider,
                    false,
                    true,
                    SettingsSerializeAs.String,
                    attrDico,
                    false,
                    false
                    );
                Settings.Properties.Add(prop);
                // The default is true, so the stored value decides. A new version's
                // settings file starts with the default, which makes the first run upgrade.
            }
        }

        /// <summary>
        /// La propriété renvoyant l'objet de configuration de l'application.
        /// </summary>
        protected abstract ApplicationSettingsBase Settings { get; }

        /// <summary>
        ///  Réalise les traitements pour initialiser un contexte à l'exécution.
        /// </summary>
        /// <param name="sender">le service MSIL en cours </param>
        protected override void DoInitialize(object sender)
        {
            // The flag is read from the loaded user settings; a true value means the previous
            // version's values have not been brought over yet.
            if (Convert.ToBoolean(Settings[this.PropertyName_UpgradeRequired]))
            {
                // Upgrade copies the previous version's values, and Reload then picks them up
                // before the flag is cleared.
                Settings.Upgrade();
                Settings.Reload();
                // The flag is cleared and saved so the upgrade runs only once per version.
                Settings[this.PropertyName_UpgradeRequired] = false;
                Settings.Save();
            }
            else
                Settings.Reload();
        }

        /// <summary>
        /// Réalise les traitements pour finaliser un contexte à l'exécution.
        /// </summary>
        /// <param name="sender">le service MSIL en cours</param>
        protected override void DoFinalize(object sender)
        {
        }
    }
}
