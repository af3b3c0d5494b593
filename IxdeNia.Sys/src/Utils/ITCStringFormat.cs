/*
 * A template string with #Name#-style placeholders, each bound to a parameter object kept in a
 * case-insensitive dictionary keyed by identifier. When AutoBuildParams is on, setting Format
 * scans the template and creates a parameter for each distinct placeholder; otherwise callers add
 * parameters with Add or AddRange. DoFormat and ToString first check that every parameter occurs
 * in the template. They then rewrite each placeholder as a numbered composite-format slot in
 * dictionary order and pass the collected values to STRUtils.Format. Clear, also run on dispose,
 * disposes and removes every parameter.
 */
namespace IxdeNia.Sys.Utils
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Text.RegularExpressions;
	using IxdeNia.Sys;

	[Serializable]
	public sealed class ITCStringFormat : ITCObject,IITCStringFormat
	{
		#region Fields (3) 

		/// <summary>
		/// Turns a bare name into its identifier: "Date" becomes "#Date#".
		/// </summary>
		private const string PatternIdentifParam = "#{0}#";
		/// <summary>
		/// Lazy match from one # to the next, so "#A# and #B#" yields "#A#" and then "#B#", each
		/// match keeping its # delimiters.
		/// </summary>
		private const string PatternParamFormat = @"(#)\s*.*?\s*(#)";
		public const string PatternStringParamFormat = "{{0}}";

		#endregion Fields 

		#region Fields (3)

		/// <summary>
		/// Keyed by Identif through the static case-insensitive comparer, so "#date#" and "#Date#"
		/// are the same key.
		/// </summary>
		private Dictionary<string, IITCParamFormat> paramsFormat;
		private string format;
		private bool autoBuildParams;

		#endregion Fields

		#region Properties (8)

		public bool AutoBuildParams
		{
			get
			{
				return autoBuildParams;
			}

			set
			{
				autoBuildParams = value;
			}
		}

		#endregion

		#region Functions Private 1 (5) 

		private string[] GetFieldsNotUsed()
		{
			List<string> fields = new List<string>(paramsFormat.Count);
			foreach (var keyValue in paramsFormat)
			{
				// A parameter counts as unused when its StringFormatIdentif is not found, ignoring
				// case, anywhere in the template.
				if (STRUtils.PosIgnoreCase(format, keyValue.Value.StringFormatIdentif) == -1) fields.Add(keyValue.Value.Identif);				
			}
			return fields.ToArray();
		}

		private void CheckFormat()
		{
			string[] fieldsNotUse = GetFieldsNotUsed();
			if (CollectionUtils.IsElementArray(fieldsNotUse))
			{
				StringBuilder str = new StringBuilder("Param(s) not found : ");
				str.Append(STRUtils.ArrayStringToString(fieldsNotUse,','));	
				throw new StringFormatParamNotFoundException(str.ToString());
			}
		}

		private string BuildStringFormat()
		{
			StringBuilder str = new StringBuilder(format);
			int idx = 0;
			foreach (var paramFormatPair in paramsFormat)
			{
				// Slots follow dictionary enumeration order: "#A#-#B#" with A then B becomes
				// "{0}-{1}". StringBuilder.Replace matches case-sensitively.
				str.Replace(paramFormatPair.Value.StringFormatIdentif, "{" + idx.ToString() + "}");
				idx++;
			}
			return str.ToString();
		}

		private KeyValuePair<string, object[]> BuildStringFormatAndValues()
		{
			// Throws StringFormatParamNotFoundException listing every unused identifier,
			// comma-separated, before anything is replaced.
			CheckFormat();
			string format_ = format;
			object[] values = new object[paramsFormat.Count];
			int idx = 0;
			foreach (var paramFormatPair in paramsFormat)
			{
				format_ = STRUtils.StringReplace(format_, paramFormatPair.Value.StringFormatIdentif, "{" + idx.ToString() + "}", true);
				// values[idx] lines up with slot {idx}. ParamValue is read here, so computed
				// parameters such as the date ones take their value at the moment of formatting.
				values[idx] = paramFormatPair.Value.ParamValue;
				idx++;
			}
			return new KeyValuePair<string, object[]>(format_.ToString(),values);
		}

		protected override void ExpliciteDispose()
		{
			try
			{
				// The finally block makes sure base disposal runs even if disposing a parameter
				// throws.
				Clear();
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#endregion Functions 
		#region Properties (8) 

		public string[] IdFields
		{
			get
			{
				List<string> fields = new List<string>(paramsFormat.Count);
				foreach (var keyValue in paramsFormat)
				{
					fields.Add(keyValue.Value.Identif);
				}
				return fields.ToArray();
			}
		}

		public string[] FieldsNotUsed
		{
			get
			{
				return GetFieldsNotUsed();
			}
		}

		public string StringFormat
		{
			get { return BuildStringFormat(); }
		}

		public int Count
		{
			get { return paramsFormat.Count; }
		}

		#endregion Properties 

		#region Functions Public 1 (1) 

		public void SetValueByName(string name, object valueParam)
		{
			if (STRUtils.IsNullOrEmpty(name)) throw new ITCArgNullException("name");
			// Wraps the name in # delimiters and delegates, so SetValueByName("A", v) sets "#A#".
			SetValue(STRUtils.Format(PatternIdentifParam, name), valueParam);			
		}

		public void SetValue(string identif, object valueParam)
		{
			if (STRUtils.IsNullOrEmpty(identif)) throw new ITCArgNullException("identif");
			if (paramsFormat.ContainsKey(identif))
			{
				// Only parameters implementing IITCParamFormatSet can be written. A read-only
				// parameter and an unknown identifier both throw ITCArgNullException.
				IITCParamFormatSet paramSet = paramsFormat[identif] as IITCParamFormatSet;
				if (paramSet != null)
				{
					paramSet.ParamValue = valueParam;
					return;
				}
				throw new ITCArgNullException("ParamFormat Read Only : " + identif +  "(" + paramsFormat[identif].GetType().FullName + ")");
			}
			throw new ITCArgNullException("identif : " + identif);
		}

		public bool ContainsParamFormatByName(string name)
		{
			if (STRUtils.IsNullOrEmpty(name)) throw new ITCArgNullException("name");
			return paramsFormat.ContainsKey(STRUtils.Format(PatternIdentifParam, name));
		}

		public bool ContainsParamFormat(string identif)
		{
			if (STRUtils.IsNullOrEmpty(identif)) throw new ITCArgNullException("identif");
			return paramsFormat.ContainsKey(identif);
		}

		public void Clear()
		{
			CollectionUtils.DisposeAll(paramsFormat.Values);
			paramsFormat.Clear();
		}

		public void AddRange(params IITCParamFormat[] paramArray)
		{
			foreach (var paramFormat in paramArray)
			{
				Add(paramFormat);
			}			
		}

		public void Add(IITCParamFormat param)
		{
			if (param == null) throw new ITCArgNullException("param");
			// Dictionary.Add throws when the identifier is already present, comparing without
			// case.
			paramsFormat.Add(param.Identif,param);
		}

		public void Remove(IITCParamFormat param)
		{
			if (param == null) throw new ITCArgNullException("param");
		}

		public string Format
		{
			get
			{
				return format;
			}

			set
			{
				if (STRUtils.IsNullOrEmpty(value)) throw new FormatEmptyStringFormatException("Format");
				if (autoBuildParams)
				{
					// An unchanged template keeps its parameters and their values. A changed one
					// disposes them all and rebuilds from the new placeholders.
					if (!STRUtils.IdemString(format, value))
					{
						Clear();
						format = value;
						foreach (Match match in findParamFormat.Matches(format))
						{
							// A placeholder repeated in the template makes only one parameter, and
							// all its occurrences share one slot.
							if (!paramsFormat.ContainsKey(match.Value))
							{
								paramsFormat.Add(match.Value, new ITCParamFormat(STRUtils.TrimSpe(match.Value, @"#")));
							}
						}
					}
				}
				else
				{
					format = value;
				}
			}
		}

		public string DoFormat(IFormatProvider provider)
		{
			KeyValuePair<string, object[]> formatValues = BuildStringFormatAndValues();
			return STRUtils.Format(provider, formatValues.Key, formatValues.Value);
		}

		public string DoFormat()
		{
			KeyValuePair<string, object[]> formatValues = BuildStringFormatAndValues();
			return STRUtils.Format(formatValues.Key, formatValues.Value);
		}

		public string ToString(IFormatProvider provider)
		{
			return DoFormat(provider);
		}

		#endregion Functions 
		#region Functions Public 3 (2) 

		public override string ToString()
		{
			return DoFormat();
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion Functions 

		#region Constructors (1) 

		public ITCStringFormat() 
		{
			// The static comparer is initialized before any instance, so every instance shares the
			// same case-insensitive key rule.
			paramsFormat = new Dictionary<string, IITCParamFormat>(comparer);
		}

		#endregion Constructors 

		#region Fields (2)

		private static Regex findParamFormat = new Regex(PatternParamFormat, RegexOptions.IgnoreCase | RegexOptions.Compiled);
		private static ITCInsensitiveStringComparer comparer = new ITCInsensitiveStringComparer();

		#endregion Fields
	}
}
