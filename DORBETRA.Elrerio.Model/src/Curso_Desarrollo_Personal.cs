/*
 * Maps a row of ElrerioUser.Curso_Desarrollo_Personal to a tracked object and exposes, as a
 * collection, the Resultado_Curso_Desarrollo_Personal rows that share its id_curso_desarrollo.
 * Scalar setters skip equal values; otherwise they raise PropertyChanging before the write and
 * PropertyChanged after it. The collection is created once, with attach and detach callbacks, so
 * adding a result points that result back at this course and removing one clears the link.
 * id_nivel_organizacional and id_empresa are plain columns here with no association, so nothing
 * guards changes to them.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Curso_Desarrollo_Personal")]
	public class Curso_Desarrollo_Personal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_curso_desarrollo;
		
		private int _id_nivel_organizacional;
		
		private int _id_empresa;
		
		private string _nombre_curso;
		
		private string _descripcion;
		
		private System.DateTime _fecha_registro;
		
		private EntitySet<Resultado_Curso_Desarrollo_Personal> _Resultado_Curso_Desarrollo_Personal;

		public Curso_Desarrollo_Personal()
		{
			// The set is built in the constructor so its attach and detach callbacks are wired
			// before any item can be added. The property setter below never replaces this
			// instance.
			this._Resultado_Curso_Desarrollo_Personal = new EntitySet<Resultado_Curso_Desarrollo_Personal>(new Action<Resultado_Curso_Desarrollo_Personal>(this.attach_Resultado_Curso_Desarrollo_Personal), new Action<Resultado_Curso_Desarrollo_Personal>(this.detach_Resultado_Curso_Desarrollo_Personal));
		}
		
		/// <summary>
		/// Primary key that the database fills on insert; AutoSync.OnInsert copies the value back
		/// into the field afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_curso_desarrollo", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_curso_desarrollo
		{
			get
			{
				return this._id_curso_desarrollo;
			}
			set
			{
				if ((this._id_curso_desarrollo != value))
				{
					this.SendPropertyChanging();
					this._id_curso_desarrollo = value;
					this.SendPropertyChanged("id_curso_desarrollo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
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
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_curso", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_curso
		{
			get
			{
				return this._nombre_curso;
			}
			set
			{
				// String != compares contents, so writing an equal string raises no events.
				if ((this._nombre_curso != value))
				{
					this.SendPropertyChanging();
					this._nombre_curso = value;
					this.SendPropertyChanged("nombre_curso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Curso_Desarrollo_Personal_Resultado_Curso_Desarrollo_Personal", Storage="_Resultado_Curso_Desarrollo_Personal", ThisKey="id_curso_desarrollo", OtherKey="id_curso_desarrollo")]
		public EntitySet<Resultado_Curso_Desarrollo_Personal> Resultado_Curso_Desarrollo_Personal
		{
			get
			{
				return this._Resultado_Curso_Desarrollo_Personal;
			}
			set
			{
				// Assign replaces the contents of the existing set, not the set itself. Items that
				// leave run the detach callback, and items that arrive run the attach callback.
				this._Resultado_Curso_Desarrollo_Personal.Assign(value);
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

		/// <summary>
		/// Runs when an entity is added to the set. The course raises PropertyChanging first, so a
		/// listener hears of the change before the link moves, then sets the result's back
		/// reference to this course.
		/// </summary>
		private void attach_Resultado_Curso_Desarrollo_Personal(Resultado_Curso_Desarrollo_Personal entity)
		{
			this.SendPropertyChanging();
			entity.Curso_Desarrollo_Personal = this;
		}
		
		private void detach_Resultado_Curso_Desarrollo_Personal(Resultado_Curso_Desarrollo_Personal entity)
		{
			// Runs when an entity is removed from the set. Setting the result's back reference to
			// null is what detaches it from this course on the result's side.
			this.SendPropertyChanging();
			entity.Curso_Desarrollo_Personal = null;
		}
	}
}
#pragma warning restore 1591
