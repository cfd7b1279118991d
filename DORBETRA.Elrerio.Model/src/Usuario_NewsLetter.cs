/*
 * Maps one row of ElrerioUser.Usuario_NewsLetter for LINQ to SQL and links it to an Empresa
 * through id_empresa. The link is held twice, as the raw key and as an EntityRef, and the two
 * setters keep them in step. Assigning Empresa moves this object between the Usuario_NewsLetter
 * collections of the old and new Empresa and copies the key. Assigning id_empresa directly is
 * refused once an Empresa has been loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Usuario_NewsLetter")]
	public class Usuario_NewsLetter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_usuarios_newsletter;
		
		private string _email;
		
		private System.Nullable<bool> _bit_activo;
		
		private System.Nullable<System.DateTime> _ultima_actualizacion;
		
		private System.Nullable<int> _id_empresa;

		/// <summary>
		/// HasLoadedOrAssignedValue on this reference stays false until the Empresa is loaded or
		/// set through the Empresa property; that flag decides whether id_empresa may still be
		/// written.
		/// </summary>
		private EntityRef<Empresa> _Empresa;

		#region Constructores
		public Usuario_NewsLetter()
		{
			this._Empresa = default(EntityRef<Empresa>);
		}
		#endregion
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuarios_newsletter", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_usuarios_newsletter
		{
			get
			{
				return this._id_usuarios_newsletter;
			}
			set
			{
				if ((this._id_usuarios_newsletter != value))
				{
					this.SendPropertyChanging();
					this._id_usuarios_newsletter = value;
					this.SendPropertyChanged("id_usuarios_newsletter");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, but the setter itself still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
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
				if ((this._bit_activo != value))
				{
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ultima_actualizacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> ultima_actualizacion
		{
			get
			{
				return this._ultima_actualizacion;
			}
			set
			{
				if ((this._ultima_actualizacion != value))
				{
					this.SendPropertyChanging();
					this._ultima_actualizacion = value;
					this.SendPropertyChanged("ultima_actualizacion");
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
					// Once an Empresa is attached, changing only the key would leave the key and
					// the reference naming different rows, so this throws; change the relationship
					// through Empresa instead.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Usuario_NewsLetter", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The setter proceeds when the entity differs or when the reference has never been
				// loaded or assigned. In the second case, even assigning the same value, such as
				// null, marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old Empresa's collection removes
						// this object, so the link is already broken while Remove runs.
						this._Empresa.Entity = null;
						previousValue.Usuario_NewsLetter.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Usuario_NewsLetter.Add(this);
						// Writes the field directly, because the id_empresa setter would throw now
						// that the reference holds a value. For example, assigning an Empresa
						// whose id_empresa is 7 sets this key to 7.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// Clearing the Empresa also clears the key, so the row is saved with a
						// null id_empresa.
						this._id_empresa = default(Nullable<int>);
					}
					// Only Empresa is announced, even though id_empresa may have changed in the
					// same step.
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
	}
}
#pragma warning restore 1591
