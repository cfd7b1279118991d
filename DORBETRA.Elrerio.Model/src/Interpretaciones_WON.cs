/*
 * Maps one row of the ElrerioUser.Interpretaciones_WON table for LINQ to SQL. Each row is keyed by
 * a database-assigned identity and ties a Texto row and a Var_Psicometricas row together with a
 * rango value. Each scalar setter ignores an equal value; otherwise it runs its partial Changing
 * hook, raises PropertyChanging, stores the value, raises PropertyChanged and runs its Changed
 * hook, so a DataContext can track the edit. The key columns id_texto and id_var_psicometrica are
 * kept in step with the Texto and Var_Psicometricas references. Assigning a reference copies its
 * key, and once a reference is loaded or assigned its key can no longer be set directly.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Interpretaciones_WON")]
	public partial class Interpretaciones_WON : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every PropertyChanging raise, whatever property is changing,
		/// so listeners learn only that this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_interpretacion;
		
		private int _id_prueba;
		
		private int _id_var_psicometrica;
		
		private int _rango;
		
		private long _id_texto;
		
		/// <summary>
		/// Holds a referenced row; a default EntityRef has no loaded or assigned value until the
		/// association setter runs or the row is loaded.
		/// </summary>
		private EntityRef<Texto> _Texto;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// A call to one of these partial hooks compiles away unless another part of this partial class
    /// gives it a body.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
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
		
		public Interpretaciones_WON()
		{
			this._Texto = default(EntityRef<Texto>);
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			// OnCreated runs last, so a hook body sees both references already initialised.
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this key on insert, and AutoSync.OnInsert copies it back into the
		/// field afterwards; on a new object it reads 0 until then.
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
				// Assigning the current value returns without hooks or events, so no change is
				// recorded.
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
					// Once the Var_Psicometricas reference is loaded or assigned, the key may
					// change only through that reference; a direct set throws
					// ForeignKeyReferenceAlreadyHasValueException so that key and reference cannot
					// disagree.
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
					// Same rule as id_var_psicometrica: once the Texto reference is loaded or
					// assigned, change Texto instead.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Interpretaciones_WON", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				// Also runs when the reference has never been set, so a first assignment of null
				// still marks it assigned and writes 0 into id_texto.
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so that if removal on the Texto
						// side sets this property to null again, the nested call sees no change
						// and returns.
						this._Texto.Entity = null;
						previousValue.Interpretaciones_WON.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						// Entity is stored before Add for the same reason: a nested set to value
						// finds previousValue equal and stops.
						value.Interpretaciones_WON.Add(this);
						// Writes the field directly, bypassing the id_texto setter's guard and its
						// notifications; only the Texto change is announced.
						this._id_texto = value.id_texto;
					}
					else
					{
						// Clearing the reference resets the key, e.g. a row pointing at text 42
						// ends with Texto null and id_texto 0.
						this._id_texto = default(long);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_WON", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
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
					// Mirrors the Texto setter, with id_var_psicometrica as the key and 0 when
					// cleared.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Psicometricas.Entity = null;
						previousValue.Interpretaciones_WON.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Interpretaciones_WON.Add(this);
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
				// A new args object is made per raise, carrying the property or association name
				// passed in.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
