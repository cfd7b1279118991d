/*
 * Maps one row of the ElrerioUser.Contratos table to a LINQ to SQL entity that a DataContext can
 * query, track and save. Each mapped property setter skips equal values; otherwise it raises
 * PropertyChanging, stores the new value in its backing field, then raises PropertyChanged with
 * the property name. That lets the change tracker notice edits without comparing snapshots. Two
 * foreign-key associations, to Empresa and Tipo_Licencia, hold their parent objects in EntityRef
 * fields. Their setters keep three things in step: the reference, the parent's Contratos
 * collection and the matching key column.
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

	/// <summary>
	/// The primary key is composite: id_contrato, id_tipo_licencia and id_empresa all carry
	/// IsPrimaryKey, so all three identify a row to the DataContext.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Contratos")]
	public class Contratos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise, so listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_contrato;
		
		private int _id_tipo_licencia;
		
		private int _id_empresa;
		
		private string _nombre_vendedor;
		
		private string _email_vendedor;
		
		private string _telefono_vendedor;
		
		private string _primer_nombre_contacto;
		
		private string _segundo_nombre_contacto;
		
		private string _apellido_paterno_contacto;
		
		private string _apellido_materno_contacto;
		
		private string _email_contacto;
		
		private string _telefono_contacto;
		
		private string _fecha_registro;
		
		private string _fecha_inicio;
		
		private string _fecha_vencimiento;
		
		private string _fecha_vencimiento_temporal;
		
		private string _no_evaluaciones_contratadas;
		
		private string _no_evaluaciones_disponibles;
		
		private string _bit_activo;
		
		private System.Nullable<bool> _bit_cancelado;
		
		private System.Nullable<int> _usuarios_concurrentes;
		
		/// <summary>
		/// Holds the associated Empresa; HasLoadedOrAssignedValue on this field decides whether
		/// id_empresa may still be set directly.
		/// </summary>
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Tipo_Licencia> _Tipo_Licencia;
		
		#region Constructor
		public Contratos()
		{
			// Runs before any property is touched so both association references start empty.
			OnCreated();
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns this identity value and
		/// LINQ to SQL reads it back into the entity after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_contrato", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_contrato
		{
			get
			{
				return this._id_contrato;
			}
			set
			{
				// The inequality guard means assigning the current value raises no events and
				// marks nothing as changed.
				if ((this._id_contrato != value))
				{
					// Changing is raised before the field is overwritten, so a tracker listening
					// to it can still see the old value.
					this.SendPropertyChanging();
					this._id_contrato = value;
					this.SendPropertyChanged("id_contrato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_licencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_tipo_licencia
		{
			get
			{
				return this._id_tipo_licencia;
			}
			set
			{
				if ((this._id_tipo_licencia != value))
				{
					// Once a Tipo_Licencia object has been loaded or assigned, this key can only
					// change by assigning Tipo_Licencia itself; setting the raw key would leave
					// the reference and the key disagreeing, so it throws instead.
					if (this._Tipo_Licencia.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_tipo_licencia = value;
					this.SendPropertyChanged("id_tipo_licencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Same rule as id_tipo_licencia: after Empresa is loaded or assigned, change
					// the key through the Empresa property, not here.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_vendedor", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_vendedor
		{
			get
			{
				return this._nombre_vendedor;
			}
			set
			{
				if ((this._nombre_vendedor != value))
				{
					this.SendPropertyChanging();
					this._nombre_vendedor = value;
					this.SendPropertyChanged("nombre_vendedor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_vendedor", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string email_vendedor
		{
			get
			{
				return this._email_vendedor;
			}
			set
			{
				if ((this._email_vendedor != value))
				{
					this.SendPropertyChanging();
					this._email_vendedor = value;
					this.SendPropertyChanged("email_vendedor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefono_vendedor", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string telefono_vendedor
		{
			get
			{
				return this._telefono_vendedor;
			}
			set
			{
				if ((this._telefono_vendedor != value))
				{
					this.SendPropertyChanging();
					this._telefono_vendedor = value;
					this.SendPropertyChanged("telefono_vendedor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primer_nombre_contacto", DbType="VarChar(100)")]
		public string primer_nombre_contacto
		{
			get
			{
				return this._primer_nombre_contacto;
			}
			set
			{
				if ((this._primer_nombre_contacto != value))
				{
					this.SendPropertyChanging();
					this._primer_nombre_contacto = value;
					this.SendPropertyChanged("primer_nombre_contacto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_segundo_nombre_contacto", DbType="VarChar(100)")]
		public string segundo_nombre_contacto
		{
			get
			{
				return this._segundo_nombre_contacto;
			}
			set
			{
				if ((this._segundo_nombre_contacto != value))
				{
					this.SendPropertyChanging();
					this._segundo_nombre_contacto = value;
					this.SendPropertyChanged("segundo_nombre_contacto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_apellido_paterno_contacto", DbType="VarChar(100)")]
		public string apellido_paterno_contacto
		{
			get
			{
				return this._apellido_paterno_contacto;
			}
			set
			{
				if ((this._apellido_paterno_contacto != value))
				{
					this.SendPropertyChanging();
					this._apellido_paterno_contacto = value;
					this.SendPropertyChanged("apellido_paterno_contacto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_apellido_materno_contacto", DbType="VarChar(100)")]
		public string apellido_materno_contacto
		{
			get
			{
				return this._apellido_materno_contacto;
			}
			set
			{
				if ((this._apellido_materno_contacto != value))
				{
					this.SendPropertyChanging();
					this._apellido_materno_contacto = value;
					this.SendPropertyChanged("apellido_materno_contacto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_contacto", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string email_contacto
		{
			get
			{
				return this._email_contacto;
			}
			set
			{
				if ((this._email_contacto != value))
				{
					this.SendPropertyChanging();
					this._email_contacto = value;
					this.SendPropertyChanged("email_contacto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefono_contacto", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string telefono_contacto
		{
			get
			{
				return this._telefono_contacto;
			}
			set
			{
				if ((this._telefono_contacto != value))
				{
					this.SendPropertyChanging();
					this._telefono_contacto = value;
					this.SendPropertyChanged("telefono_contacto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_registro", DbType="VarChar(100)")]
		public string fecha_registro
		{
			get
			{
				return this._fecha_registro;
			}
			set
			{
				if ((this._fecha_registro != value))
				{
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_inicio", DbType="VarChar(100)")]
		public string fecha_inicio
		{
			get
			{
				return this._fecha_inicio;
			}
			set
			{
				if ((this._fecha_inicio != value))
				{
					this.SendPropertyChanging();
					this._fecha_inicio = value;
					this.SendPropertyChanged("fecha_inicio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_vencimiento", DbType="VarChar(100)")]
		public string fecha_vencimiento
		{
			get
			{
				return this._fecha_vencimiento;
			}
			set
			{
				if ((this._fecha_vencimiento != value))
				{
					this.SendPropertyChanging();
					this._fecha_vencimiento = value;
					this.SendPropertyChanged("fecha_vencimiento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_vencimiento_temporal", DbType="VarChar(100)")]
		public string fecha_vencimiento_temporal
		{
			get
			{
				return this._fecha_vencimiento_temporal;
			}
			set
			{
				if ((this._fecha_vencimiento_temporal != value))
				{
					this.SendPropertyChanging();
					this._fecha_vencimiento_temporal = value;
					this.SendPropertyChanged("fecha_vencimiento_temporal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_no_evaluaciones_contratadas", DbType="VarChar(50)")]
		public string no_evaluaciones_contratadas
		{
			get
			{
				return this._no_evaluaciones_contratadas;
			}
			set
			{
				if ((this._no_evaluaciones_contratadas != value))
				{
					this.SendPropertyChanging();
					this._no_evaluaciones_contratadas = value;
					this.SendPropertyChanged("no_evaluaciones_contratadas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_no_evaluaciones_disponibles", DbType="VarChar(50)")]
		public string no_evaluaciones_disponibles
		{
			get
			{
				return this._no_evaluaciones_disponibles;
			}
			set
			{
				if ((this._no_evaluaciones_disponibles != value))
				{
					this.SendPropertyChanging();
					this._no_evaluaciones_disponibles = value;
					this.SendPropertyChanged("no_evaluaciones_disponibles");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="VarChar(50)")]
		public string bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison is lifted, so going from null to false counts as a change and raises
		/// both events, while false to false does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_cancelado", DbType="Bit")]
		public System.Nullable<bool> bit_cancelado
		{
			get
			{
				return this._bit_cancelado;
			}
			set
			{
				if ((this._bit_cancelado != value))
				{
					this.SendPropertyChanging();
					this._bit_cancelado = value;
					this.SendPropertyChanged("bit_cancelado");
				}
			}
		}
		
		/// <summary>
		/// As with bit_cancelado, null and 0 are different values here, so replacing one with the
		/// other raises the change events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usuarios_concurrentes", DbType="Int")]
		public System.Nullable<int> usuarios_concurrentes
		{
			get
			{
				return this._usuarios_concurrentes;
			}
			set
			{
				if ((this._usuarios_concurrentes != value))
				{
					this.SendPropertyChanging();
					this._usuarios_concurrentes = value;
					this.SendPropertyChanged("usuarios_concurrentes");
				}
			}
		}
		
		/// <summary>
		/// Links this row's id_empresa to Empresa.id_empresa; IsForeignKey marks this side as the
		/// child that stores the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Contratos", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The body also runs when the reference has never been loaded or assigned, even if
				// the new value equals the old one (for example null over an unloaded reference),
				// so the assignment is still recorded.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old parent's collection, so
						// the entity no longer points at the old parent while that parent drops
						// it.
						this._Empresa.Entity = null;
						previousValue.Contratos.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						// Adds itself to the new parent's collection, so navigation works in both
						// directions without a reload.
						value.Contratos.Add(this);
						// The key is copied straight into the field, not through the id_empresa
						// setter, because that setter would throw now that _Empresa has an
						// assigned value; e.g. assigning an Empresa whose id_empresa is 7 sets
						// this key to 7.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// Clearing the association resets the key to 0, so assigning null after
						// the example above leaves id_empresa at 0.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		/// <summary>
		/// Links id_tipo_licencia to Tipo_Licencia.id_tipo_licencia; it follows the same pattern as
		/// the Empresa association.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Licencia_Contratos", Storage="_Tipo_Licencia", ThisKey="id_tipo_licencia", OtherKey="id_tipo_licencia", IsForeignKey=true)]
		public Tipo_Licencia Tipo_Licencia
		{
			get
			{
				return this._Tipo_Licencia.Entity;
			}
			set
			{
				Tipo_Licencia previousValue = this._Tipo_Licencia.Entity;
				// Same entry condition as Empresa: it runs on a new value or on a reference that
				// has never been loaded or assigned.
				if (((previousValue != value) 
							|| (this._Tipo_Licencia.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before removal from the old Tipo_Licencia's Contratos, mirroring
						// the Empresa setter.
						this._Tipo_Licencia.Entity = null;
						previousValue.Contratos.Remove(this);
					}
					this._Tipo_Licencia.Entity = value;
					if ((value != null))
					{
						value.Contratos.Add(this);
						// Written to the field directly, because the id_tipo_licencia setter would
						// throw while the reference holds a value.
						this._id_tipo_licencia = value.id_tipo_licencia;
					}
					else
					{
						// Without a license type, the key falls back to 0.
						this._id_tipo_licencia = default(int);
					}
					this.SendPropertyChanged("Tipo_Licencia");
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Raised before each effective property change; LINQ to SQL change tracking can use it to
		/// capture original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Change Methods
		private void OnCreated()
		{
			// default(EntityRef<T>) has no loaded or assigned value, which keeps the key setters
			// usable until an association is set.
			this._Empresa = default(EntityRef<Empresa>);
			this._Tipo_Licencia = default(EntityRef<Tipo_Licencia>);
		}
		#endregion
		
		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate to a local means a handler that unsubscribes between the null
			// check and the call cannot cause a null invocation.
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				// Reuses the shared empty-name args, so every property reports the same
				// PropertyChanging payload.
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				// Unlike PropertyChanging, each PropertyChanged raise gets fresh args carrying the
				// property name, so bound listeners can refresh just that property.
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
