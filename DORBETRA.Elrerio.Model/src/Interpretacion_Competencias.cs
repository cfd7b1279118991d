/*
 * Maps one row of the ElrerioUser.Interpretacion_Competencias table for LINQ to SQL and keeps its
 * foreign keys in step with the related objects it holds. Five int columns together form the
 * primary key, and each is also a foreign key backed by an EntityRef. Two nullable bigint columns
 * point to two separate Texto rows. Each setter raises PropertyChanging before a write and
 * PropertyChanged after it, so change tracking sees the old value first. The association setters
 * also update the parent's child collection and copy its key, which the scalar key setters then
 * refuse to overwrite.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// The row key is the combination of all five columns marked IsPrimaryKey, so two rows may
	/// share any four of them as long as the fifth differs.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Interpretacion_Competencias")]
	public class Interpretacion_Competencias : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so handlers of that event cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Backing fields for the five composite-key columns; each also serves as ThisKey for one
		/// association further down.
		/// </summary>
		private int _id_empresa;
        private int _id_nivel_organizacional;
		private int _id_var_competencia;
		private int _id_rango_competencia;
		private int _id_rango_perfil_competencia;
		/// <summary>
		/// Both map to VarChar(MAX) NOT NULL columns, yet they start as null until assigned.
		/// </summary>
		private string _interpretacion_empresa;
        private string _interpretacion_evaluado;
		/// <summary>
		/// Optional links to Texto rows; null means no text row is attached.
		/// </summary>
		private System.Nullable<long> _id_texto_empresa;
		private System.Nullable<long> _id_texto_evaluado;
		/// <summary>
		/// Both refer to Texto: _Texto follows id_texto_empresa and _Texto1 follows
		/// id_texto_evaluado, each through its own named association and its own collection on
		/// Texto.
		/// </summary>
		private EntityRef<Texto> _Texto;
		private EntityRef<Texto> _Texto1;
		private EntityRef<Empresa> _Empresa;
		private EntityRef<Rango_Competencia> _Rango_Competencia;
		private EntityRef<Rango_Perfil_Competencia> _Rango_Perfil_Competencia;
		private EntityRef<Var_Competencias> _Var_Competencias;
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		/// <summary>
		/// Every EntityRef starts at its default, which holds no entity and reports
		/// HasLoadedOrAssignedValue as false, so all key setters accept values until an association
		/// is loaded or assigned.
		/// </summary>
		public Interpretacion_Competencias()
		{
			this._Texto = default(EntityRef<Texto>);
			this._Texto1 = default(EntityRef<Texto>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Rango_Competencia = default(EntityRef<Rango_Competencia>);
			this._Rango_Perfil_Competencia = default(EntityRef<Rango_Perfil_Competencia>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
            _Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
        }
		/// <summary>
		/// Key column that must match Empresa.id_empresa when Empresa is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				// An equal value returns early, so no events fire and the related-object check is
				// skipped.
				if ((this._id_empresa != value))
				{
					// Once Empresa is loaded or assigned, the key may only change by assigning a
					// different Empresa; writing the id directly would let it disagree with the
					// object held, so it throws instead.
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

        /// <summary>
        /// Same rule as id_empresa, guarded by the Nivel_Organizacional reference.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_nivel_organizacional", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int id_nivel_organizacional
        {
            get
            {
                return this._id_nivel_organizacional;
            }
            set
            {
                if ((this._id_nivel_organizacional != value))
                {
                    if (this._Nivel_Organizacional.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_nivel_organizacional = value;
                    this.SendPropertyChanged("id_nivel_organizacional");
                }
            }
        }

		/// <summary>
		/// Guarded by the Var_Competencias reference in the same way.
		/// </summary>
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
		
		/// <summary>
		/// Guarded by the Rango_Competencia reference in the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_competencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_rango_competencia
		{
			get
			{
				return this._id_rango_competencia;
			}
			set
			{
				if ((this._id_rango_competencia != value))
				{
					if (this._Rango_Competencia.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_rango_competencia = value;
					this.SendPropertyChanged("id_rango_competencia");
				}
			}
		}
		
		/// <summary>
		/// Guarded by the Rango_Perfil_Competencia reference in the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_perfil_competencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_rango_perfil_competencia
		{
			get
			{
				return this._id_rango_perfil_competencia;
			}
			set
			{
				if ((this._id_rango_perfil_competencia != value))
				{
					if (this._Rango_Perfil_Competencia.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_rango_perfil_competencia = value;
					this.SendPropertyChanged("id_rango_perfil_competencia");
				}
			}
		}

		/// <summary>
		/// Marked CanBeNull=false for the mapping, but the setter itself does not reject null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_interpretacion_empresa", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
		public string interpretacion_empresa
		{
			get
			{
				return this._interpretacion_empresa;
			}
			set
			{
				// String inequality compares contents, so assigning equal text raises no events.
				if ((this._interpretacion_empresa != value))
				{
					this.SendPropertyChanging();
					this._interpretacion_empresa = value;
                    this.SendPropertyChanged("interpretacion_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_interpretacion_evaluado", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
		public string interpretacion_evaluado
		{
			get
			{
				return this._interpretacion_evaluado;
			}
			set
			{
				if ((this._interpretacion_evaluado != value))
				{
					this.SendPropertyChanging();
					this._interpretacion_evaluado = value;
					this.SendPropertyChanged("interpretacion_evaluado");
				}
			}
		}
		
		/// <summary>
		/// Nullable key; lifted inequality treats null and null as equal, so assigning null twice
		/// does nothing the second time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_empresa", DbType="BigInt")]
		public System.Nullable<long> id_texto_empresa
		{
			get
			{
				return this._id_texto_empresa;
			}
			set
			{
				if ((this._id_texto_empresa != value))
				{
					// Blocked once the Texto association is loaded or assigned, as with the int
					// keys.
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto_empresa = value;
					this.SendPropertyChanged("id_texto_empresa");
				}
			}
		}
		
		/// <summary>
		/// Key behind Texto1, guarded by the _Texto1 reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_evaluado", DbType="BigInt")]
		public System.Nullable<long> id_texto_evaluado
		{
			get
			{
				return this._id_texto_evaluado;
			}
			set
			{
				if ((this._id_texto_evaluado != value))
				{
					if (this._Texto1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto_evaluado = value;
					this.SendPropertyChanged("id_texto_evaluado");
				}
			}
		}
		
		/// <summary>
		/// Texto reached through id_texto_empresa; assigning it rewrites that column and moves this
		/// row between Texto.Interpretacion_Competencias collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Interpretacion_Competencias", Storage="_Texto", ThisKey="id_texto_empresa", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				// The second test lets the first assignment go through even when the value equals
				// the current one (for example null on a fresh object), which marks the reference
				// as assigned and locks the scalar key.
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing from the old parent's
						// collection, so anything reached from that removal sees no current Texto.
						this._Texto.Entity = null;
						previousValue.Interpretacion_Competencias.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						value.Interpretacion_Competencias.Add(this);
						// Example: assigning a Texto whose id_texto is 42 sets id_texto_empresa to
						// 42 through the field, not the property, since the property would now
						// throw.
						this._id_texto_empresa = value.id_texto;
					}
					else
					{
						// Clearing the association sets the column back to null.
						this._id_texto_empresa = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Texto but over id_texto_evaluado and Texto.Interpretacion_Competencias1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Interpretacion_Competencias1", Storage="_Texto1", ThisKey="id_texto_evaluado", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto1
		{
			get
			{
				return this._Texto1.Entity;
			}
			set
			{
				Texto previousValue = this._Texto1.Entity;
				if (((previousValue != value) 
							|| (this._Texto1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Texto1.Entity = null;
						previousValue.Interpretacion_Competencias1.Remove(this);
					}
					this._Texto1.Entity = value;
					if ((value != null))
					{
						value.Interpretacion_Competencias1.Add(this);
						this._id_texto_evaluado = value.id_texto;
					}
					else
					{
						this._id_texto_evaluado = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto1");
				}
			}
		}
		
		/// <summary>
		/// Empresa side of the id_empresa key; the only way to change id_empresa once Empresa is
		/// loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Interpretacion_Competencias", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Interpretacion_Competencias.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Interpretacion_Competencias.Add(this);
						// Example: assigning an Empresa with id_empresa 7 fires one changing and
						// one changed event named Empresa, and sets the key to 7; a later
						// id_empresa = 8 then throws.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// Setting Empresa to null writes 0 into a primary-key column rather than
						// leaving the old id.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		/// <summary>
		/// Same pattern for id_rango_competencia and Rango_Competencia.Interpretacion_Competencias.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rango_Competencia_Interpretacion_Competencias", Storage="_Rango_Competencia", ThisKey="id_rango_competencia", OtherKey="id_rango_competencia", IsForeignKey=true)]
		public Rango_Competencia Rango_Competencia
		{
			get
			{
				return this._Rango_Competencia.Entity;
			}
			set
			{
				Rango_Competencia previousValue = this._Rango_Competencia.Entity;
				if (((previousValue != value) 
							|| (this._Rango_Competencia.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rango_Competencia.Entity = null;
						previousValue.Interpretacion_Competencias.Remove(this);
					}
					this._Rango_Competencia.Entity = value;
					if ((value != null))
					{
						value.Interpretacion_Competencias.Add(this);
						this._id_rango_competencia = value.id_rango_competencia;
					}
					else
					{
						this._id_rango_competencia = default(int);
					}
					this.SendPropertyChanged("Rango_Competencia");
				}
			}
		}
		
		/// <summary>
		/// Same pattern for id_rango_perfil_competencia and
		/// Rango_Perfil_Competencia.Interpretacion_Competencias.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rango_Perfil_Competencia_Interpretacion_Competencias", Storage="_Rango_Perfil_Competencia", ThisKey="id_rango_perfil_competencia", OtherKey="id_rango_perfil_competencia", IsForeignKey=true)]
		public Rango_Perfil_Competencia Rango_Perfil_Competencia
		{
			get
			{
				return this._Rango_Perfil_Competencia.Entity;
			}
			set
			{
				Rango_Perfil_Competencia previousValue = this._Rango_Perfil_Competencia.Entity;
				if (((previousValue != value) 
							|| (this._Rango_Perfil_Competencia.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rango_Perfil_Competencia.Entity = null;
						previousValue.Interpretacion_Competencias.Remove(this);
					}
					this._Rango_Perfil_Competencia.Entity = value;
					if ((value != null))
					{
						value.Interpretacion_Competencias.Add(this);
						this._id_rango_perfil_competencia = value.id_rango_perfil_competencia;
					}
					else
					{
						this._id_rango_perfil_competencia = default(int);
					}
					this.SendPropertyChanged("Rango_Perfil_Competencia");
				}
			}
		}
		
		/// <summary>
		/// Same pattern for id_var_competencia and Var_Competencias.Interpretacion_Competencias.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Interpretacion_Competencias", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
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
						previousValue.Interpretacion_Competencias.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Interpretacion_Competencias.Add(this);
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

        /// <summary>
        /// Same pattern for id_nivel_organizacional and
        /// Nivel_Organizacional.Interpretacion_Competencias.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Nivel_Organizacional_Interpretacion_Competencias", Storage = "_Nivel_Organizacional", ThisKey = "id_nivel_organizacional", OtherKey = "id_nivel_organizacional", IsForeignKey = true)]
        public Nivel_Organizacional Nivel_Organizacional
        {
            get
            {
                return this._Nivel_Organizacional.Entity;
            }
            set
            {
                Nivel_Organizacional previousValue = this._Nivel_Organizacional.Entity;
                if (((previousValue != value)
                            || (this._Nivel_Organizacional.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Nivel_Organizacional.Entity = null;
                        previousValue.Interpretacion_Competencias.Remove(this);
                    }
                    this._Nivel_Organizacional.Entity = value;
                    if ((value != null))
                    {
                        value.Interpretacion_Competencias.Add(this);
                        this._id_nivel_organizacional = value.id_nivel_organizacional;
                    }
                    else
                    {
                        this._id_nivel_organizacional = default(int);
                    }
                    this.SendPropertyChanged("Nivel_Organizacional");
                }
            }
        }

		/// <summary>
		/// Raised before every accepted write, with an empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after every accepted write with the property name; association setters report the
		/// association name, not the key column they also changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before the field changes so listeners can capture the old state; virtual so a
        /// subclass can alter or add to the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates new event arguments on each call because the name differs per property;
        /// without subscribers nothing is allocated.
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
