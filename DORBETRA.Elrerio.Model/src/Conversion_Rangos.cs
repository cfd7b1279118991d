/*
 * Maps the ElrerioUser.Conversion_Rangos table to an entity whose key is supplied by the caller
 * and which owns a collection of Conversion_Rangos_Detalle children joined on
 * id_conversion_rangos. Scalar setters follow the compare, notify, write, notify pattern. The
 * child collection is an EntitySet whose attach and detach callbacks keep each child's
 * back-reference pointing at this object. Adding a child to the set therefore also sets that
 * child's Conversion_Rangos property, which copies this object's key into the child's foreign-key
 * field.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Conversion_Rangos")]
	public partial class Conversion_Rangos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_conversion_rangos;
		
		private string _nombre;
		
		private System.Nullable<int> _id_prueba;
		
		private System.Nullable<int> _id_var_psicometrica;
		
		private System.Nullable<int> _id_var_psicometrica2;
		
		private EntitySet<Conversion_Rangos_Detalle> _Conversion_Rangos_Detalle;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(global::System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void Onid_conversion_rangosChanging(int value);
		partial void Onid_conversion_rangosChanged();
		partial void OnnombreChanging(string value);
		partial void OnnombreChanged();
		partial void Onid_pruebaChanging(System.Nullable<int> value);
		partial void Onid_pruebaChanged();
		partial void Onid_var_psicometricaChanging(System.Nullable<int> value);
		partial void Onid_var_psicometricaChanged();
		partial void Onid_var_psicometrica2Changing(System.Nullable<int> value);
		partial void Onid_var_psicometrica2Changed();
		#endregion
		
		public Conversion_Rangos()
		{
			// The set is created before OnCreated runs, so a hook implementation already sees a
			// live set. The two callbacks run whenever an entity is added to or removed from it.
			this._Conversion_Rangos_Detalle = new EntitySet<Conversion_Rangos_Detalle>(new Action<Conversion_Rangos_Detalle>(this.attach_Conversion_Rangos_Detalle), new Action<Conversion_Rangos_Detalle>(this.detach_Conversion_Rangos_Detalle));
			OnCreated();
		}
		
		/// <summary>
		/// There is no IsDbGenerated flag here, so the value set on the object is the one inserted.
		/// It must be assigned, and unique as a primary key, before changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_conversion_rangos", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_conversion_rangos
		{
			get
			{
				return this._id_conversion_rangos;
			}
			set
			{
				if ((this._id_conversion_rangos != value))
				{
					this.Onid_conversion_rangosChanging(value);
					this.SendPropertyChanging();
					this._id_conversion_rangos = value;
					this.SendPropertyChanged("id_conversion_rangos");
					this.Onid_conversion_rangosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="NVarChar(100)")]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				if ((this._nombre != value))
				{
					this.OnnombreChanging(value);
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
					this.OnnombreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int")]
		public System.Nullable<int> id_prueba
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica2", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica2
		{
			get
			{
				return this._id_var_psicometrica2;
			}
			set
			{
				if ((this._id_var_psicometrica2 != value))
				{
					this.Onid_var_psicometrica2Changing(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica2 = value;
					this.SendPropertyChanged("id_var_psicometrica2");
					this.Onid_var_psicometrica2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Conversion_Rangos_Conversion_Rangos_Detalle", Storage="_Conversion_Rangos_Detalle", ThisKey="id_conversion_rangos", OtherKey="id_conversion_rangos")]
		public EntitySet<Conversion_Rangos_Detalle> Conversion_Rangos_Detalle
		{
			get
			{
				return this._Conversion_Rangos_Detalle;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the field.
				// This keeps the attach and detach callbacks wired, so they still run for the
				// children moved in and out.
				this._Conversion_Rangos_Detalle.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised with the shared empty-name arguments, so listeners cannot tell which property is
		/// about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call builds new arguments because each one carries its own property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// PropertyChanging is raised first because adding a child changes this object's tracked
		/// state. The child's setter then links the child back to this object and copies this
		/// object's key into the child's foreign key.
		/// </summary>
		private void attach_Conversion_Rangos_Detalle(Conversion_Rangos_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Conversion_Rangos = this;
		}
		
		/// <summary>
		/// Mirrors attach: clearing the child's reference also resets the child's
		/// id_conversion_rangos to null.
		/// </summary>
		private void detach_Conversion_Rangos_Detalle(Conversion_Rangos_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Conversion_Rangos = null;
		}
	}
}
