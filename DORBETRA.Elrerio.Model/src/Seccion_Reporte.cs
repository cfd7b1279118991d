/*
 * Maps ElrerioUser.Seccion_Reporte rows to tracked objects that may belong to one Empresa. Unlike
 * Curso, the company key here is nullable, so a section can exist with no company, and there are
 * no child collections. Column setters share the same order: skip if equal, hook, event, store,
 * event, hook. The Empresa setter keeps the id_empresa field and the company's Seccion_Reporte
 * collection in step.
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
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Seccion_Reporte")]
	public partial class Seccion_Reporte : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name, reused each time PropertyChanging is
		/// raised.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_seccion_reporte;
		
		private string _nombre_seccion;
		
		private string _clave_seccion;
		
		/// <summary>
		/// Nullable Bit column, so it has three states: true, false and null.
		/// </summary>
		private System.Nullable<bool> _bit_activo;
		
		private System.Nullable<int> _id_empresa;
		
		private EntityRef<Empresa> _Empresa;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_seccion_reporteChanging(int value);
		partial void Onid_seccion_reporteChanged();
		partial void Onnombre_seccionChanging(string value);
		partial void Onnombre_seccionChanged();
		partial void Onclave_seccionChanging(string value);
		partial void Onclave_seccionChanged();
		partial void Onbit_activoChanging(System.Nullable<bool> value);
		partial void Onbit_activoChanged();
		partial void Onid_empresaChanging(System.Nullable<int> value);
		partial void Onid_empresaChanged();
		#endregion

		public Seccion_Reporte()
		{
			// The reference starts out unloaded, and setting id_empresa directly is allowed only
			// while it stays so.
			this._Empresa = default(EntityRef<Empresa>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key assigned by the database and copied back into the field after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion_reporte", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_seccion_reporte
		{
			get
			{
				return this._id_seccion_reporte;
			}
			set
			{
				if ((this._id_seccion_reporte != value))
				{
					this.Onid_seccion_reporteChanging(value);
					this.SendPropertyChanging();
					this._id_seccion_reporte = value;
					this.SendPropertyChanged("id_seccion_reporte");
					this.Onid_seccion_reporteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_seccion", DbType="VarChar(100)")]
		public string nombre_seccion
		{
			get
			{
				return this._nombre_seccion;
			}
			set
			{
				if ((this._nombre_seccion != value))
				{
					this.Onnombre_seccionChanging(value);
					this.SendPropertyChanging();
					this._nombre_seccion = value;
					this.SendPropertyChanged("nombre_seccion");
					this.Onnombre_seccionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave_seccion", DbType="VarChar(10)")]
		public string clave_seccion
		{
			get
			{
				return this._clave_seccion;
			}
			set
			{
				if ((this._clave_seccion != value))
				{
					this.Onclave_seccionChanging(value);
					this.SendPropertyChanging();
					this._clave_seccion = value;
					this.SendPropertyChanged("clave_seccion");
					this.Onclave_seccionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit")]
		public System.Nullable<bool> bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				// Comparing nullable bools treats null as distinct from false, so changing null to
				// false still raises the events.
				if ((this._bit_activo != value))
				{
					this.Onbit_activoChanging(value);
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
					this.Onbit_activoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int")]
		public System.Nullable<int> id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				if ((this._id_empresa != value))
				{
					// Throws ForeignKeyReferenceAlreadyHasValueException once Empresa is loaded or
					// assigned, so the key and the reference stay consistent. In that case, change
					// the company through Empresa.
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_empresaChanging(value);
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
					this.Onid_empresaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Seccion_Reporte", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The unloaded test lets a first assignment of null still mark the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means a callback from the old
						// company into this setter sees no change. Afterwards the new company's
						// collection gets this section and its key is copied, for example 5, or
						// the key is set to null when the value is null.
						this._Empresa.Entity = null;
						previousValue.Seccion_Reporte.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Seccion_Reporte.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						this._id_empresa = default(Nullable<int>);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field change with no property name, so listeners treat the whole
		/// object as changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field is stored, carrying the changed property's name.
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
