/*
 * Maps rows of the ElrerioUser.Resumen_Profesional_Areas table to objects for LINQ to SQL, with
 * one property per column plus a one-to-many collection of Resumen_Profesional_Secciones_Areas
 * rows joined on id_area. Each column setter first checks whether the value differs. Only then
 * does it raise PropertyChanging, write the field and raise PropertyChanged, so change tracking is
 * notified before the old value is overwritten. The collection stays in step with each child's
 * back-reference through the attach and detach callbacks handed to its EntitySet.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;
	using DORBETRA.Elrerio.Model;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resumen_Profesional_Areas")]
	public class Resumen_Profesional_Areas : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance is reused for every PropertyChanging raised by this class, so a
		/// set does not allocate a new one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_area;
		
		private string _nombre;
		
		private bool _bit_activo;
		
		private System.DateTime _fecha_registro;
		
		private EntitySet<Resumen_Profesional_Secciones_Areas> _Resumen_Profesional_Secciones_Areas;

		public Resumen_Profesional_Areas()
		{
			// The EntitySet calls the first callback when an item is added and the second when one
			// is removed, which is how each child's back-reference follows the collection.
			this._Resumen_Profesional_Secciones_Areas = new EntitySet<Resumen_Profesional_Secciones_Areas>(new Action<Resumen_Profesional_Secciones_Areas>(this.attach_Resumen_Profesional_Secciones_Areas), new Action<Resumen_Profesional_Secciones_Areas>(this.detach_Resumen_Profesional_Secciones_Areas));
		}
		
		/// <summary>
		/// The database generates this key, and AutoSync.OnInsert has LINQ to SQL copy the
		/// generated value into the object after an insert, so a new instance holds 0 until it is
		/// saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_area", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_area
		{
			get
			{
				return this._id_area;
			}

			set
			{
				if ((this._id_area != value))
				{
					this.SendPropertyChanging();
					this._id_area = value;
					this.SendPropertyChanged("id_area");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(250) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit NOT NULL")]
		public bool bit_activo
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_registro", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_registro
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Areas_Resumen_Profesional_Secciones_Areas", Storage="_Resumen_Profesional_Secciones_Areas", ThisKey="id_area", OtherKey="id_area")]
		public EntitySet<Resumen_Profesional_Secciones_Areas> Resumen_Profesional_Secciones_Areas
		{
			get
			{
				return this._Resumen_Profesional_Secciones_Areas;
			}

			// Assign loads the given items into the existing set rather than replacing the field,
			// so the set created in the constructor, with its callbacks, stays in use.
			set
			{
				this._Resumen_Profesional_Secciones_Areas.Assign(value);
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

		/// <summary>
		/// Runs when a child joins the set: it signals a pending change on this entity, then points
		/// the child's reference here so both sides of the link agree.
		/// </summary>
		private void attach_Resumen_Profesional_Secciones_Areas(Resumen_Profesional_Secciones_Areas entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Areas = this;
		}

		/// <summary>
		/// Mirror of the attach callback: a child removed from the set has its reference to this
		/// entity cleared to null.
		/// </summary>
		private void detach_Resumen_Profesional_Secciones_Areas(Resumen_Profesional_Secciones_Areas entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Areas = null;
		}
	}
}
