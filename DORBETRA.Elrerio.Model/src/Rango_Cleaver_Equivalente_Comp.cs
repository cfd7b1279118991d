/*
 * Maps one row of the ElrerioUser.Rango_Cleaver_Equivalente_Comp table to an object that LINQ to
 * SQL can load, track and save. Five int columns together form the primary key, while id_empresa
 * and the nullable rango_comp are plain data columns, and six EntityRef fields hold the related
 * rows those keys point to. Each key setter refuses a new value once its related object is loaded
 * or assigned. Each association setter keeps both sides in step by moving this row between the
 * parents' collections and copying the parent's key into the matching field. Every change raises
 * PropertyChanging before the write and PropertyChanged after it.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Rango_Cleaver_Equivalente_Comp")]
	public class Rango_Cleaver_Equivalente_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance is reused for every property, so the PropertyChanging
		/// notification never says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_configuracion_comp;
		
		private int _id_var_competencia;
		
		/// <summary>
		/// _id_var_psicometrica_sobre and _id_var_psicometrica_entre both hold keys of
		/// Var_Psicometricas rows, but they back two separate associations, Var_Psicometricas and
		/// Var_Psicometricas1 respectively.
		/// </summary>
		private int _id_var_psicometrica_sobre;
		
		private int _id_var_psicometrica_entre;
		
		private int _id_rango_prueba;
		
		/// <summary>
		/// The only nullable column, and the only one whose setter has no foreign-key check; it is
		/// not part of the key.
		/// </summary>
		private System.Nullable<int> _rango_comp;
		
		/// <summary>
		/// Not part of the primary key, but tied to the Empresa association, so its setter has the
		/// same lock as the key columns.
		/// </summary>
		private int _id_empresa;
		
		private EntityRef<Configuracion_Comp> _Configuracion_Comp;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas1;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Rangos_Prueba> _Rangos_Prueba;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
		/// <summary>
		/// Each EntityRef starts at its default, with nothing loaded or assigned, so every key
		/// setter still accepts new values.
		/// </summary>
		public Rango_Cleaver_Equivalente_Comp()
		{
			this._Configuracion_Comp = default(EntityRef<Configuracion_Comp>);
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			this._Var_Psicometricas1 = default(EntityRef<Var_Psicometricas>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Rangos_Prueba = default(EntityRef<Rangos_Prueba>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
		}
		
		/// <summary>
		/// First of the five IsPrimaryKey columns; only the combination of all five identifies a
		/// row.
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
				// Assigning the current value does nothing and raises no events.
				if ((this._id_configuracion_comp != value))
				{
					// Once the Configuracion_Comp object is loaded or assigned, this key can only
					// change through that association; e.g. after assigning a parent whose
					// id_configuracion_comp is 3, setting this to 4 throws, while setting it to 3
					// does nothing.
					if (this._Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raised before the write so that a subscriber, such as a DataContext tracking
					// changes, still sees the old value.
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
					if (this._Var_Competencias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica_sobre", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica_sobre
		{
			get
			{
				return this._id_var_psicometrica_sobre;
			}
			set
			{
				if ((this._id_var_psicometrica_sobre != value))
				{
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_psicometrica_sobre = value;
					this.SendPropertyChanged("id_var_psicometrica_sobre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica_entre", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica_entre
		{
			get
			{
				return this._id_var_psicometrica_entre;
			}
			set
			{
				if ((this._id_var_psicometrica_entre != value))
				{
					// This checks the second reference, _Var_Psicometricas1, not the one that
					// locks id_var_psicometrica_sobre, so each of the two keys is locked only by
					// its own association.
					if (this._Var_Psicometricas1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_psicometrica_entre = value;
					this.SendPropertyChanged("id_var_psicometrica_entre");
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
				// Nullable comparison: null against null counts as equal and null against any
				// number as different, so clearing an already null value raises no events.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Rango_Cleaver_Equivalente_Comp", Storage="_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp", IsForeignKey=true)]
		public Configuracion_Comp Configuracion_Comp
		{
			get
			{
				return this._Configuracion_Comp.Entity;
			}
			set
			{
				Configuracion_Comp previousValue = this._Configuracion_Comp.Entity;
				// The block also runs when the reference has never been loaded or assigned, even
				// if the new value equals the current null; e.g. setting null on a new object
				// still sets id_configuracion_comp to 0 and marks the reference assigned.
				if (((previousValue != value) 
							|| (this._Configuracion_Comp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is updated,
						// so this row already points nowhere while it leaves that collection.
						this._Configuracion_Comp.Entity = null;
						previousValue.Rango_Cleaver_Equivalente_Comp.Remove(this);
					}
					this._Configuracion_Comp.Entity = value;
					if ((value != null))
					{
						// This row joins the new parent's collection so both sides agree, and then
						// the parent's key is copied. The field is written directly because the
						// id_configuracion_comp setter would throw now that the reference is
						// assigned.
						value.Rango_Cleaver_Equivalente_Comp.Add(this);
						this._id_configuracion_comp = value.id_configuracion_comp;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._id_configuracion_comp = default(int);
					}
					this.SendPropertyChanged("Configuracion_Comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Rango_Cleaver_Equivalente_Comp", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica_sobre", OtherKey="id_var_psicometrica", IsForeignKey=true)]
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
						previousValue.Rango_Cleaver_Equivalente_Comp.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Rango_Cleaver_Equivalente_Comp.Add(this);
						this._id_var_psicometrica_sobre = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometrica_sobre = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas");
				}
			}
		}
		
		/// <summary>
		/// This is a second association to Var_Psicometricas, through id_var_psicometrica_entre. It
		/// uses the parent's Rango_Cleaver_Equivalente_Comp1 collection instead of
		/// Rango_Cleaver_Equivalente_Comp, so one Var_Psicometricas row can appear on either side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Rango_Cleaver_Equivalente_Comp1", Storage="_Var_Psicometricas1", ThisKey="id_var_psicometrica_entre", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas1
		{
			get
			{
				return this._Var_Psicometricas1.Entity;
			}
			set
			{
				Var_Psicometricas previousValue = this._Var_Psicometricas1.Entity;
				if (((previousValue != value) 
							|| (this._Var_Psicometricas1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Psicometricas1.Entity = null;
						previousValue.Rango_Cleaver_Equivalente_Comp1.Remove(this);
					}
					this._Var_Psicometricas1.Entity = value;
					if ((value != null))
					{
						value.Rango_Cleaver_Equivalente_Comp1.Add(this);
						this._id_var_psicometrica_entre = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometrica_entre = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas1");
				}
			}
		}
		
		/// <summary>
		/// Empresa sets only id_empresa, which is outside the primary key, so moving this row to
		/// another company leaves its key values unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Cleaver_Equivalente_Comp", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Rango_Cleaver_Equivalente_Comp.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Rango_Cleaver_Equivalente_Comp.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rangos_Prueba_Rango_Cleaver_Equivalente_Comp", Storage="_Rangos_Prueba", ThisKey="id_rango_prueba", OtherKey="id_rango_prueba", IsForeignKey=true)]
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
						previousValue.Rango_Cleaver_Equivalente_Comp.Remove(this);
					}
					this._Rangos_Prueba.Entity = value;
					if ((value != null))
					{
						value.Rango_Cleaver_Equivalente_Comp.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Rango_Cleaver_Equivalente_Comp", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
		public Var_Competencias Var_Competencias
		{
			get
			{
				return this._Var_Competencias.Entity;
			}
			set
			{
				Var_Competencias previousValue = this._Var_Competencias.Entity;
				if (((previousValue != value) 
							|| (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Competencias.Entity = null;
						previousValue.Rango_Cleaver_Equivalente_Comp.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Rango_Cleaver_Equivalente_Comp.Add(this);
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checks for subscribers before invoking, so with none attached nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object per call carries the name of what changed, e.g. "Empresa" after the
		/// association setter, or "id_empresa" after the key setter.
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
