/*
 * Maps one row of ElrerioUser.Respuestas_valores, a child of Respuestas_prueba linked through the
 * nullable id_respuestas_prueba key. Scalar properties ignore equal values; otherwise a Changing
 * hook, PropertyChanging, the write, PropertyChanged with the name and a Changed hook run in that
 * order. The Respuestas_prueba property keeps the EntityRef, the key field and the parent's
 * Respuestas_valores collection in step, and the parent's attach and detach callbacks call back
 * into it. Because the key is nullable, a row may have no parent at all.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System;
	using System.ComponentModel;
	using System.Linq.Expressions;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Respuestas_valores")]
	public partial class Respuestas_valores : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This instance is shared across all objects of the class. Its empty property name tells
		/// listeners only that some property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_respuestas_valores;
		
		private System.Nullable<int> _id_respuestas_prueba;
		
		private System.Nullable<int> _valor_mas;
		
		private System.Nullable<int> _valor_menos;
		
		private System.Nullable<int> _id_var_psicometrica;
		
		private string _resp_alpha;
		
		private System.Nullable<int> _resp_seleccion;
		
		private System.Nullable<decimal> _resp_numero;
		
		/// <summary>
		/// Starts empty, with no loaded or assigned value; the key setter checks this state before
		/// allowing a direct change.
		/// </summary>
		private EntityRef<Respuestas_prueba> _Respuestas_prueba;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_respuestas_valoresChanging(int value);
    partial void Onid_respuestas_valoresChanged();
    partial void Onid_respuestas_pruebaChanging(System.Nullable<int> value);
    partial void Onid_respuestas_pruebaChanged();
    partial void Onvalor_masChanging(System.Nullable<int> value);
    partial void Onvalor_masChanged();
    partial void Onvalor_menosChanging(System.Nullable<int> value);
    partial void Onvalor_menosChanged();
    partial void Onid_var_psicometricaChanging(System.Nullable<int> value);
    partial void Onid_var_psicometricaChanged();
    partial void Onresp_alphaChanging(string value);
    partial void Onresp_alphaChanged();
    partial void Onresp_seleccionChanging(System.Nullable<int> value);
    partial void Onresp_seleccionChanged();
    partial void Onresp_numeroChanging(System.Nullable<decimal> value);
    partial void Onresp_numeroChanged();
    #endregion
		
		public Respuestas_valores()
		{
			// The parent starts unset, so id_respuestas_prueba can be set by number until a parent
			// is assigned or loaded.
			this._Respuestas_prueba = default(EntityRef<Respuestas_prueba>);
			OnCreated();
		}
		
		/// <summary>
		/// The identity key is filled by the database and read back after insert; it stays 0 on a
		/// new object until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_respuestas_valores", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_respuestas_valores
		{
			get
			{
				return this._id_respuestas_valores;
			}
			set
			{
				if ((this._id_respuestas_valores != value))
				{
					this.Onid_respuestas_valoresChanging(value);
					this.SendPropertyChanging();
					this._id_respuestas_valores = value;
					this.SendPropertyChanged("id_respuestas_valores");
					this.Onid_respuestas_valoresChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_respuestas_prueba", DbType="Int")]
		public System.Nullable<int> id_respuestas_prueba
		{
			get
			{
				return this._id_respuestas_prueba;
			}
			set
			{
				// With the lifted comparison, null to null raises nothing, while null to 5 or 5 to
				// null counts as a change.
				if ((this._id_respuestas_prueba != value))
				{
					// Once a parent is loaded or assigned, the key can only move through the
					// Respuestas_prueba property, which keeps both sides of the link in step. A
					// direct change throws ForeignKeyReferenceAlreadyHasValueException.
					if (this._Respuestas_prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_respuestas_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_respuestas_prueba = value;
					this.SendPropertyChanged("id_respuestas_prueba");
					this.Onid_respuestas_pruebaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor_mas", DbType="Int")]
		public System.Nullable<int> valor_mas
		{
			get
			{
				return this._valor_mas;
			}
			set
			{
				if ((this._valor_mas != value))
				{
					this.Onvalor_masChanging(value);
					this.SendPropertyChanging();
					this._valor_mas = value;
					this.SendPropertyChanged("valor_mas");
					this.Onvalor_masChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor_menos", DbType="Int")]
		public System.Nullable<int> valor_menos
		{
			get
			{
				return this._valor_menos;
			}
			set
			{
				if ((this._valor_menos != value))
				{
					this.Onvalor_menosChanging(value);
					this.SendPropertyChanging();
					this._valor_menos = value;
					this.SendPropertyChanged("valor_menos");
					this.Onvalor_menosChanged();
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
				if ((this._id_var_psicometrica != value))
				{
					this.Onid_var_psicometricaChanging(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
					this.Onid_var_psicometricaChanged();
				}
			}
		}
		
		/// <summary>
		/// This column holds at most 1000 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resp_alpha", DbType="NVarChar(1000)")]
		public string resp_alpha
		{
			get
			{
				return this._resp_alpha;
			}
			set
			{
				if ((this._resp_alpha != value))
				{
					this.Onresp_alphaChanging(value);
					this.SendPropertyChanging();
					this._resp_alpha = value;
					this.SendPropertyChanged("resp_alpha");
					this.Onresp_alphaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resp_seleccion", DbType="Int")]
		public System.Nullable<int> resp_seleccion
		{
			get
			{
				return this._resp_seleccion;
			}
			set
			{
				if ((this._resp_seleccion != value))
				{
					this.Onresp_seleccionChanging(value);
					this.SendPropertyChanging();
					this._resp_seleccion = value;
					this.SendPropertyChanged("resp_seleccion");
					this.Onresp_seleccionChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,9) keeps nine digits after the point and nine before it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resp_numero", DbType="Decimal(18,9)")]
		public System.Nullable<decimal> resp_numero
		{
			get
			{
				return this._resp_numero;
			}
			set
			{
				if ((this._resp_numero != value))
				{
					this.Onresp_numeroChanging(value);
					this.SendPropertyChanging();
					this._resp_numero = value;
					this.SendPropertyChanged("resp_numero");
					this.Onresp_numeroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Respuestas_prueba_Respuestas_valores", Storage="_Respuestas_prueba", ThisKey="id_respuestas_prueba", OtherKey="id_respuestas_prueba", IsForeignKey=true)]
		public Respuestas_prueba Respuestas_prueba
		{
			get
			{
				return this._Respuestas_prueba.Entity;
			}
			set
			{
				Respuestas_prueba previousValue = this._Respuestas_prueba.Entity;
				// The second condition lets the first assignment run even when it repeats the
				// current value. For example, assigning null to a fresh object still sets the key
				// to null and marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Respuestas_prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so the parent's detach callback,
						// which sets this property to null, finds null already stored and returns
						// without looping.
						this._Respuestas_prueba.Entity = null;
						previousValue.Respuestas_valores.Remove(this);
					}
					// The new parent is stored before Add, so the parent's attach callback, which
					// assigns this same parent again, finds no change and returns.
					this._Respuestas_prueba.Entity = value;
					if ((value != null))
					{
						value.Respuestas_valores.Add(this);
						// The field is written instead of the property, because the property would
						// throw now that the reference is set. The key copies the parent's current
						// id, which is still 0 for a parent not yet inserted.
						this._id_respuestas_prueba = value.id_respuestas_prueba;
					}
					else
					{
						// With no parent the key becomes null, which the Int column allows.
						this._id_respuestas_prueba = default(Nullable<int>);
					}
					this.SendPropertyChanged("Respuestas_prueba");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The event is raised only when someone is subscribed, always with the shared empty-name
		/// arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fresh arguments carry the exact property name, including "Respuestas_prueba" after a
		/// parent change.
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
#pragma warning restore 1591
