/*
 * Maps one row of the ElrerioUser.Interpretaciones_Perfil_Cleaver table for LINQ to SQL. The row
 * is keyed by the pair id_var_psicometrica and zona and carries a text interpretacion of up to 400
 * characters. Every setter raises PropertyChanging before it writes and PropertyChanged after, so
 * a change tracker can record the old value first. The Var_Psicometricas reference and the
 * id_var_psicometrica key are kept in step: setting the reference rewrites the key, and once the
 * reference is loaded or assigned the key can no longer be set directly.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Interpretaciones_Perfil_Cleaver")]
	public partial class Interpretaciones_Perfil_Cleaver : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance; its property name is empty, so PropertyChanging listeners
		/// learn that something is changing but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_var_psicometrica;
		
		private int _zona;
		
		private string _interpretacion;
		
		/// <summary>
		/// Starts unloaded and unassigned until it is read from the database or set through
		/// Var_Psicometricas; its HasLoadedOrAssignedValue is what the key setter checks.
		/// </summary>
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_var_psicometricaChanging(int value);
		partial void Onid_var_psicometricaChanged();
		partial void OnzonaChanging(int value);
		partial void OnzonaChanged();
		partial void OninterpretacionChanging(string value);
		partial void OninterpretacionChanged();
		#endregion
		
		public Interpretaciones_Perfil_Cleaver()
		{
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Once the reference is in place, changing the key alone would make the two
					// disagree, so the key must be changed by assigning Var_Psicometricas; for
					// example, after assigning a parent whose key is 7, setting 5 here throws.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zona", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int zona
		{
			get
			{
				return this._zona;
			}
			set
			{
				if ((this._zona != value))
				{
					this.OnzonaChanging(value);
					this.SendPropertyChanging();
					this._zona = value;
					this.SendPropertyChanged("zona");
					this.OnzonaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_interpretacion", DbType="VarChar(400)")]
		public string interpretacion
		{
			get
			{
				return this._interpretacion;
			}
			set
			{
				if ((this._interpretacion != value))
				{
					this.OninterpretacionChanging(value);
					this.SendPropertyChanging();
					this._interpretacion = value;
					this.SendPropertyChanged("interpretacion");
					this.OninterpretacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Perfil_Cleaver", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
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
						// Cleared before Remove so that a call back into this setter during Remove
						// finds no previous value and does not remove again.
						this._Var_Psicometricas.Entity = null;
						previousValue.Interpretaciones_Perfil_Cleaver.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Interpretaciones_Perfil_Cleaver.Add(this);
						// Written to the field, not the property, because the property setter
						// would throw now that the reference is assigned; assigning null instead
						// resets the key to 0.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
