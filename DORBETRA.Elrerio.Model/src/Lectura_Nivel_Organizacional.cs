/*
 * Maps one row of a link table that ties a Lectura to a Var_Competencias, a Nivel_Organizacional
 * and a Nivel_Desarrollo, with the four int key columns together forming the row's primary key.
 * Each key column has a matching foreign-key association property. The association setters keep
 * the related entity, that entity's back-collection and the key field in step. The key setters
 * refuse a change once the matching reference has been loaded or assigned. Every write raises
 * PropertyChanging before and PropertyChanged after, which is how LINQ to SQL change tracking and
 * any bound listeners learn of edits.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Lectura_Nivel_Organizacional")]
	public class Lectura_Nivel_Organizacional : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise, so listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_lectura;
		
		private int _id_var_competencia;
		
		private int _id_nivel_organizacional;
		
		private int _id_nivel_desarrollo;
		
		/// <summary>
		/// Holder for the related Lectura; its HasLoadedOrAssignedValue flag decides whether
		/// id_lectura may still be written directly.
		/// </summary>
		private EntityRef<Lectura> _Lectura;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		
		private EntityRef<Nivel_Desarrollo> _Nivel_Desarrollo;

		/// <summary>
		/// Starts every association in the default EntityRef state, with no entity and
		/// HasLoadedOrAssignedValue false, so the key setters accept values until a reference is
		/// set or loaded.
		/// </summary>
		public Lectura_Nivel_Organizacional()
		{
			this._Lectura = default(EntityRef<Lectura>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
			this._Nivel_Desarrollo = default(EntityRef<Nivel_Desarrollo>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_lectura", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_lectura
		{
			get
			{
				return this._id_lectura;
			}
			set
			{
				// Assigning the current value is a no-op and raises no events.
				if ((this._id_lectura != value))
				{
					// Once the Lectura reference is loaded or assigned, the key must follow it, so
					// a direct change throws rather than let key and entity disagree. Set keys
					// before touching Lectura, or change the link through the Lectura property.
					if (this._Lectura.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					// PropertyChanging goes out before the field changes so a tracker can record
					// the old value first.
					this.SendPropertyChanging();
					this._id_lectura = value;
					this.SendPropertyChanged("id_lectura");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_desarrollo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_nivel_desarrollo
		{
			get
			{
				return this._id_nivel_desarrollo;
			}
			set
			{
				if ((this._id_nivel_desarrollo != value))
				{
					if (this._Nivel_Desarrollo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._id_nivel_desarrollo = value;
					this.SendPropertyChanged("id_nivel_desarrollo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Lectura_Lectura_Nivel_Organizacional", Storage="_Lectura", ThisKey="id_lectura", OtherKey="id_lectura", IsForeignKey=true)]
		public Lectura Lectura
		{
			get
			{
				return this._Lectura.Entity;
			}
			set
			{
				Lectura previousValue = this._Lectura.Entity;
				// Runs when the entity differs or the reference has never been loaded or assigned,
				// so even a first assignment of null goes through and marks the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._Lectura.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row leaves the old Lectura's
						// collection, so the old link is already gone when that collection
						// changes.
						this._Lectura.Entity = null;
						previousValue.Lectura_Nivel_Organizacional.Remove(this);
					}
					this._Lectura.Entity = value;
					if ((value != null))
					{
						// Adding this row to the new parent's collection keeps the reverse side of
						// the association consistent with this reference.
						value.Lectura_Nivel_Organizacional.Add(this);
						// Writes the backing field rather than id_lectura, because the reference
						// is now assigned and the property setter would throw. Example: assigning
						// a Lectura whose id_lectura is 7 sets the key to 7, and only a "Lectura"
						// change event is raised, not an "id_lectura" one.
						this._id_lectura = value.id_lectura;
					}
					else
					{
						// Detaching with null resets the key to 0, not to a database NULL, since
						// the column is int NOT NULL.
						this._id_lectura = default(int);
					}
					this.SendPropertyChanged("Lectura");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Lectura_Nivel_Organizacional", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
		public Var_Competencias Var_Competencias
		{
			get
			{
				return this._Var_Competencias.Entity;
			}
			// Same bookkeeping as Lectura, against the parent's Lectura_Nivel_Organizacional
			// collection and id_var_competencia; the Nivel_Organizacional and Nivel_Desarrollo
			// setters below repeat it for their own keys.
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
						previousValue.Lectura_Nivel_Organizacional.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Lectura_Nivel_Organizacional.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Lectura_Nivel_Organizacional", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Lectura_Nivel_Organizacional.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Lectura_Nivel_Organizacional.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Desarrollo_Lectura_Nivel_Organizacional", Storage="_Nivel_Desarrollo", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo", IsForeignKey=true)]
		public Nivel_Desarrollo Nivel_Desarrollo
		{
			get
			{
				return this._Nivel_Desarrollo.Entity;
			}
			set
			{
				Nivel_Desarrollo previousValue = this._Nivel_Desarrollo.Entity;
				if (((previousValue != value) 
							|| (this._Nivel_Desarrollo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Nivel_Desarrollo.Entity = null;
						previousValue.Lectura_Nivel_Organizacional.Remove(this);
					}
					this._Nivel_Desarrollo.Entity = value;
					if ((value != null))
					{
						value.Lectura_Nivel_Organizacional.Add(this);
						this._id_nivel_desarrollo = value.id_nivel_desarrollo;
					}
					else
					{
						this._id_nivel_desarrollo = default(int);
					}
					this.SendPropertyChanged("Nivel_Desarrollo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// Raised only when a handler is attached, so a row with no listeners does no
			// notification work.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A fresh args object carries the changed property's name, unlike the shared empty
				// one used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
