/*
 * LINQ to SQL maps each instance to one row of ElrerioUser.Idioma_Evaluaciones, which acts as the
 * parent in two one-to-many links keyed by id_evaluacion. Child rows of Historia_Idioma_Persona
 * and Idioma_Persona are kept in EntitySets created in the constructor with attach and detach
 * callbacks. Adding a child to either set runs its attach callback, which points the child's
 * Idioma_Evaluaciones back at this object, and removing runs detach, which sets it to null, so the
 * child side follows whichever end is changed.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;
using System;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Idioma_Evaluaciones")]
	public class Idioma_Evaluaciones : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_evaluacion;
		
		private string _descripcion;
		
		private System.Nullable<int> _id_idioma;
		
		private EntitySet<Historia_Idioma_Persona> _Historia_Idioma_Persona;
		
		private EntitySet<Idioma_Persona> _Idioma_Persona;
		
		public Idioma_Evaluaciones()
		{
			// The callbacks must be wired here, before any child can be added, or the children's
			// back-references would not be updated.
			this._Historia_Idioma_Persona = new EntitySet<Historia_Idioma_Persona>(new Action<Historia_Idioma_Persona>(this.attach_Historia_Idioma_Persona), new Action<Historia_Idioma_Persona>(this.detach_Historia_Idioma_Persona));
			this._Idioma_Persona = new EntitySet<Idioma_Persona>(new Action<Idioma_Persona>(this.attach_Idioma_Persona), new Action<Idioma_Persona>(this.detach_Idioma_Persona));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_evaluacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_evaluacion
		{
			get
			{
				return this._id_evaluacion;
			}
			set
			{
				if ((this._id_evaluacion != value))
				{
					this.SendPropertyChanging();
					this._id_evaluacion = value;
					this.SendPropertyChanged("id_evaluacion");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column is non-nullable, but the setter itself
		/// still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string descripcion
		{
			get
			{
				return this._descripcion;
			}
			set
			{
				if ((this._descripcion != value))
				{
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
				}
			}
		}
		
		/// <summary>
		/// Only the id is stored; there is no association property for it in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_idioma", DbType="Int")]
		public System.Nullable<int> id_idioma
		{
			get
			{
				return this._id_idioma;
			}
			set
			{
				if ((this._id_idioma != value))
				{
					this.SendPropertyChanging();
					this._id_idioma = value;
					this.SendPropertyChanged("id_idioma");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Idioma_Evaluaciones_Historia_Idioma_Persona", Storage="_Historia_Idioma_Persona", ThisKey="id_evaluacion", OtherKey="id_evaluacion")]
		public EntitySet<Historia_Idioma_Persona> Historia_Idioma_Persona
		{
			get
			{
				return this._Historia_Idioma_Persona;
			}
			set
			{
				// Assign copies the given items into the existing EntitySet rather than replacing
				// the field, so the set created in the constructor, with its callbacks, stays in
				// place.
				this._Historia_Idioma_Persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Idioma_Evaluaciones_Idioma_Persona", Storage="_Idioma_Persona", ThisKey="id_evaluacion", OtherKey="id_evaluacion")]
		public EntitySet<Idioma_Persona> Idioma_Persona
		{
			get
			{
				return this._Idioma_Persona;
			}
			set
			{
				this._Idioma_Persona.Assign(value);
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
		
		private void attach_Historia_Idioma_Persona(Historia_Idioma_Persona entity)
		{
			// Changing is raised on this parent before the child is re-pointed, so the parent is
			// also reported as changing.
			this.SendPropertyChanging();
			entity.Idioma_Evaluaciones = this;
		}
		
		private void detach_Historia_Idioma_Persona(Historia_Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			// Removing a child clears its back-reference to this evaluation.
			entity.Idioma_Evaluaciones = null;
		}
		
		private void attach_Idioma_Persona(Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Idioma_Evaluaciones = this;
		}
		
		private void detach_Idioma_Persona(Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Idioma_Evaluaciones = null;
		}
	}
}
#pragma warning restore 1591
