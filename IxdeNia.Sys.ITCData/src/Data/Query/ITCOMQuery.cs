/*
 * Loads and saves one object of type T through its ITCMapClasse mapping, as select, insert, update
 * and delete commands on the mapped table. Each public call runs one pipeline: it opens the
 * connection, runs the Before handlers and, unless one cancels, runs the command and then the
 * After handlers, and it always ends with FinConnection. The command code recurses into the base
 * class map (when the map IsOverride) and into aggregate child maps, each only when its cascade
 * mode allows that operation. Select passes its results through fields: OMExecuteSelect points
 * buffer and bufferMap at the target object, ReadValues fills it and counts rows in rowCount,
 * CheckNBRow checks and resets that count, and nbLigne totals the levels that matched.
 */
using System;
using System.Data;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    using System.Collections.Generic;

    /// <summary>
    /// object query to datatable
    /// </summary>
    public class ITCOMQuery<T> : ITCBaseQuery
    {
        /// <summary>
        /// Object that ReadValues currently fills. InitBuffer sets it before each select command
        /// and FinaliseBuffer clears it.
        /// </summary>
        private Object buffer;
        /// <summary>
        /// Mapping that ReadValues uses to copy the reader's columns into buffer.
        /// </summary>
        private ITCMapClasse bufferMap;
        /// <summary>
        /// Number of select levels (root, base and children) that matched exactly one row during
        /// one call. It is read and reset through NBLigne.
        /// </summary>
        private int nbLigne;
        /// <summary>
        /// Number of rows that ReadValues read for the latest select command. CheckNBRow resets it,
        /// and so do Select and PartialSelect when they finish.
        /// </summary>
        private int rowCount;
        /// <summary>
        /// Mapping of the mapped type, built in the constructor. Every command starts from it.
        /// </summary>
        private ITCMapClasse rootMap;


        /// <summary>
        /// Returns true for exactly one row and false for none, and throws for more than one,
        /// because a select by primary key must be unique. The finally block zeroes rowCount even
        /// when it throws. For example, with rowCount 2 it throws and rowCount becomes 0, so the
        /// next select starts counting from zero.
        /// </summary>
        private bool CheckNBRow(string nameFonction, ITCMapClasse paramMapClasse)
        {
            try
            {
                if (this.rowCount > 1)
                    throw new ITCArgumentException(nameFonction
                        + " : Problème de mappage (vérifier les clefs primaires), la requête donne plus d'un enregistrement : "
                        + paramMapClasse.TableName + " --> " + paramMapClasse.MapType.FullName);
                else
                    return (this.rowCount == 1);
            }
            finally
            {
                this.rowCount = 0;
            }
        }
        
        /// <summary>
        /// A transaction opens only if the base class agrees first. Select never opens one. Insert
        /// opens one when the primary keys are flagged IncludeTansaction. Otherwise it opens one
        /// only when the root map IsOverride and MultiReq reports several statements for this
        /// request type.
        /// </summary>
        protected override bool StartingTransaction(ITCTypeRequete typeReq)
        {
            if (base.StartingTransaction(typeReq))
                switch (typeReq)
                {
                    case ITCTypeRequete.tr_Select:
                        return false;

                    case ITCTypeRequete.tr_Insert:
                        //Attention pour gérer la clef sur DB2, il faut envoyer dans le client la clef généré (les inserts imbriquées sont impossibles)
                        if (this.rootMap.PrimaryKeys.IncludeTansaction)
                            return true;
                        else
                            goto default;
                    //On lance seulement une transaction en multisave pour les soustable quand il y a multiple relation
                    //Mais attention si la première classe es ouverte les transactions s'en chargent
                    default:
                        return this.rootMap.IsOverride && this.rootMap.MultiReq(typeReq);
                }
            // The base class refused, so no transaction opens, whatever the request type.
            return false;
        }

        /// <summary>
        /// Each row read is written into buffer through bufferMap and counted, so CheckNBRow can
        /// reject a key that matched several rows.
        /// </summary>
        protected override void ReadValues(IDataReader reader)
        {
            while (reader.Read())
            {
                this.bufferMap.SetValues(this.buffer, reader);
                rowCount++;
            }
        }

        private void InitBuffer(Object instanceCourrante, ITCMapClasse mapCourrant)
        {
            this.buffer = instanceCourrante;
            this.bufferMap = mapCourrant;
        }

        /// <summary>
        /// A nested OMExecuteSelect also clears these fields when it returns. This does no harm,
        /// because the caller's own select command has already run before it recurses.
        /// </summary>
        private void FinaliseBuffer()
        {
            this.buffer = null;
            this.bufferMap = null;
        }

        /// <summary>
        /// Reading this consumes the count: the finally block resets nbLigne to 0 after the value
        /// is returned, so each Select starts from zero.
        /// </summary>
        private int NBLigne
        {
            get
            {
                try
                {
                    return this.nbLigne;
                }
                finally
                {
                    this.nbLigne = 0;
                }
            }
        }

        /// <summary>
        /// Acts only on instances that implement IITCProxyQueryClasse. The args are disposed even
        /// if Initialisation throws.
        /// </summary>
        private void InvokeProxyQueryInitialisation(Object instance, ITCManagerDriver context, ITCTypeRequete commande)
        {
            if (instance is IITCProxyQueryClasse)
            {
                ITCProxyQueryArgs args = new ITCProxyQueryArgs(context, commande);
                try
                {
                    (instance as IITCProxyQueryClasse).Initialisation(this, args);
                }
                finally
                {
                    args.Dispose();
                }
            }
        }

        private void InvokeProxyQueryFinalisation(Object instance)
        {
            if (instance is IITCProxyQueryClasse)
                (instance as IITCProxyQueryClasse).Finalisation(this);
        }

        /// <summary>
        /// Shared pipeline for single-instance commands. A null context falls back to the
        /// ManagerDriver property. The return value is the command's result, or null for select,
        /// scalar or a cancelled command.
        /// </summary>
        private Object ExecuteCommandeQuery(Object instance, ITCManagerDriver context, ITCTypeRequete commande,
                                            bool partialCommand)
        {
            object result = null;
            ITCManagerDriver managerDriver = (context == null) ? this.ManagerDriver : context;

            List<IITCHandlerQuery> Handlers1 = null;
            List<IITCHandlerQuery> Handlers2 = null;
            ITCHandlerQueryArgs args = null;
            try
            {
                // DemarrageConnection runs first. GetHandlersQuery then fills both handler lists
                // and returns the driver used for the rest of the call.
                managerDriver = HandlerQueryControleur.GetHandlersQuery(rootMap, ref Handlers1, ref Handlers2, commande, DemarrageConnection(managerDriver, commande));

                // The same args object goes to both handler passes, starting at the Before step.
                args = HandlerQueryControleur.NewArgs(managerDriver, instance, commande, StepExecuteMode.Before);

                HandlerQueryControleur.DoHandlerQuery(this, Handlers1, args);
                // If a Before handler sets Cancel, the command and the After handlers are skipped
                // and the result is null, which Delete and Update turn into 0.
                if (!args.Cancel)
                {
                    switch (commande)
                    {
                        case ITCTypeRequete.tr_Select:
                            // The select result is not kept here; the count reaches the caller
                            // through nbLigne instead.
                            OMExecuteSelect(this.rootMap, instance, managerDriver, partialCommand);
                            break;
                        case ITCTypeRequete.tr_Update:
                            result = OMExecuteUpdate(this.rootMap, instance, managerDriver);
                            break;
                        case ITCTypeRequete.tr_Insert:
                            result = OMExecuteInsert(instance, this.rootMap, managerDriver, false);
                            break;
                        case ITCTypeRequete.tr_Delete:
                            result = OMExecuteDelete(this.rootMap, instance, managerDriver);
                            break;
                        // No scalar command is run here, so the result stays null.
                        case ITCTypeRequete.tr_Scalar:

                            break;
                    }

                    args.StepMode = StepExecuteMode.After;
                    HandlerQueryControleur.DoHandlerQuery(this, Handlers2, args);
                }
                else
                    result = null;
                return result;
            }
            catch (Exception ex)
            {
                string er = ex.Message;
                
                // A bare throw rethrows the exception with its stack trace unchanged.
                throw;
            }
            finally
            {
                // Runs on success, cancel and exception alike. It closes the connection work, then
                // frees the args and the handler lists.
                FinConnection();
                ClassUtils.FreeObject(args);
                HandlerQueryControleur.FreeHandlers(ref Handlers1, ref Handlers2);
            }
        }

        /// <summary>
        /// Works like Select, but the instance is passed to Build_SelectCommande, so the select
        /// command it builds can depend on the instance's values.
        /// </summary>
        public int PartialSelect(T instance, ITCManagerDriver managerDriver)
        {
            try
            {
                this.ExecuteCommandeQuery(instance, managerDriver, ITCTypeRequete.tr_Select, true);
                return NBLigne;
            }
            finally
            {
                // Clears rowCount in case an exception escaped before CheckNBRow could reset it.
                rowCount = 0;
            }
        }

        public int Select(T instance)
        {
            return Select(instance, null);
        }

        /// <summary>
        /// Returns the number of mapped levels that found their row. For example, if the root row
        /// and one child row are found, the result is 2, and 0 means the root row was not found. A
        /// null managerDriver means the query's own driver is used.
        /// </summary>
        public int Select(T instance, ITCManagerDriver managerDriver)
        {
            try
            {
                this.ExecuteCommandeQuery(instance, managerDriver, ITCTypeRequete.tr_Select, false);
                return NBLigne;
            }
            finally
            {
                rowCount = 0;
            }
        }

        public int Delete(T instance)
        {
            return Delete(instance, null);
        }

        /// <summary>
        /// The pipeline returns the boxed sum of affected rows, or null when cancelled, which gives
        /// 0.
        /// </summary>
        public int Delete(T instance, ITCManagerDriver managerDriver)
        {
            return (int)(this.ExecuteCommandeQuery(instance, managerDriver, ITCTypeRequete.tr_Delete, false) ?? 0);
        }

        public Object Insert(T instance)
        {
            return Insert(instance, null);
        }

        /// <summary>
        /// Returns the insert command's scalar result, or the generated auto-increment key, or null
        /// when cancelled.
        /// </summary>
        public Object Insert(T instance, ITCManagerDriver managerDriver)
        {
            return this.ExecuteCommandeQuery(instance, managerDriver, ITCTypeRequete.tr_Insert, false);
        }


        public int Update(T instance)
        {
            return Update(instance, null);
        }

        public int Update(T instance, ITCManagerDriver managerDriver)
        {
            return (int)(this.ExecuteCommandeQuery(instance, managerDriver, ITCTypeRequete.tr_Update, false) ?? 0);
        }

        public int Update(T beforeInstance, T afterInstance)
        {
            return Update(beforeInstance, afterInstance, null);
        }

        /// <summary>
        /// Updates only the columns whose values differ between beforeInstance and afterInstance.
        /// It follows the same pipeline as ExecuteCommandeQuery, and the handlers receive
        /// afterInstance.
        /// </summary>
        public int Update(T beforeInstance, T afterInstance, ITCManagerDriver managerDriver)
        {
            int result = 0;
            ITCManagerDriver MD = (managerDriver == null) ? this.ManagerDriver : managerDriver;

            List<IITCHandlerQuery> Handlers1 = null;
            List<IITCHandlerQuery> Handlers2 = null;
            ITCHandlerQueryArgs args = null;
            try
            {
                MD = HandlerQueryControleur.GetHandlersQuery(rootMap, ref Handlers1, ref Handlers2,
                                                             ITCTypeRequete.tr_Update,
                                                             DemarrageConnection(MD, ITCTypeRequete.tr_Update));

                args = HandlerQueryControleur.NewArgs(MD, afterInstance, ITCTypeRequete.tr_Update,
                                                      StepExecuteMode.Before);
                HandlerQueryControleur.DoHandlerQuery(this, Handlers1, args);
                if (!args.Cancel)
                {
                    result = this.OMExecutePartialUpdate(this.rootMap, beforeInstance, afterInstance, MD);
                    args.StepMode = StepExecuteMode.After;
                    HandlerQueryControleur.DoHandlerQuery(this, Handlers2, args);
                }
                else
                    result = 0;
                return result;
            }
            finally
            {
                FinConnection();
                ClassUtils.FreeObject(args);
                HandlerQueryControleur.FreeHandlers(ref Handlers1, ref Handlers2);
            }
        }


        /// <summary>
        /// GetModifiedFields compares the two instances. When Build_FieldsUpdate returns null, this
        /// level runs no command, but the base map is still visited. Unlike OMExecuteUpdate, this
        /// method does not descend into aggregate children.
        /// </summary>
        private int OMExecutePartialUpdate(ITCMapClasse paramMapClasse, Object beforeInstance, Object afterInstance, ITCManagerDriver MD)
        {
            ITCUpdateRequete sqlcmd = ITCMapClasse.Build_FieldsUpdate(paramMapClasse, MapClassUtils.GetModifiedFields(paramMapClasse, beforeInstance, afterInstance), MD);
            int result = 0;
            if (sqlcmd != null)
            {
                try
                {
                    // Parameter values come from afterInstance, the state being saved.
                    paramMapClasse.SetAllValuesParametre(afterInstance, sqlcmd);

                    result = this.ExecuteNonQuery(MD, sqlcmd, afterInstance);
                }
                finally
                {
                    sqlcmd.Dispose();
                }
            }

            // When the cascade allows it, the base class table gets the same partial update and
            // its row count is added.
            if (paramMapClasse.IsOverride &&
                MapClassUtils.IsCascadeUpdate(paramMapClasse.InfosMapClasseOverride.ModeCascade))
            {
                result += this.OMExecutePartialUpdate(paramMapClasse.InfosMapClasseOverride.BaseMapClasse, beforeInstance,afterInstance, MD);
            }

            return result;
        }

        #region ITCBaseQuery

        /// <summary>
        /// The isolation level comes from the root map, so every command of this query uses the
        /// same level.
        /// </summary>
        public override TransactionIsolation IsolationTransaction
        {
            get { return this.rootMap.Isolation; }
        }

        public override ITCMapClasse RootMap
        {
            get { return this.rootMap; }
        }

        #endregion

        public string TableName
        {
            get { return this.rootMap.TableName; }
        }

        public Type TypeOM
        {
            get { return this.rootMap.MapType; }
        }

        

        private int SetValuesAndExecuteNonQuery(Object instance, ITCMapClasse mapClasse, IITCSQLCommande sqlCommand, ITCManagerDriver managerDriver)
        {
            mapClasse.SetAllValuesParametre(instance, sqlCommand);
            return this.ExecuteNonQuery(managerDriver, sqlCommand, instance);
        }

        private Object SetValuesAndExecuteScarlarCommande(Object instance, ITCMapClasse mapClasse, IITCSQLCommande sqlCommand, ITCManagerDriver managerDriver)
        {
            mapClasse.SetAllValuesParametre(instance, sqlCommand);
            return this.ExecuteScalarCommande(managerDriver, sqlCommand, instance);
        }

        /// <summary>
        /// Rows come back through ReadValues into buffer, so InitBuffer must run before this method
        /// is called.
        /// </summary>
        private void SetValuesPrimaryKeysAndExecuteSelectCommande(Object instance, ITCMapClasse mapClasse, IITCSQLCommande sqlCommand, ITCManagerDriver managerDriver)
        {
            mapClasse.SetAllValuesParametre(instance, sqlCommand);
            this.ExecuteSelectCommande(managerDriver, sqlCommand, instance);
        }

        /// <summary>
        /// Deletes this map's row first, then the base class row when cascade delete is set, then
        /// each aggregate child with cascade delete. The result adds up only this level's rows and
        /// the base rows; rows deleted in child tables are not counted.
        /// </summary>
        private int OMExecuteDelete(ITCMapClasse paramMapClasse, Object paramInstance, ITCManagerDriver managerDriver)
        {
            int result = 0;
            ITCDeleteRequete sqlcmd = ITCMapClasse.Build_DeleteCommande(paramMapClasse, managerDriver);
            try
            {
                result = this.SetValuesAndExecuteNonQuery(paramInstance, paramMapClasse, sqlcmd, managerDriver);
            }
            finally
            {
                sqlcmd.Dispose();
            }

            if (paramMapClasse.IsOverride &&
                MapClassUtils.IsCascadeDelete(paramMapClasse.InfosMapClasseOverride.ModeCascade))
            {
                result += this.OMExecuteDelete(paramMapClasse.InfosMapClasseOverride.BaseMapClasse, paramInstance, managerDriver);
            }

            List<ITCBaseAgregatMapClasse> enfantsOO =
                paramMapClasse.FindAgregatMapClasse(TypeMappage.tm_Agregat);
            foreach (ITCAgregatMapClasse mapClasseEnfant in enfantsOO)
            {
                if (
                    MapClassUtils.IsCascadeDelete(mapClasseEnfant.ModeCascade))
                {
                    Object object_value = mapClasseEnfant.MapAgregat.GetValue(paramInstance);
                    if (object_value != null)
                    {
                        // The parent's link value is copied into the child's link property, so the
                        // child's delete command targets the rows tied to this parent.
                        Object ObjetParent = mapClasseEnfant.ParentMapObjet.GetValue(paramInstance);
                        mapClasseEnfant.EnfantMapObject.SetValue(object_value, ObjetParent);
                        this.OMExecuteDelete(mapClasseEnfant.EnfantMapClasse, object_value, managerDriver);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// LockGenerClef true means the key was already copied from the parent, so no new key is
        /// generated. The order is: generate the key, insert the base class row, handle the
        /// children, and insert this row last.
        /// </summary>
        private Object OMExecuteInsert(Object paramInstance, ITCMapClasse paramMapClasse, ITCManagerDriver MD, bool LockGenerClef)
        {
            ITCInsertRequete sqlcmd = ITCMapClasse.Build_InsertCommande(paramMapClasse, MD);
            try
            {
                bool t = paramMapClasse.IsOverride;
                if (paramMapClasse.PrimaryKeys.IsPKManager && !LockGenerClef)
                {
                    paramMapClasse.PrimaryKeys.NewPrimaryKey(paramInstance, MD);
                }

                // The base class row is inserted before this one.
                if (t && MapClassUtils.IsCascadeInsert(paramMapClasse.InfosMapClasseOverride.ModeCascade))
                {
                    OMExecuteInsert(paramInstance, paramMapClasse.InfosMapClasseOverride.BaseMapClasse, MD, false);
                }

                List<ITCBaseAgregatMapClasse> enfantsOO =
                    paramMapClasse.FindAgregatMapClasse(TypeMappage.tm_Agregat);
                foreach (ITCAgregatMapClasse mapClasseEnfant in enfantsOO)
                {
                    if (
                        MapClassUtils.IsCascadeInsert(mapClasseEnfant.ModeCascade)
                        )
                    {
                        Object object_value = mapClasseEnfant.MapAgregat.GetValue(paramInstance);
                        if (object_value != null)
                        {
                            // If the parent's link field is a primary key, the child takes the
                            // parent's value and is inserted without generating its own key.
                            // Otherwise the child is inserted first and its value is copied into
                            // the parent's link field.
                            if (mapClasseEnfant.ParentMapObjet.PrimaryKey)
                            {
                                object ObjetParent = mapClasseEnfant.ParentMapObjet.GetValue(paramInstance);
                                mapClasseEnfant.EnfantMapObject.SetValue(object_value, ObjetParent);
                                this.OMExecuteInsert(object_value, mapClasseEnfant.EnfantMapClasse, MD, true);
                            }
                            else
                            {
                                this.OMExecuteInsert(object_value, mapClasseEnfant.EnfantMapClasse, MD, false);
                                Object ObjetEnfant = mapClasseEnfant.EnfantMapObject.GetValue(object_value);
                                mapClasseEnfant.ParentMapObjet.SetValue(paramInstance, ObjetEnfant);
                            }
                        }
                    }
                }

                // This row is inserted only now, so any link value copied in from a child is
                // already in the parameters.
                Object retour = this.SetValuesAndExecuteScarlarCommande(paramInstance, paramMapClasse, sqlcmd, MD);

                // When the dialect cannot return the generated key from the same command
                // (SupportedMultiReq is false), it is fetched separately with GetLastAutoInc.
                // Either way, the key is written back into the instance's auto key property.
                if (paramMapClasse.PrimaryKeys.IsAutoPK)
                {
                    if (!MD.DBDialecte.SupportedMultiReq)
                    {
                        retour = MD.DBDialecte.GetLastAutoInc(MD);
                    }
                    paramMapClasse.SetValue(paramInstance, paramMapClasse.PrimaryKeys.AutoPrimaryKey.Name, retour);
                }
                return retour;
            }
            finally
            {
                sqlcmd.Dispose();
            }
           
        }

        /// <summary>
        /// Updates this map's row, then the base class row, then the aggregate children, each when
        /// its cascade update is set. The affected row counts of all three are added together.
        /// </summary>
        private int OMExecuteUpdate(ITCMapClasse paramMapClasse, Object paramInstance, ITCManagerDriver MD)
        {
            ITCUpdateRequete sqlcmd = ITCMapClasse.Build_Update(paramMapClasse, MD);
            int result = 0;
            try
            {
                result = this.SetValuesAndExecuteNonQuery(paramInstance, paramMapClasse, sqlcmd, MD);
            }
            finally
            {
                // The command is disposed even when the update throws.
                sqlcmd.Dispose();
                sqlcmd = null;
            }

            if (paramMapClasse.IsOverride &&
                MapClassUtils.IsCascadeUpdate(paramMapClasse.InfosMapClasseOverride.ModeCascade))
            {
                result += this.OMExecuteUpdate(paramMapClasse.InfosMapClasseOverride.BaseMapClasse, paramInstance, MD);
            }

            List<ITCBaseAgregatMapClasse> enfantsOO =
                paramMapClasse.FindAgregatMapClasse(TypeMappage.tm_Agregat);
            foreach (ITCAgregatMapClasse mapClasseEnfant in enfantsOO)
            {
                if (
                    MapClassUtils.IsCascadeUpdate(mapClasseEnfant.ModeCascade)
                    )
                {
                    Object object_value = mapClasseEnfant.MapAgregat.GetValue(paramInstance);
                    if (object_value != null)
                    {
                        Object ObjetParent = mapClasseEnfant.ParentMapObjet.GetValue(paramInstance);
                        mapClasseEnfant.EnfantMapObject.SetValue(object_value, ObjetParent);
                        result += this.OMExecuteUpdate(mapClasseEnfant.EnfantMapClasse, object_value, MD);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true when this map matched exactly one row. The base map and the children are
        /// loaded only after that.
        /// </summary>
        private bool OMExecuteSelect(ITCMapClasse mapClasse, Object instance, ITCManagerDriver managerDriver, bool partialCommand)
        {
            try
            {
                this.InitBuffer(instance, mapClasse);
                bool dataLue = false;
                // For a partial select, the instance is passed so the command it builds can use
                // the instance's values. Otherwise null is passed.
                ITCSelectRequete sqlcmd = ITCMapClasse.Build_SelectCommande(mapClasse, managerDriver, (partialCommand) ? instance : null);
                try
                {
                    this.SetValuesPrimaryKeysAndExecuteSelectCommande(instance, mapClasse, sqlcmd, managerDriver);
                    // This throws if the key matched more than one row.
                    dataLue = CheckNBRow("OMExecuteSelect", mapClasse);
                }
                finally
                {
                    sqlcmd.Dispose();
                    sqlcmd = null;
                }

                if (mapClasse.IsOverride)
                {
                    // The base class table is read only when this level found its row and cascade
                    // select is set.
                    if (dataLue && MapClassUtils.IsCascadeSelect(mapClasse.InfosMapClasseOverride.ModeCascade))
                    {
                        this.OMExecuteSelect(mapClasse.InfosMapClasseOverride.BaseMapClasse, instance, managerDriver, partialCommand);
                    }
                }

                if (dataLue)
                {
                    // Each level that matches adds one to the total that Select returns.
                    nbLigne++;

                    List<ITCBaseAgregatMapClasse> enfantsOO =
                        mapClasse.FindAgregatMapClasse(TypeMappage.tm_Agregat);
                    foreach (ITCAgregatMapClasse mapClasseEnfant in enfantsOO)
                    {
                        if (
                              MapClassUtils.IsCascadeSelect(mapClasseEnfant.ModeCascade))
                        {
                            Object object_Instance = mapClasseEnfant.MapAgregat.GetValue(instance);

                            bool supprimeObjet = false;
                            // With CreateInstanceIsNull, a missing child object is created and
                            // attached. supprimeObjet marks it as created here, so it can be
                            // removed again if nothing is found.
                            if (object_Instance == null && mapClasseEnfant.CreateInstanceIsNull)
                            {
                                supprimeObjet = true;
                                object_Instance = ClassUtils.NewInstance(mapClasseEnfant.EnfantMapClasse.MapType);
                                mapClasseEnfant.MapAgregat.SetValue(instance, object_Instance);
                            }

                            if (object_Instance != null)
                            {
                                Object ObjetParent = mapClasseEnfant.ParentMapObjet.GetValue(instance);
                                Object ObjetCourant = null;
                                if (!supprimeObjet)
                                {
                                    // The existing child's link value is saved, so it can be
                                    // restored if the child select finds nothing.
                                    ObjetCourant = mapClasseEnfant.EnfantMapObject.GetValue(object_Instance);
                                }
                                // The child's link property takes the parent's value, so its
                                // select reads the rows tied to this parent.
                                mapClasseEnfant.EnfantMapObject.SetValue(object_Instance, ObjetParent);
                                // If the child select finds nothing, a child created here is freed
                                // and the property is set back to null. An existing child instead
                                // gets back the link value saved before the select.
                                if (!this.OMExecuteSelect(mapClasseEnfant.EnfantMapClasse, object_Instance, managerDriver, partialCommand))
                                    if (supprimeObjet)
                                    {
                                        ClassUtils.FreeObject(object_Instance);
                                        mapClasseEnfant.MapAgregat.SetValue(instance, null);
                                    }
                                    else
                                    {
                                        mapClasseEnfant.EnfantMapObject.SetValue(object_Instance, ObjetCourant);
                                    }
                            }
                        }
                    }
                }
                return dataLue;
            }
            finally
            {
                // Runs even if CheckNBRow throws, so a later ReadValues never writes into this
                // object.
                this.FinaliseBuffer();
            }
        }
        #region CTR

        public ITCOMQuery()
            : this(false)
        {
        }

        public ITCOMQuery(bool ConfManuelle)
            : this(typeof(T), ConfManuelle)
        {
        }

        /// <summary>
        /// Builds the root map from the given type. Unless ConfManuelle is true, Configuration is
        /// called with the same type.
        /// </summary>
        public ITCOMQuery(Type TypeClasseMappee, bool ConfManuelle)
        {
            this.rootMap = MapClassUtils.MapClasse(TypeClasseMappee);
            if (!ConfManuelle)
                this.Configuration(TypeClasseMappee);
        }

        #endregion
    }
}
