/*
 * Maps one row of the ElrerioUser.Rango_Equivalente_Comp table for LINQ to SQL, with a four-column
 * int primary key plus the data columns id_empresa and the nullable rango_comp. Three of the key
 * columns together point at one Variable_Configuracion_Comp row, so that single association
 * governs all three of them, while id_rango_prueba and id_empresa each point at their own parent.
 * Key setters reject new values once the governing reference is loaded or assigned. Association
 * setters move this row between parent collections and copy the parent's keys, raising
 * PropertyChanging before and PropertyChanged after each write.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Rango_Equivalente_Comp")]
	public class Rango_Equivalente_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance is reused for every property, so the changing notification does
		/// not name the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_configuracion_comp;
		
		private int _id_var_competencia;
		
		private int _id_var_psicometrica;
		
		private int _id_rango_prueba;
		
		private System.Nullable<int> _rango_comp;
		
		private int _id_empresa;
		
		/// <summary>
		/// A single reference that covers three columns: id_configuracion_comp, id_var_competencia
		/// and id_var_psicometrica.
		/// </summary>
		private EntityRef<Variable_Configuracion_Comp> _Variable_Configuracion_Comp;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Rangos_Prueba> _Rangos_Prueba;
		
		public Rango_Equivalente_Comp()
		{
			this._Variable_Configuracion_Comp = default(EntityRef<Variable_Configuracion_Comp>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Rangos_Prueba = default(EntityRef<Rangos_Prueba>);
		}
		
		/// <summary>
		/// The first three key columns double as the composite foreign key to
		/// Variable_Configuracion_Comp, and id_rango_prueba completes the primary key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_comp", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_configuracion_comp
		{
			get
			{
				return this._id_configuracion_comp;
			}
			set
			{
				if ((this._id_configuracion_comp != value))
				{
					if (this._Variable_Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_configuracion_comp = value;
					this.SendPropertyChanged("id_configuracion_comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_competencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_competencia
		{
			get
			{
				return this._id_var_competencia;
			}
			set
			{
				if ((this._id_var_competencia != value))
				{
					// The same check as in id_configuracion_comp: all three composite columns are
					// locked by the one Variable_Configuracion_Comp reference, so none of them can
					// change alone once it is set.
					if (this._Variable_Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
				}
			}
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
					if (this._Variable_Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_prueba", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_rango_prueba
		{
			get
			{
				return this._id_rango_prueba;
			}
			set
			{
				if ((this._id_rango_prueba != value))
				{
					// id_rango_prueba is locked by its own Rangos_Prueba reference, independent of
					// the composite lock.
					if (this._Rangos_Prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_rango_prueba = value;
					this.SendPropertyChanged("id_rango_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_comp", DbType="Int")]
		public System.Nullable<int> rango_comp
		{
			get
			{
				return this._rango_comp;
			}
			set
			{
				// This column has no foreign-key check, and null compared with a number counts as
				// a change.
				if ((this._rango_comp != value))
				{
					this.SendPropertyChanging();
					this._rango_comp = value;
					this.SendPropertyChanged("rango_comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL")]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				if ((this._id_empresa != value))
				{
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Variable_Configuracion_Comp_Rango_Equivalente_Comp", Storage="_Variable_Configuracion_Comp", ThisKey="id_configuracion_comp,id_var_competencia,id_var_psicometrica", OtherKey="id_configuracion_comp,id_var_competencia,id_var_psicometrica", IsForeignKey=true)]
		public Variable_Configuracion_Comp Variable_Configuracion_Comp
		{
			get
			{
				return this._Variable_Configuracion_Comp.Entity;
			}
			set
			{
				Variable_Configuracion_Comp previousValue = this._Variable_Configuracion_Comp.Entity;
				// The block also runs when the reference was never loaded or assigned, so
				// assigning null to a new object still zeroes all three key fields.
				if (((previousValue != value) 
							|| (this._Variable_Configuracion_Comp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old parent's collection loses this row.
						this._Variable_Configuracion_Comp.Entity = null;
						previousValue.Rango_Equivalente_Comp.Remove(this);
					}
					this._Variable_Configuracion_Comp.Entity = value;
					if ((value != null))
					{
						value.Rango_Equivalente_Comp.Add(this);
						// All three fields are copied together from the parent; e.g. a parent with
						// keys 2, 5 and 9 gives this row 2, 5 and 9. Writing the fields directly
						// bypasses the setters, which would throw now that the reference is
						// assigned.
						this._id_configuracion_comp = value.id_configuracion_comp;
						this._id_var_competencia = value.id_var_competencia;
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else
					{
						// Without a parent, all three parts reset to 0 together, never just one of
						// them.
						this._id_configuracion_comp = default(int);
						this._id_var_competencia = default(int);
						this._id_var_psicometrica = default(int);
					}
					this.SendPropertyChanged("Variable_Configuracion_Comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Equivalente_Comp", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						previousValue.Rango_Equivalente_Comp.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Rango_Equivalente_Comp.Add(this);
						// Copies only id_empresa, which is outside the primary key, so changing
						// the company leaves the row's key as it was.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rangos_Prueba_Rango_Equivalente_Comp", Storage="_Rangos_Prueba", ThisKey="id_rango_prueba", OtherKey="id_rango_prueba", IsForeignKey=true)]
		public Rangos_Prueba Rangos_Prueba
		{
			get
			{
				return this._Rangos_Prueba.Entity;
			}
			set
			{
				Rangos_Prueba previousValue = this._Rangos_Prueba.Entity;
				if (((previousValue != value) 
							|| (this._Rangos_Prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rangos_Prueba.Entity = null;
						previousValue.Rango_Equivalente_Comp.Remove(this);
					}
					this._Rangos_Prueba.Entity = value;
					if ((value != null))
					{
						value.Rango_Equivalente_Comp.Add(this);
						// id_rango_prueba is a key column, so assigning a different Rangos_Prueba
						// changes this row's primary key value.
						this._id_rango_prueba = value.id_rango_prueba;
					}
					else
					{
						this._id_rango_prueba = default(int);
					}
					this.SendPropertyChanged("Rangos_Prueba");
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
		/// Raised after the write, with the name of the property or association that changed.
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
