/*
 * Maps a Corporativo row for LINQ to SQL as four column properties, a many-to-one link to Empresa
 * and a one-to-many set of Corporativo_Empresa rows. Each column setter skips equal values.
 * Otherwise it raises PropertyChanging before the field changes and PropertyChanged after. The
 * Empresa setter and the set's attach and detach callbacks keep both ends of each association and
 * the id_empresa key in agreement. Once a reference is set, the link must be changed through the
 * object rather than the raw key.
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
	/// Row of ElrerioUser.Corporativo. The change events let the DataContext record original
	/// values before a setter alters them and list the entity for update.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Corporativo")]
	public class Corporativo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every changing event, so
		/// handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_corporativo;
		
		private int _id_empresa;
		
		private string _nombre_corporativo;
		
		private System.DateTime _fecha_registro;
		
		private EntitySet<Corporativo_Empresa> _Corporativo_Empresa;
		
		private EntityRef<Empresa> _Empresa;

        public Corporativo()
		{
			// The set calls attach_Corporativo_Empresa on each added child and
			// detach_Corporativo_Empresa on each removed one, which point the child's Corporativo
			// reference at this row or clear it.
			this._Corporativo_Empresa = new EntitySet<Corporativo_Empresa>(new Action<Corporativo_Empresa>(this.attach_Corporativo_Empresa), new Action<Corporativo_Empresa>(this.detach_Corporativo_Empresa));
			this._Empresa = default(EntityRef<Empresa>);
		}
		
		/// <summary>
		/// The database assigns the identity on insert and AutoSync copies it back here; before
		/// that the field holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_corporativo", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_corporativo
		{
			get
			{
				return this._id_corporativo;
			}
			set
			{
				if ((this._id_corporativo != value))
				{
					this.SendPropertyChanging();
					this._id_corporativo = value;
					this.SendPropertyChanged("id_corporativo");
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
					// Once the Empresa reference is loaded or assigned, the key may only change
					// through that reference, so a differing direct write throws; writing the same
					// value is allowed.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_corporativo", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_corporativo
		{
			get
			{
				return this._nombre_corporativo;
			}
			set
			{
				if ((this._nombre_corporativo != value))
				{
					this.SendPropertyChanging();
					this._nombre_corporativo = value;
					this.SendPropertyChanged("nombre_corporativo");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Corporativo_Corporativo_Empresa", Storage="_Corporativo_Empresa", ThisKey="id_corporativo", OtherKey="id_corporativo")]
		public EntitySet<Corporativo_Empresa> Corporativo_Empresa
		{
			get
			{
				return this._Corporativo_Empresa;
			}
			set
			{
				this._Corporativo_Empresa.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Corporativo", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The second test lets the first assignment run even when the value equals the
				// current one; for example, setting null on a new object still marks the reference
				// as assigned.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal so that, if the removal calls
						// back into this setter with null, the stored reference is already null
						// and the guard stops the chain.
						this._Empresa.Entity = null;
						previousValue.Corporativo.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Corporativo.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// With no parent the key becomes 0.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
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
		
		private void attach_Corporativo_Empresa(Corporativo_Empresa entity)
		{
			// The parent reports a change although none of its own columns alter. When the add
			// came from the child's own Corporativo setter, that setter has already stored this
			// row, so its guard makes the assignment below do nothing.
			this.SendPropertyChanging();
			entity.Corporativo = this;
		}
		
		private void detach_Corporativo_Empresa(Corporativo_Empresa entity)
		{
			this.SendPropertyChanging();
			// The child's setter runs, clearing its reference and setting its id_corporativo to 0.
			entity.Corporativo = null;
		}
	}
}
#pragma warning restore 1591
