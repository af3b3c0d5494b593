/*
 * Pairs one or more SQL commands with an entity type that must pass the ClassIs check against the
 * IEntity contract, and keeps a matching set of count commands. The constructor checks its inputs
 * before storing anything. When no count commands are given, it derives one "SELECT COUNT(*)"
 * command per query from that query's table name. Disposal goes through ExpliciteDispose.
 */
using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;

namespace OxConnectorEntity.Helpers
{
	[Serializable]
	public sealed class DbEntityMapping : OxObject, IDbEntityMapping
	{
		/// <summary>
		/// Shared contract type that every TypeOfEntity is checked against in the constructor.
		/// </summary>
		private static Type _TypeOfContratEntity = typeof(IEntity);

		private IITCSQLCommande[] _SQLCommand;
		public IITCSQLCommande[] SQLCommand
		{ get { return _SQLCommand; } }

		private Type _TypeOfEntity;
		/// <summary>Type des entités associé à la commande SQL</summary>
		public Type TypeOfEntity
		{ get { return _TypeOfEntity; } }

		protected override void ExpliciteDispose()
		{
			_SQLCommand.DisposeAll();
			base.ExpliciteDispose();
		}

		private IITCSQLCommande[] _CountSQLCommand;
		public IITCSQLCommande[] CountSQLCommand
		{
			get { return this._CountSQLCommand; }
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		public DbEntityMapping(IITCSQLCommande[] _SQLCommands, Type _TypeOfEntity)
			: this(_SQLCommands, null, _TypeOfEntity) { }
		/// <summary>
		/// Constructeur
		/// </summary>
		public DbEntityMapping(IITCSQLCommande[] _SQLCommands, IITCSQLCommande[] _CountSQLCommand, Type _TypeOfEntity)
		{
			// The checks run in order: commands, then a null type, then the contract. The null
			// check has to come before the ClassIs call and before the FullName used in its
			// message.
			if (!CollectionUtils.IsElementArray(_SQLCommands))
			{ throw new OxArgumentException("Empty _SQLCommand"); }
			if (_TypeOfEntity == null)
			{ throw new OxArgumentNullException("_TypeOfEntity"); }
			if (!_TypeOfContratEntity.ClassIs(_TypeOfEntity))
			{ throw new OxArgumentException(_TypeOfEntity.FullName + " not implemented " + _TypeOfContratEntity.FullName); }
			this._SQLCommand = _SQLCommands;
			this._TypeOfEntity = _TypeOfEntity;
			// A null or empty count array triggers derivation. For queries on tables A and B this
			// builds "SELECT COUNT(*) FROM A" and "SELECT COUNT(*) FROM B", in the same order as
			// SQLCommand, and sets each one's table name too.
			if(!CollectionUtils.IsElementArray(_CountSQLCommand))
			{
				System.Collections.Generic.List<IITCSQLCommande> counts = new System.Collections.Generic.List<IITCSQLCommande>(_SQLCommands.Length);
				foreach (IITCSQLCommande sQLCommand in _SQLCommands)
				{
					ITCSQLCommande sqlCommand = new ITCSQLCommande("SELECT COUNT(*) FROM {0}".Format(sQLCommand.TableName));
					sqlCommand.SetTableName(sQLCommand.TableName);
					counts.Add(sqlCommand);
				}
				this._CountSQLCommand = counts.ToArray();
			}
			else{
				this._CountSQLCommand = _CountSQLCommand;
			}
		}
	}
}
