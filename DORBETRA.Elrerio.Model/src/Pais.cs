/*
 * Maps rows of the ElrerioUser.Pais table to objects for LINQ to SQL: an id, a name, a short code,
 * an optional text id and the Estado rows sharing its id_pais. Each column setter raises
 * PropertyChanging before and PropertyChanged after storing a different value. Adding or removing
 * an Estado in the set sets or clears that Estado's Pais reference.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Serialization;

namespace DORBETRA.Elrerio.Model {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Pais")]
	public class Pais: System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// no new args object is built per change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _id_pais;
		private string _nombre;
		private string _clave;
		private System.Nullable<long> _id_texto;
		private EntitySet<Estado> _Estado;
		
    	public Pais()
		{
			// The two callbacks run when an Estado is added to or removed from the set, keeping
			// the back-reference in step.
			this._Estado = new EntitySet<Estado>(new Action<Estado>(this.attach_Estado), new Action<Estado>(this.detach_Estado));
		}
		
		/// <summary>
		/// The database assigns this identity value, and AutoSync.OnInsert reads it back into the
		/// object after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pais", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)] 
		public int id_pais
		{
			get
			{
				return this._id_pais;
			}
			set
			{
				// Assigning the same value raises no events.
				if ((this._id_pais != value))
				{
					this.SendPropertyChanging();
					this._id_pais = value;
					this.SendPropertyChanged("id_pais");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(30)")] 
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="VarChar(5)")] 
		public string clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				if ((this._clave != value))
				{
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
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
				if ((this._id_texto != value))
				{
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}
		
		/// <summary>
		/// Links this row to Estado rows whose id_pais equals this id_pais.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Pais_Estado", Storage="_Estado", ThisKey="id_pais", OtherKey="id_pais")]
		public EntitySet<Estado> Estado
		{
			get
			{
				return this._Estado;
			}
			set
			{
				// Assign replaces the set's contents rather than the set object, so the attach and
				// detach callbacks stay in force.
				this._Estado.Assign(value);
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		#region INotifyPropertyChanged
		protected virtual void SendPropertyChanged(string propertyName)
		{
			// Copying the handler to a local first means a subscriber removed between the null
			// check and the call cannot cause a null invocation.
			System.ComponentModel.PropertyChangedEventHandler h = this.PropertyChanged;
			if((h != null))
			{
				h(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		private void attach_Estado(Estado entity)
		{
			this.SendPropertyChanging();
			// Points the added Estado back at this Pais.
			entity.Pais = this;
		}
		private void detach_Estado(Estado entity)
		{
			this.SendPropertyChanging();
			// Clears the removed Estado's link to this Pais.
			entity.Pais = null;
		}
	}
}
