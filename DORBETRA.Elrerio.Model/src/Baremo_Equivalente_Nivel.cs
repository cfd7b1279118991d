/*
 * Maps one row of a table whose composite primary key is three integer columns, each also a
 * foreign key: to Empresa, to Nivel_Organizacional and to Baremo_Equivalente. The row can be built
 * by setting the three key columns directly or by assigning the three association properties. Each
 * association property copies the parent's key into the matching column and keeps the parent's
 * Baremo_Equivalente_Nivel collection in step. Once an association has been loaded or assigned,
 * the matching key setter refuses a new number, so from then on that key changes only through the
 * association. Every setter does nothing when the value is unchanged, and otherwise raises
 * PropertyChanging before the write and PropertyChanged after it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Baremo_Equivalente_Nivel")]
	public class Baremo_Equivalente_Nivel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// listeners to that event are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private int _id_nivel_organizacional;
		
		private int _id_baremos_equivalente;
		
		private EntityRef<Baremo_Equivalente> _Baremo_Equivalente;
		
		private EntityRef<Empresa> _Empresa;

		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;

        /// <summary>
        /// Resetting the three references to their default leaves them neither loaded nor assigned,
        /// which is what lets the key setters below run without throwing.
        /// </summary>
        public Baremo_Equivalente_Nivel()
        {
            this._Baremo_Equivalente = default(EntityRef<Baremo_Equivalente>);
            this._Empresa = default(EntityRef<Empresa>);
            this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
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
					// A loaded or assigned Empresa already fixes this column, so a differing
					// number is refused; assign Empresa instead, which rewrites the column itself.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremos_equivalente", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_baremos_equivalente
		{
			get
			{
				return this._id_baremos_equivalente;
			}
			set
			{
				if ((this._id_baremos_equivalente != value))
				{
					if (this._Baremo_Equivalente.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_baremos_equivalente = value;
					this.SendPropertyChanged("id_baremos_equivalente");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey are spelled differently: this row's id_baremos_equivalente joins to
		/// id_baremo_equivalente on Baremo_Equivalente.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Equivalente_Baremo_Equivalente_Nivel", Storage="_Baremo_Equivalente", ThisKey="id_baremos_equivalente", OtherKey="id_baremo_equivalente", IsForeignKey=true)]
		public Baremo_Equivalente Baremo_Equivalente
		{
			get
			{
				return this._Baremo_Equivalente.Entity;
			}
			set
			{
				Baremo_Equivalente previousValue = this._Baremo_Equivalente.Entity;
				// The second test lets the first assignment run even when the old and new values
				// are equal, for example both null, so an unloaded reference still gets assigned
				// and its key reset.
				if (((previousValue != value) 
							|| (this._Baremo_Equivalente.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means that if the removal sets this
						// property back to null, the guard above finds nothing changed and the
						// call does not loop.
						this._Baremo_Equivalente.Entity = null;
						previousValue.Baremo_Equivalente_Nivel.Remove(this);
					}
					// The new parent is stored before Add for the same reason. Its key is then
					// copied into the backing field directly, so no id_baremos_equivalente change
					// event is raised. Example: a parent with id_baremo_equivalente 12 sets this
					// row's column to 12, and null resets it to 0.
					this._Baremo_Equivalente.Entity = value;
					if ((value != null))
					{
						value.Baremo_Equivalente_Nivel.Add(this);
						this._id_baremos_equivalente = value.id_baremo_equivalente;
					}
					else
					{
						this._id_baremos_equivalente = default(int);
					}
					this.SendPropertyChanged("Baremo_Equivalente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Baremo_Equivalente_Nivel", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Baremo_Equivalente_Nivel.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Baremo_Equivalente_Nivel.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Baremo_Equivalente_Nivel", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Baremo_Equivalente_Nivel.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Baremo_Equivalente_Nivel.Add(this);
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
