/*
 * Maps one row of ElrerioUser.Interpretaciones_Raven for LINQ to SQL: an interpretation tied to a
 * Prueba, a Var_Psicometricas and a Texto through three foreign keys, plus an integer rango. The
 * key id_interpretacion is an identity column filled by the database and read back on insert. Each
 * foreign key has a scalar property and a reference property that are kept in step. The three
 * reference setters also add this row to, or remove it from, the parent's Interpretaciones_Raven
 * collection. Every setter raises PropertyChanging before writing and PropertyChanged after.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Interpretaciones_Raven")]
	public partial class Interpretaciones_Raven : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by all instances; the empty name tells PropertyChanging listeners only that some
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_interpretacion;
		
		private int _id_prueba;
		
		private int _id_var_psicometrica;
		
		private int _rango;
		
		private long _id_texto;
		
		/// <summary>
		/// Each EntityRef starts unloaded and unassigned; while that holds, the matching key
		/// property can be set freely.
		/// </summary>
		private EntityRef<Texto> _Texto;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		private EntityRef<Prueba> _Prueba;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_interpretacionChanging(int value);
		partial void Onid_interpretacionChanged();
		partial void Onid_pruebaChanging(int value);
		partial void Onid_pruebaChanged();
		partial void Onid_var_psicometricaChanging(int value);
		partial void Onid_var_psicometricaChanged();
		partial void OnrangoChanging(int value);
		partial void OnrangoChanged();
		partial void Onid_textoChanging(long value);
		partial void Onid_textoChanged();
		#endregion
		
		public Interpretaciones_Raven()
		{
			this._Texto = default(EntityRef<Texto>);
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			this._Prueba = default(EntityRef<Prueba>);
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated leaves the value to the database, and AutoSync.OnInsert makes LINQ to SQL
		/// read the generated identity back into this property after the row is inserted, so a new
		/// object reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_interpretacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_interpretacion
		{
			get
			{
				return this._id_interpretacion;
			}
			set
			{
				if ((this._id_interpretacion != value))
				{
					this.Onid_interpretacionChanging(value);
					this.SendPropertyChanging();
					this._id_interpretacion = value;
					this.SendPropertyChanged("id_interpretacion");
					this.Onid_interpretacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL")]
		public int id_prueba
		{
			get
			{
				return this._id_prueba;
			}
			set
			{
				if ((this._id_prueba != value))
				{
					// Throws when the Prueba reference is already loaded or assigned, so the key
					// and the reference cannot disagree; change it through Prueba instead.
					if (this._Prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_prueba = value;
					this.SendPropertyChanged("id_prueba");
					this.Onid_pruebaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int NOT NULL")]
		public int id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				if ((this._id_var_psicometrica != value))
				{
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_var_psicometricaChanging(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
					this.Onid_var_psicometricaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango", DbType="Int NOT NULL")]
		public int rango
		{
			get
			{
				return this._rango;
			}
			set
			{
				// No range check: any int is accepted and stored in a NOT NULL column.
				if ((this._rango != value))
				{
					this.OnrangoChanging(value);
					this.SendPropertyChanging();
					this._rango = value;
					this.SendPropertyChanged("rango");
					this.OnrangoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt NOT NULL")]
		public long id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				if ((this._id_texto != value))
				{
					// Here the key is a long, matching the BigInt column; the same guard as
					// id_prueba applies, against the Texto reference.
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_textoChanging(value);
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
					this.Onid_textoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Interpretaciones_Raven", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				// The second test lets the first assignment through even when the value equals the
				// current one, such as null on a fresh object, so the reference becomes marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that a call back into this setter during Remove
						// finds no previous value.
						this._Texto.Entity = null;
						previousValue.Interpretaciones_Raven.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						value.Interpretaciones_Raven.Add(this);
						// Copied into the field rather than through id_texto, whose setter would
						// throw now that the reference is assigned; no id_texto change event is
						// raised.
						this._id_texto = value.id_texto;
					}
					else
					{
						// With no parent the key falls back to 0.
						this._id_texto = default(long);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Raven", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas
		{
			get
			{
				return this._Var_Psicometricas.Entity;
			}
			set
			{
				Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
				if (((previousValue != value) 
							|| (this._Var_Psicometricas.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Psicometricas.Entity = null;
						previousValue.Interpretaciones_Raven.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Interpretaciones_Raven.Add(this);
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometrica = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Interpretaciones_Raven", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
		public Prueba Prueba
		{
			get
			{
				return this._Prueba.Entity;
			}
			set
			{
				Prueba previousValue = this._Prueba.Entity;
				if (((previousValue != value) 
							|| (this._Prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Prueba.Entity = null;
						previousValue.Interpretaciones_Raven.Remove(this);
					}
					this._Prueba.Entity = value;
					if ((value != null))
					{
						value.Interpretaciones_Raven.Add(this);
						// Example: assigning a Prueba whose id_prueba is 3 moves this row into
						// that Prueba's collection and sets id_prueba to 3; assigning null
						// afterwards sets it to 0.
						this._id_prueba = value.id_prueba;
					}
					else
					{
						this._id_prueba = default(int);
					}
					this.SendPropertyChanged("Prueba");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-name args; callers run it before any field changes so listeners
		/// can still read the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
