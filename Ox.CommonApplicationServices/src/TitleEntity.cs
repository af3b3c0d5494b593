using System;
using System.ComponentModel;
using System.Resources;
using System.Xml.Serialization;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.OxCollections.OxGeneric;

namespace Ox.CommonApplicationServices
{
	[Serializable]
	[XmlRoot("Title")]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public sealed class TitleEntity : OxObject
	{
		/// <summary>
		/// Gets the name of the title entity.
		/// </summary>
		/// <param name="titleID">The title ID.</param>
		/// <returns></returns>
		public string GetTitle(int? Language, byte? titleID)
		{
			// check for arguments
			if ((Language.HasValue == false) || (titleID.HasValue == false))
				return null;

			// find the title resource code
			string titleResourceValue = null;
            // Ids outside 1 to 12 leave titleResourceValue null, and the method returns null.
            switch ((byte)titleID)
            {
        	    case 1: // Mr
                    titleResourceValue = "TitleMr";
                    break;
                case 2: // Mrs
                    titleResourceValue = "TitleMrs";
                    break;
                // Ids 3 and 4 both map to TitleMs, so they give the same label and cannot be told
                // apart.
                case 3: // Miss
                    titleResourceValue = "TitleMs";
                    break;
                case 4: // Ms
                    titleResourceValue = "TitleMs";
                    break;
                case 5: // Sir
                    titleResourceValue = "TitleSir";
                    break;
                case 6: // Madam
                    titleResourceValue = "TitleMadam";
                    break;
                case 7: // Lord
                    titleResourceValue = "TitleLord";
                    break;
                case 8: // Lady
                    titleResourceValue = "TitleLady";
                    break;
                case 9: // Dr
                    titleResourceValue = "TitleDr";
                    break;
                case 10: // Judge
                    titleResourceValue = "TitleJudge";
                    break;
                case 11: // Rev
                    titleResourceValue = "TitleRev";
                    break;
                case 12: // Mx
                    titleResourceValue = "TitleMx";
                    break;
            }

			if (titleResourceValue == null)
				return null;

			// find correct resource from the resource manager
            switch ((int)Language)
            {
                // Only languages 0, 2 and 4 get their own culture. Every other language value,
                // including 1, falls back to English.
                case 0: // French
                    return resourceManager.GetString(titleResourceValue, new System.Globalization.CultureInfo("fr"));
                case 2: // Spanish
                    return resourceManager.GetString(titleResourceValue, new System.Globalization.CultureInfo("es"));
                case 4: // Italian
                    return resourceManager.GetString(titleResourceValue, new System.Globalization.CultureInfo("it"));
            }
            return resourceManager.GetString(titleResourceValue,
				new System.Globalization.CultureInfo("en"));
		}

		private bool CheckTitle(string Title, String strResource)
		{
			// Case-insensitive match against the fr, es, it and en texts of one resource, whatever
			// the caller's language. A missing resource comes back null and does not match a
			// non-null title.
			if (0 == String.Compare(Title, resourceManager.GetString(strResource,	new System.Globalization.CultureInfo("fr")), true)
				||0 == String.Compare(Title, resourceManager.GetString(strResource,	new System.Globalization.CultureInfo("es")), true)
				||0 == String.Compare(Title, resourceManager.GetString(strResource,	new System.Globalization.CultureInfo("it")), true)
				||0 == String.Compare(Title, resourceManager.GetString(strResource,	new System.Globalization.CultureInfo("en")), true))
				return true;

			return false;
		}

		/// <summary>
		/// Gets the title ID.
		/// </summary>
		/// <remarks>
		/// A Mrs/Mr : For The moment, it's really simple,
		///			   We test if Title is resemble to French | Spanish | Italian | English
		///			   But in future, we don't need this test because the ID will saved in Data Base
		///			   For doing this work, can easily migrate this function in the service CustormerService.
		/// </remarks>
		/// <param name="Language"> </param>
		/// <param name="Title">The title.</param>
		/// <returns></returns>
		public byte GetTitleID(int Language, String Title)
		{
			// 0 is returned for a null or empty title and for any title that matches nothing.
			byte titleID = 0;

			if (!STRUtils.IsNullOrEmpty(Title))
			{
				// Order matters: the Mr, Mrs, then Miss/Ms checks run before the language test, so
				// these three match for every language.
				if (CheckTitle(Title, "TitleMr")
					|| CheckTitle(Title, "TitleMr1")
					|| CheckTitle(Title, "TitleMr2"))
				{
					titleID = 1;
				}
				else if (CheckTitle(Title, "TitleMrs")
					|| CheckTitle(Title, "TitleMrs1")
					|| CheckTitle(Title, "TitleMrs2"))
				{
					titleID = 2;
				}
				else if (CheckTitle(Title, "TitleMiss")
					|| CheckTitle(Title, "TitleMs") 
					|| CheckTitle(Title, "TitleMs1"))
				{
					// TitleMs is already caught here as id 3, so the Ms checks in the Language ==
					// 1 branch below can never set id 4.
					titleID = 3;
				}
                else if (Language == 1)
                {
                    // Title only for French Pollution
                    if (CheckTitle(Title, "TitleMs") || CheckTitle(Title, "TitleMs1"))
                    {
                        titleID = 4;
                    }
                    else if (CheckTitle(Title, "TitleSir"))
                    {
                        // Ids 5 to 12 are recognized only when Language is 1. In all other
                        // languages these titles return 0.
                        titleID = 5;
                    }
                    else if (CheckTitle(Title, "TitleMadam"))
                    {
                        titleID = 6;
                    }
                    else if (CheckTitle(Title, "TitleLord"))
                    {
                        titleID = 7;
                    }
                    else if (CheckTitle(Title, "TitleLady"))
                    {
                        titleID = 8;
                    }
                    else if (CheckTitle(Title, "TitleDr"))
                    {
                        titleID = 9;
                    }
                    else if (CheckTitle(Title, "TitleJudge"))
                    {
                        titleID = 10;
                    }
                    else if (CheckTitle(Title, "TitleRev"))
                    {
                        titleID = 11;
                    }
                    else if (CheckTitle(Title, "TitleMx"))
                    {
                        titleID = 12;
                    }
                }
			}

			return titleID;
		}

		/// <summary>
		/// Protected constructor
		/// </summary>
		internal TitleEntity()
		{
			// Ressource manager for the resources.
			this.resourceManager = new ResourceManager("Ox.CommonApplicationServices.Resources.SR",
				typeof(Ox.CommonApplicationServices.Resources.SR).Assembly);
		}

		private ResourceManager resourceManager;
	}
}
