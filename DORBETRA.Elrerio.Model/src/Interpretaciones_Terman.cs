/*
 * Maps one row of ElrerioUser.Interpretaciones_Terman for LINQ to SQL, keyed by
 * id_interpetaciones. That key is not marked as generated, so it is whatever the object holds when
 * inserted. Rows point to a Prueba through a required key and optionally to a Var_Psicometricas
 * through a nullable one; rango and id_texto are nullable columns, with no reference behind
 * id_texto. Reference setters keep the keys and the parents' Interpretaciones_Terman collections
 * in step, and every setter raises PropertyChanging before writing and PropertyChanged after.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Interpretaciones_Terman")]
	public partial class Interpretaciones_Terman : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty name, so PropertyChanging listeners cannot tell
		/// which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_interpetaciones;
		
		private int _id_prueba;
		
		private System.Nullable<int> _id_var_psicometrica;
		
		private System.Nullable<int> _rango;
		
		private System.Nullable<long> _id_texto;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		private EntityRef<Prueba> _Prueba;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_interpetacionesChanging(int value);
		partial void Onid_interpetacionesChanged();
		partial void Onid_pruebaChanging(int value);
		partial void Onid_pruebaChanged();
		partial void Onid_var_psicometricaChanging(System.Nullable<int> value);
		partial void Onid_var_psicometricaChanged();
		partial void OnrangoChanging(System.Nullable<int> value);
		partial void OnrangoChanged();
		partial void Onid_textoChanging(System.Nullable<long> value);
		partial void Onid_textoChanged();
		#endregion
		
		public Interpretaciones_Terman()
		{
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			this._Prueba = default(EntityRef<Prueba>);
			OnCreated();
		}
		
		/// <summary>
		/// Not IsDbGenerated: a new object keeps 0 unless a key is assigned before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_interpetaciones", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_interpetaciones
		{
			get
			{
				return this._id_interpetaciones;
			}
			set
			{
				if ((this._id_interpetaciones != value))
				{
					this.Onid_interpetacionesChanging(value);
					this.SendPropertyChanging();
					this._id_interpetaciones = value;
					this.SendPropertyChanged("id_interpetaciones");
					this.Onid_interpetacionesChanged();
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
					// Throws while the Prueba reference is loaded or assigned; set Prueba instead
					// to move the row.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				// Nullable comparison: null to null counts as no change and raises nothing, while
				// null to 4 or 4 to null does count.
				if ((this._id_var_psicometrica != value))
				{
					// The guard applies even when clearing the key to null; to detach the row,
					// assign null to Var_Psicometricas instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango", DbType="Int")]
		public System.Nullable<int> rango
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
		public System.Nullable<long> id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				// Unlike the other keys there is no reference to check, so any value, including
				// null, is accepted.
				if ((this._id_texto != value))
				{
					this.Onid_textoChanging(value);
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
					this.Onid_textoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Terman", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas
		{
			get
			{
				return this._Var_Psicometricas.Entity;
			}
			set
			{
				Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
				// The second test also lets a first assignment through when the value matches the
				// current one, so a fresh object can mark the reference as assigned, even with
				// null.
				if (((previousValue != value) 
							|| (this._Var_Psicometricas.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so a call back into this setter during Remove
						// finds nothing left to remove.
						this._Var_Psicometricas.Entity = null;
						previousValue.Interpretaciones_Terman.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Interpretaciones_Terman.Add(this);
						// Written to the field because the id_var_psicometrica setter would throw
						// now that the reference is set.
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else
					{
						// Detaching leaves the nullable key null rather than 0, unlike id_prueba
						// below, which drops to 0.
						this._id_var_psicometrica = default(Nullable<int>);
					}
					this.SendPropertyChanged("Var_Psicometricas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Interpretaciones_Terman", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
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
						previousValue.Interpretaciones_Terman.Remove(this);
					}
					this._Prueba.Entity = value;
					if ((value != null))
					{
						value.Interpretaciones_Terman.Add(this);
						// Example: assigning a Prueba with id_prueba 12 adds this row to its
						// Interpretaciones_Terman and sets the key to 12.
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
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a new args object per call carrying the property name, unlike the shared one
		/// used for PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
