/*
 * Maps one row of ElrerioUser.Tipo_Contratacion for LINQ to SQL: a database-assigned key, a
 * required text of up to 50 characters and the Requisicion rows linked to it through
 * id_tipo_contratacion. Column setters act only on a real change: partial hook, PropertyChanging,
 * the write, PropertyChanged, then the second hook. The Requisicion set calls attach_Requisicion
 * to point each added child at this object and detach_Requisicion to clear it on removal.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Tipo_Contratacion")]
	public partial class Tipo_Contratacion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_tipo_contratacion;
		
		private string _contratacion;
		
		private EntitySet<Requisicion> _Requisicion;
		
		public Tipo_Contratacion()
		{
			this._Requisicion = new EntitySet<Requisicion>(new Action<Requisicion>(this.attach_Requisicion), new Action<Requisicion>(this.detach_Requisicion));
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns the key on insert and AutoSync.OnInsert copies it back, so a new
		/// object reads 0 until submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_contratacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_tipo_contratacion
		{
			get
			{
				return this._id_tipo_contratacion;
			}
			set
			{
				if ((this._id_tipo_contratacion != value))
				{
					this.Onid_tipo_contratacionChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_contratacion = value;
					this.SendPropertyChanged("id_tipo_contratacion");
					this.Onid_tipo_contratacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contratacion", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string contratacion
		{
			get
			{
				return this._contratacion;
			}
			set
			{
				if ((this._contratacion != value))
				{
					// The hooks for this column are named ContratacionChanging and
					// ContratacionChanged, without the On prefix the other hooks use; an
					// implementation must match these names.
					this.ContratacionChanging(value);
					this.SendPropertyChanging();
					this._contratacion = value;
					this.SendPropertyChanged("contratacion");
					this.ContratacionChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey id_tipo_contratacion is matched with Requisicion's id_tipo_contratacion column
		/// when the set loads.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Contratacion_Requisicion", Storage="_Requisicion", ThisKey="id_tipo_contratacion", OtherKey="id_tipo_contratacion")]
		public EntitySet<Requisicion> Requisicion
		{
			get
			{
				return this._Requisicion;
			}
			set
			{
				// Assign keeps the same set object, so the callbacks from the constructor stay in
				// effect.
				this._Requisicion.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		partial void OnCreated();
		
		partial void Onid_tipo_contratacionChanging(int value);
		
		partial void Onid_tipo_contratacionChanged();
		
		partial void ContratacionChanging(string value);
		
		partial void ContratacionChanged();
		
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
		
		private void attach_Requisicion(Requisicion entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Contratacion = this;
		}
		
		private void detach_Requisicion(Requisicion entity)
		{
			// Clears the child's back-reference after raising this parent's PropertyChanging,
			// mirroring attach_Requisicion.
			this.SendPropertyChanging();
			entity.Tipo_Contratacion = null;
		}
	}
}
#pragma warning restore 1591
