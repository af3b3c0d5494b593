/*
 * Base for converters that turn an instance of one mapped class into an instance of another. The
 * interface entry point loads the input map from the type in the args and asks the subclass for
 * the output type through ToConvertType. It then calls ToConvert, which either copies fields into
 * a new output instance or returns the input when both maps share a type. The result is kept and
 * freed when the converter is disposed, and Options choose which fields CopyValue copies.
 */
using System;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    public abstract class ITCAbstractConvertInstanceMap : ITCObject, IITCConvertInstanceMap
    {
        private ITCMapClasse mapclassInput;
        private ITCMapClasse mapclassOutput;
        // Les options de la convertion
        private OptionConvertInstance options;
        /// <summary>
        /// Holds the last result of the interface call so that DisposeInstance can free it.
        /// </summary>
        private object instanceConvert;

        public OptionConvertInstance Options
        {
            get { return options; }
        }
        public ITCMapClasse MapclassInput
        {
            get { return mapclassInput; }
        }
        public ITCMapClasse MapclassOutput
        {
            get { return mapclassOutput; }
        }
        protected virtual void DisposeInstance()
        {
            ClassUtils.FreeObject(instanceConvert);
        }
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
            DisposeInstance();
        }
        protected virtual Object NewInstance()
        {
            return ClassUtils.NewInstance(mapclassOutput.MapType);
        }
        protected void CopyValue(Object TInInstance, Object TOutInstance, OptionConvertInstance options)
        {
            // Each flag is tested on its own: PK copies primary key fields and MapChamp copies the
            // others, so PK | MapChamp copies every field of the input map.
            Boolean bPk = (options & OptionConvertInstance.PK) == OptionConvertInstance.PK;
            Boolean bMChamp = (options & OptionConvertInstance.MapChamp) == OptionConvertInstance.MapChamp;
            Boolean bMJoin = (options & OptionConvertInstance.MapJoin) == OptionConvertInstance.MapJoin;

            // Boucle sur les propriétés de mapinput
            foreach (IITCMapChamp chp in this.MapclassInput)
            {
                // With only PK set, a map keyed on id with fields name and date copies just id.
                if ((bPk && chp.PrimaryKey) || (bMChamp && !chp.PrimaryKey))
                {
                    mapclassOutput.SetValue(TOutInstance, chp.Name, MapclassInput.GetValue(TInInstance, chp.Name));
                }

            }
            // This check comes after the loop, so with MapJoin set the fields are already written
            // when it throws.
            if (bMJoin) { throw new ITCNotImplementedException("La copie des valeur des jointures n'est pas géré"); }
        }

        // La fonction de convertion globale ( Appel par interfaces )
        protected virtual Object ToConvert(object sender, ITCConvertInstanceMapArgs args)
        {
            // Different types: a new instance from NewInstance receives the copied values.
            if (mapclassOutput.MapType != mapclassInput.MapType)
            {
                Object obj = NewInstance();
                CopyValue(args.InstanceInput, obj, Options);
                return obj;
            }
            else
            {
                // Same mapped type: no copy is made and the caller gets the input object itself.
                return args.InstanceInput;
            }
        }

        // La fonction de convertion du type
        protected abstract Type ToConvertType(Object sender, ITCConvertInstanceMapArgs args);

        // La fonction de convertion de l'instance
        Object IITCConvertInstanceMap.ToConvert(Object sender, ITCConvertInstanceMapArgs args)
        {
            // Requete de base avec ses mapclasses
            this.mapclassInput = MapClassUtils.MapClasse(args.TypeMap);

            try
            {
                // The output map depends on the type the subclass chooses, so it must be resolved
                // before ToConvert uses it.
                this.mapclassOutput = MapClassUtils.MapClasse(ToConvertType(sender, args));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                instanceConvert = ToConvert(sender, args);
                return instanceConvert;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// By default only primary key fields are copied.
        /// </summary>
        protected ITCAbstractConvertInstanceMap() : this(OptionConvertInstance.PK) { }

        protected ITCAbstractConvertInstanceMap(OptionConvertInstance options)
        {
            this.options = options;
            this.instanceConvert = null;
        }
    }
}
