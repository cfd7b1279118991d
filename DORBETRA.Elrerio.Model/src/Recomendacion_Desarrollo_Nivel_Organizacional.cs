/*
 * Maps one row of a link table joining a Recomendacion_Desarrollo to a Var_Competencias, a
 * Nivel_Organizacional and a Nivel_Desarrollo; the four int key columns together make up the row's
 * primary key. Each key column has a paired association property. Assigning an entity through an
 * association updates the key field and moves this row from the old parent's
 * Recomendacion_Desarrollo_Nivel_Organizacional collection to the new parent's. Writing a key
 * directly is allowed only until its association has been loaded or assigned. Both kinds of write
 * announce themselves through PropertyChanging and then PropertyChanged.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Recomendacion_Desarrollo_Nivel_Organizacional")]
	public class Recomendacion_Desarrollo_Nivel_Organizacional : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		/// <summary>
		/// Reused on every PropertyChanging call, so no arguments object is allocated per change
		/// and handlers receive an empty PropertyName.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The four key fields hold the raw column values; besides their own property setters, each
		/// is written only by the matching association setter.
		/// </summary>
		private int _id_recomendacion;
		
		private int _id_var_competencia;
		
		private int _id_nivel_organizacional;
		
		private int _id_nivel_desarrollo;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
		/// <summary>
		/// Holds the related Recomendacion_Desarrollo; whether it has been loaded or assigned, not
		/// which entity it holds, guards writes to id_recomendacion.
		/// </summary>
		private EntityRef<Recomendacion_Desarrollo> _Recomendacion_Desarrollo;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		
		private EntityRef<Nivel_Desarrollo> _Nivel_Desarrollo;

		/// <summary>
		/// Leaves all four references unloaded and unassigned, which is the state the key setters
		/// require before they accept a new value.
		/// </summary>
		public Recomendacion_Desarrollo_Nivel_Organizacional()
		{
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			this._Recomendacion_Desarrollo = default(EntityRef<Recomendacion_Desarrollo>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
			this._Nivel_Desarrollo = default(EntityRef<Nivel_Desarrollo>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_recomendacion", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_recomendacion
		{
			get
			{
				return this._id_recomendacion;
			}
			set
			{
				// Only a real change continues; assigning the current value raises no events.
				if ((this._id_recomendacion != value))
				{
					// After Recomendacion_Desarrollo is loaded or assigned, the key belongs to
					// that reference, so a direct write throws
					// ForeignKeyReferenceAlreadyHasValueException rather than let key and entity
					// diverge.
					if (this._Recomendacion_Desarrollo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._id_recomendacion = value;
					this.SendPropertyChanged("id_recomendacion");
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
			// Same guard as id_recomendacion, checked against the Var_Competencias reference; the
			// two key setters below check their own references the same way.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Recomendacion_Desarrollo_Nivel_Organizacional", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
		public Var_Competencias Var_Competencias
		{
			get
			{
				return this._Var_Competencias.Entity;
			}
			set
			{
				Var_Competencias previousValue = this._Var_Competencias.Entity;
				// The HasLoadedOrAssignedValue clause lets the very first assignment run even when
				// the value equals the current null entity, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old parent is unlinked in two steps, reference first and then its
						// collection, before the new parent is attached.
						this._Var_Competencias.Entity = null;
						previousValue.Recomendacion_Desarrollo_Nivel_Organizacional.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Recomendacion_Desarrollo_Nivel_Organizacional.Add(this);
						// The key field is copied from the new parent directly, because the
						// id_var_competencia property would reject the write now that the
						// reference is assigned.
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						// With null the key falls back to 0; for example, clearing
						// Var_Competencias on a row whose id_var_competencia is 4 leaves that key
						// at 0 while the other three keys keep their values.
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Recomendacion_Desarrollo_Recomendacion_Desarrollo_Nivel_Organizacional", Storage="_Recomendacion_Desarrollo", ThisKey="id_recomendacion", OtherKey="id_recomendacion", IsForeignKey=true)]
		public Recomendacion_Desarrollo Recomendacion_Desarrollo
		{
			get
			{
				return this._Recomendacion_Desarrollo.Entity;
			}
			set
			{
				Recomendacion_Desarrollo previousValue = this._Recomendacion_Desarrollo.Entity;
				// Example: moving this row from a Recomendacion_Desarrollo with id_recomendacion 3
				// to one with id_recomendacion 5 removes it from the first parent's collection,
				// adds it to the second's and sets the key to 5. It raises PropertyChanging once
				// and PropertyChanged only for "Recomendacion_Desarrollo".
				if (((previousValue != value) 
							|| (this._Recomendacion_Desarrollo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Recomendacion_Desarrollo.Entity = null;
						previousValue.Recomendacion_Desarrollo_Nivel_Organizacional.Remove(this);
					}
					this._Recomendacion_Desarrollo.Entity = value;
					if ((value != null))
					{
						value.Recomendacion_Desarrollo_Nivel_Organizacional.Add(this);
						this._id_recomendacion = value.id_recomendacion;
					}
					else
					{
						this._id_recomendacion = default(int);
					}
					this.SendPropertyChanged("Recomendacion_Desarrollo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Recomendacion_Desarrollo_Nivel_Organizacional", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Recomendacion_Desarrollo_Nivel_Organizacional.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Recomendacion_Desarrollo_Nivel_Organizacional.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Desarrollo_Recomendacion_Desarrollo_Nivel_Organizacional", Storage="_Nivel_Desarrollo", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo", IsForeignKey=true)]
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
						previousValue.Recomendacion_Desarrollo_Nivel_Organizacional.Remove(this);
					}
					this._Nivel_Desarrollo.Entity = value;
					if ((value != null))
					{
						value.Recomendacion_Desarrollo_Nivel_Organizacional.Add(this);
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
		
		/// <summary>
		/// Virtual so a subclass can change how the pre-change notice is raised; it fires only when
		/// someone has subscribed.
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
				// Each call builds new args naming the property that just changed, whether a key
				// or an association.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
