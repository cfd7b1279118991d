/*
 * Maps one row of the ElrerioUser.Curso_Nivel_Organizacional table for LINQ to SQL, linking a
 * course, a competency variable, an organizational level and a development level, with an optional
 * ordering value. The four int keys together form the composite primary key, and each is also the
 * foreign key behind one EntityRef, so a key and its reference must stay in agreement. The key
 * setters refuse to change once the reference is loaded or assigned, and the reference setters
 * copy the key from the new parent. Every setter that changes a value calls SendPropertyChanging
 * before writing and SendPropertyChanged after, which is how a tracking DataContext learns of
 * edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Curso_Nivel_Organizacional")]
	public class Curso_Nivel_Organizacional : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// event, so no allocation happens per change; listeners cannot tell from it which property
		/// is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_curso;
		
		private int _id_var_competencia;
		
		private int _id_nivel_organizacional;
		
		private int _id_nivel_desarrollo;
		
		private System.Nullable<int> _orden;
		
		/// <summary>
		/// Each EntityRef holds the related parent object for one of the four keys; the constructor
		/// starts them at their default, neither loaded nor assigned.
		/// </summary>
		private EntityRef<Curso> _Curso;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		
		private EntityRef<Nivel_Desarrollo> _Nivel_Desarrollo;
	
		public Curso_Nivel_Organizacional()
		{
			this._Curso = default(EntityRef<Curso>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
			this._Nivel_Desarrollo = default(EntityRef<Nivel_Desarrollo>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_curso", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_curso
		{
			get
			{
				return this._id_curso;
			}
			set
			{
				if ((this._id_curso != value))
				{
					// Changing the key while the matching Curso is loaded or assigned would leave
					// the key and the object pointing at different rows, so it throws; assigning
					// the value the field already holds skips this check entirely, because of the
					// inequality test above.
					if (this._Curso.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Changing is raised before the field is written so a tracker can still read
					// the old value.
					this.SendPropertyChanging();
					this._id_curso = value;
					this.SendPropertyChanged("id_curso");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orden", DbType="Int")]
		public System.Nullable<int> orden
		{
			get
			{
				return this._orden;
			}
			set
			{
				// Nullable and not part of the key, so there is no reference to guard; the lifted
				// != treats null and null as equal, so setting null twice raises no events.
				if ((this._orden != value))
				{
					this.SendPropertyChanging();
					this._orden = value;
					this.SendPropertyChanged("orden");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Curso_Curso_Nivel_Organizacional", Storage="_Curso", ThisKey="id_curso", OtherKey="id_curso", IsForeignKey=true)]
		public Curso Curso
		{
			get
			{
				return this._Curso.Entity;
			}
			set
			{
				Curso previousValue = this._Curso.Entity;
				// The body also runs when the reference was never loaded or assigned, even if the
				// new value equals the current one (null on a fresh object, for example), so the
				// assignment marks the reference as assigned and rewrites the key.
				if (((previousValue != value) 
							|| (this._Curso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this row from the old parent's
						// collection, so if that removal calls back into this setter with null,
						// the comparison sees no change and returns instead of repeating the work.
						this._Curso.Entity = null;
						previousValue.Curso_Nivel_Organizacional.Remove(this);
					}
					this._Curso.Entity = value;
					if ((value != null))
					{
						value.Curso_Nivel_Organizacional.Add(this);
						// The key is written to the field directly, bypassing the id_curso setter
						// that would throw now that the reference is assigned; for a Curso whose
						// id_curso is 7 this row's id_curso becomes 7, and assigning null resets
						// it to 0.
						this._id_curso = value.id_curso;
					}
					else
					{
						this._id_curso = default(int);
					}
					this.SendPropertyChanged("Curso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Curso_Nivel_Organizacional", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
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
						previousValue.Curso_Nivel_Organizacional.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Curso_Nivel_Organizacional.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Curso_Nivel_Organizacional", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Curso_Nivel_Organizacional.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Curso_Nivel_Organizacional.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Desarrollo_Curso_Nivel_Organizacional", Storage="_Nivel_Desarrollo", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo", IsForeignKey=true)]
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
						previousValue.Curso_Nivel_Organizacional.Remove(this);
					}
					this._Nivel_Desarrollo.Entity = value;
					if ((value != null))
					{
						value.Curso_Nivel_Organizacional.Add(this);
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
		/// Raised with the shared empty-name arguments, and only when at least one handler is
		/// subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this one allocates fresh arguments carrying the
		/// property name, so listeners learn exactly which property changed.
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
