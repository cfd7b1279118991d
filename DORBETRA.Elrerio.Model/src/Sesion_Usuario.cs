/*
 * Maps a row of ElrerioUser.Sesion_Usuario, which records a user's first and latest entry times
 * and an optional leaving time. Its primary key is also the foreign key to Usuario, so each user
 * has at most one such row. The Usuario setter keeps Usuario.Sesion_Usuario pointing back at this
 * object. Setters raise PropertyChanging before and PropertyChanged after each real change.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Sesion_Usuario")]
	public class Sesion_Usuario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_usuario;
		
		private System.DateTime _fecha_primer_ingreso;
		
		private System.DateTime _fecha_ultimo_ingreso;
		
		private System.Nullable<System.DateTime> _fecha_sale;
		
		private EntityRef<Usuario> _Usuario;
		
    #region Constructors
		
		public Sesion_Usuario()
		{
			this._Usuario = default(EntityRef<Usuario>);
		}
    #endregion		
		
		/// <summary>
		/// The database does not generate this key, so it must come from the assigned Usuario or be
		/// set before the reference is loaded. After that, a differing value throws
		/// ForeignKeyReferenceAlreadyHasValueException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_primer_ingreso", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_primer_ingreso
		{
			get
			{
				return this._fecha_primer_ingreso;
			}
			set
			{
				if ((this._fecha_primer_ingreso != value))
				{
					this.SendPropertyChanging();
					this._fecha_primer_ingreso = value;
					this.SendPropertyChanged("fecha_primer_ingreso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_ultimo_ingreso", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_ultimo_ingreso
		{
			get
			{
				return this._fecha_ultimo_ingreso;
			}
			set
			{
				if ((this._fecha_ultimo_ingreso != value))
				{
					this.SendPropertyChanging();
					this._fecha_ultimo_ingreso = value;
					this.SendPropertyChanged("fecha_ultimo_ingreso");
				}
			}
		}
		
		/// <summary>
		/// The value is nullable because the column allows NULL, and the lifted != counts a change
		/// from null to a date, or from a date to null, as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_sale", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_sale
		{
			get
			{
				return this._fecha_sale;
			}
			set
			{
				if ((this._fecha_sale != value))
				{
					this.SendPropertyChanging();
					this._fecha_sale = value;
					this.SendPropertyChanged("fecha_sale");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Sesion_Usuario", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				// The extra test lets a first assignment of null run, which marks the reference as
				// assigned even though the old and new values match.
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario.Entity = null;
						// The link is one-to-one, so the old user's single Sesion_Usuario
						// reference is cleared rather than removed from a collection. Nulling this
						// side first keeps any call back into this setter from repeating the work.
						previousValue.Sesion_Usuario = null;
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						// Pointing the user back at this session and copying its id keeps the
						// primary key equal to the user's id. For example, assigning a Usuario
						// with id_usuario 42 sets this row's key to 42.
						value.Sesion_Usuario = this;
						this._id_usuario = value.id_usuario;
					}
					else
					{
						// With no user, the key drops to 0, the default int.
						this._id_usuario = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}

        #region INotifyPropertyChanging Members

        public event PropertyChangingEventHandler PropertyChanging;

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

		#endregion

        #region Notify Property Changed

        /// <summary>
        /// Every call passes the same shared empty-name arguments, so listeners learn that
        /// something will change but not which property.
        /// </summary>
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

        #endregion		
	}
}
