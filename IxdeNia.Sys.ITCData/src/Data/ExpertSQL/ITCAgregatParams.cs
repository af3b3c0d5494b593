/*
 * Holds a command's IDbDataParameter objects in a dictionary keyed by each parameter name after
 * CleanUpName, and lets callers add, find, read, write and reset them. A parameter is found either
 * by key through ParamName or by a scan of SourceColumn values through ColonneName. The Get/Set
 * wrappers then apply direction rules: a value can be written only to Input or InputOutput
 * parameters, and read only from Output, InputOutput or ReturnValue ones. Reinitialisation puts
 * DBNull.Value into all parameters, or into one direction group, so the same collection can be
 * reused between executions, and Clear or disposal frees every parameter and empties the
 * dictionary.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    /// <summary>
    /// Agrégat de la collection de champ pour SQLServeur, Oracle, ...
    /// </summary>
    public sealed class ITCAgregatParams : ITCObject, IEnumerable
	{
        #region Fields
        /// <summary>
        /// Static, so every instance shares one comparer; it decides which parameter names count as
        /// the same key.
        /// </summary>
        private static ITCInsensitiveStringComparer comparer = new ITCInsensitiveStringComparer();
        /// <summary>
        /// Key is the parameter name after CleanUpName; the value is the provider parameter object
        /// itself, so changes made here show on the command that holds it.
        /// </summary>
        private Dictionary<string, IDbDataParameter> _paramNameparam = new Dictionary<string, IDbDataParameter>(comparer);
        #endregion

        #region Methode

        #region Reinitialisation
        private void ReinitAll()
        {
            foreach (KeyValuePair<string, IDbDataParameter> par in _paramNameparam)
            {
                // DBNull.Value rather than null, so the provider sees a database NULL.
                par.Value.Value = DBNull.Value;
            }
        }

        private void ReinitIn()
        {
            foreach (KeyValuePair<string, IDbDataParameter> par in _paramNameparam)
            {
                if (par.Value.Direction == ParameterDirection.Input)
                {
                    par.Value.Value = DBNull.Value;
                }
            }
        }

        private void ReinitOut()
        {
            foreach (KeyValuePair<string, IDbDataParameter> par in _paramNameparam)
            {
                // InputOutput is cleared along with Output, so resetting the output group also
                // wipes the input value of InputOutput parameters.
                if (par.Value.Direction == ParameterDirection.Output ||
                    par.Value.Direction == ParameterDirection.InputOutput)
                {
                    par.Value.Value = DBNull.Value;
                }
            }
        }

        private void ReinitReturn()
        {
            foreach (KeyValuePair<string, IDbDataParameter> par in _paramNameparam)
            {
                if (par.Value.Direction == ParameterDirection.ReturnValue)
                {
                    par.Value.Value = DBNull.Value;
                }
            }
        }
        #endregion

        private static string CleanUpName(string name)
        {
            return STRUtils.Trim(name);
        }

        /// <summary>
        /// Shared by both SetValue wrappers, so the direction check holds whether the parameter was
        /// found by name or by source column.
        /// </summary>
        private void SetValue(IDbDataParameter param, object value)
        {
            // Only Output and ReturnValue are refused; InputOutput accepts a value because it is
            // sent as well as returned.
            if (param.Direction == ParameterDirection.Output ||
                param.Direction == ParameterDirection.ReturnValue)
            {
                throw new ITCException("Impossible d'affecter une valeur. Ce parametre est un parametre de sortie : " + param.ParameterName);
            }

            // A C# null is turned into DBNull.Value; for example, setting null on an Input
            // parameter stores DBNull.Value.
            if (value == null)
            {
                param.Value = DBNull.Value;
            }
            else
            {
                param.Value = value;
            }
        }

        private  object GetValue(IDbDataParameter param)
        {
            // Input parameters are not read back through this path; Output, InputOutput and ReturnValue can be read.
            if (param.Direction == ParameterDirection.Input)
            {
                throw new ITCException("Impossible de lire cette une valeur. Ce parametre est un parametre d'entré : " + param.ParameterName);
            }


            return param.Value;
        }

        /// <summary>
        /// Clear runs inside try so that base disposal still happens in finally when freeing a
        /// parameter throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                Clear();
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Frees each parameter before emptying the dictionary; afterwards the collection has no
        /// entries and can be filled again with Add_Param.
        /// </summary>
        internal void Clear()
        {
            foreach (KeyValuePair<string, IDbDataParameter> d in _paramNameparam)
            {
                ClassUtils.FreeObject(d.Value);
            }

            // cleaning
            _paramNameparam.Clear();
        }
        #endregion

        #region Membre de IEnumerable

        /// <summary>
        /// Yields the parameter objects only, not the name keys; adding or removing parameters
        /// while enumerating makes the dictionary enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (KeyValuePair<string, IDbDataParameter> d in _paramNameparam)
            {
                yield return d.Value;
            }
        }

        #endregion
        #region property

        #region Get Set Value

        /// <exception cref="ITCArgNullException">Le paramêtre fournis n'a pas été trouvé!</exception>
        public object ParamName_GetValue(string name, object value)
        {
            // The lookup is by parameter name, not by SourceColumn; see ColName_GetValue for the
            // column form.
            IDbDataParameter param = ParamName(name);
            if (param != null)
            {
                return GetValue(param);
            }

            throw new ITCArgNullException("param");
        }

        /// <exception cref="ITCArgNullException">Le paramêtre fournis n'a pas été trouvé!</exception>
        public object ColName_GetValue(string name, object value)
        {
            IDbDataParameter param = ColonneName(name);
            if (param != null)
            {
                return GetValue(param);
            }

            throw new ITCArgNullException("param");
        }

        /// <exception cref="ITCArgNullException">Le paramêtre fournis n'a pas été trouvé!</exception>
        public void ParamName_SetValue(string name, object value)
        {
            // On success the value goes through SetValue, which can still throw when the parameter
            // is an output or return value.
            IDbDataParameter param = ParamName(name);

            if (param != null)
            {
                SetValue(param, value);
            }
            else
            {
                throw new ITCArgNullException("param");
            }
        }

        /// <exception cref="ITCArgNullException">Le paramêtre fournis n'a pas été trouvé!</exception>
        public void ColName_SetValue(string name, object value)
        {
            IDbDataParameter param = ColonneName(name);

            if (param == null)
            {
                throw new ITCArgNullException("param");
            }

            SetValue(param, value);
        }
        #endregion

        public IDbDataParameter[] ArrayParametre()
        {
            // The array holds the same parameter objects as the dictionary, in its enumeration
            // order.
            return CollectionUtils.CopyToArray<IDbDataParameter>(_paramNameparam.Values);
        }
        #endregion

        #region Public Method

        public IDbDataParameter ParamName(string name)
        {
            // The name passes through CleanUpName so it matches the key used by Add_Param; the
            // Dictionary indexer throws KeyNotFoundException when no entry has that key.
            return _paramNameparam[CleanUpName(name)];
        }

        public IDbDataParameter ColonneName(string name)
        {
            // Linear scan in dictionary enumeration order; the first parameter whose cleaned
            // SourceColumn matches wins, and null is returned when none does.
            foreach (KeyValuePair<string, IDbDataParameter> par in _paramNameparam)
            {
                if (STRUtils.IdemTEXT(CleanUpName(par.Value.SourceColumn), CleanUpName(name)))
                {
                    return par.Value;
                }
            }

            return null;
        }
        #region Reinitialisation

        public void Reinitialisation()
        {
            ReinitAll();
        }

        /// <exception cref="ArgumentException">La direction du paramêtre n'est pas supportée!</exception>
        public void Reinitialisation(ParameterDirection direction)
        {
            Reinitialisation(direction, false);
        }

        /// <exception cref="ArgumentException">La direction du paramêtre n'est pas supportée!</exception>
        public void Reinitialisation(ParameterDirection direction, bool all)
        {
            // When all is true the direction is ignored and every parameter is reset.
            if (!all)
            {
                switch (direction)
                {
                    case ParameterDirection.Input:
                        ReinitIn();
                        break;
                    // Output and InputOutput share ReinitOut, so
                    // Reinitialisation(ParameterDirection.Output) also clears InputOutput
                    // parameters, and the reverse.
                    case ParameterDirection.Output:
                    case ParameterDirection.InputOutput:
                        ReinitOut();
                        break;
                    case ParameterDirection.ReturnValue:
                        ReinitReturn();
                        break;

                    // Any ParameterDirection value not listed above is rejected with
                    // ITCArgumentException carrying its name.
                    default:
                        throw new ITCArgumentException(direction.ToString());
                }
            }
            else
            {
                ReinitAll();
            }
        }
        #endregion

        /// <summary>
        /// Permet de savoir si un paramètre est déjà enregistré dans le dictionnaire.
        /// </summary>
        /// <param name="parameterName">Nom du paramètre à chercher</param>
        /// <returns>True si trouvé, sinon false.</returns>
        public bool ContainsParameter(string parameterName)
        {
            // Uses the same CleanUpName key form as Add_Param, so the answer matches what
            // Add_Param would find as a duplicate.
            return _paramNameparam.ContainsKey(CleanUpName(parameterName));
        }

        /// <summary>
        /// Ajout d'un parametre de requête.
        /// </summary>
        /// <param name="parametre">Le paramètre à ajouter à la collection.</param>
        public void Add_Param(IDbDataParameter parametre)
        {
            try
            {
                // Dictionary.Add throws on a key already present, so two parameters whose cleaned
                // names match cannot both be added.
                _paramNameparam.Add(CleanUpName(parametre.ParameterName), parametre);
            }
            catch (Exception ex)
            {
                // Any failure from Add is wrapped with the offending parameter name and keeps the
                // cause as inner exception.
                throw new ITCException("Erreur lors de l'ajout d'un paramêtre! Erreur sur le paramêtre --> "  + parametre.ParameterName, ex);
            }
        }
        #endregion
    }
}
