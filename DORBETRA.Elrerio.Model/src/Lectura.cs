/*
 * Maps one row of ElrerioUser.Lectura for LINQ to SQL: a reading with a title, optional key,
 * publisher, author, description and link, a registration date, and the company it belongs to. It
 * sits between one parent, reached through the Empresa reference and id_empresa, and two child
 * collections whose rows point back to it. The constructor wires each child EntitySet to attach
 * and detach callbacks, so adding or removing a child through the collection also sets or clears
 * that child's Lectura reference. Scalar and Empresa setters announce each change with
 * PropertyChanging before the write and PropertyChanged after.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Lectura")]
	public class Lectura : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_lectura;
		
		private int _id_empresa;
		
		private string _titulo;
		
		private string _clave;
		
		private string _editorial;
		
		private string _autor;
		
		private string _descripcion;
		
		private string _link;
		
		private System.DateTime _fecha_registro;
		
		/// <summary>
		/// Child collections keyed on id_lectura; they are created in the constructor and never
		/// replaced, since the property setters only reassign their contents.
		/// </summary>
		private EntitySet<Lectura_Nivel_Organizacional> _Lectura_Nivel_Organizacional;
		
		private EntitySet<Resultado_Lectura_Persona_Proceso> _Resultado_Lectura_Persona_Proceso;
		
		private EntityRef<Empresa> _Empresa;
	
		public Lectura()
		{			
			// The callbacks must be passed here, at construction, because the EntitySet invokes
			// attach on each added child and detach on each removed one.
			this._Lectura_Nivel_Organizacional = new EntitySet<Lectura_Nivel_Organizacional>(new Action<Lectura_Nivel_Organizacional>(this.attach_Lectura_Nivel_Organizacional), new Action<Lectura_Nivel_Organizacional>(this.detach_Lectura_Nivel_Organizacional));
			this._Resultado_Lectura_Persona_Proceso = new EntitySet<Resultado_Lectura_Persona_Proceso>(new Action<Resultado_Lectura_Persona_Proceso>(this.attach_Resultado_Lectura_Persona_Proceso), new Action<Resultado_Lectura_Persona_Proceso>(this.detach_Resultado_Lectura_Persona_Proceso));
			this._Empresa = default(EntityRef<Empresa>);
		}
		
		/// <summary>
		/// The database assigns this identity value on insert, and AutoSync.OnInsert copies it back
		/// into the object after the insert; until then a new object holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_lectura", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_lectura
		{
			get
			{
				return this._id_lectura;
			}
			set
			{
				if ((this._id_lectura != value))
				{
					this.SendPropertyChanging();
					this._id_lectura = value;
					this.SendPropertyChanged("id_lectura");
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
					// Refuses to retarget the company key once an Empresa object is loaded or
					// assigned; assign the Empresa property instead, which keeps the key in step.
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
		/// Mapped as non-null, so the column accepts no null title; string != compares contents, so
		/// setting an equal string raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titulo", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string titulo
		{
			get
			{
				return this._titulo;
			}
			set
			{
				if ((this._titulo != value))
				{
					this.SendPropertyChanging();
					this._titulo = value;
					this.SendPropertyChanged("titulo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="VarChar(50)")]
		public string clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				if ((this._clave != value))
				{
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_editorial", DbType="VarChar(50)")]
		public string editorial
		{
			get
			{
				return this._editorial;
			}
			set
			{
				if ((this._editorial != value))
				{
					this.SendPropertyChanging();
					this._editorial = value;
					this.SendPropertyChanged("editorial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_autor", DbType="VarChar(50)")]
		public string autor
		{
			get
			{
				return this._autor;
			}
			set
			{
				if ((this._autor != value))
				{
					this.SendPropertyChanging();
					this._autor = value;
					this.SendPropertyChanged("autor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_link", DbType="VarChar(100)")]
		public string link
		{
			get
			{
				return this._link;
			}
			set
			{
				if ((this._link != value))
				{
					this.SendPropertyChanging();
					this._link = value;
					this.SendPropertyChanged("link");
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL: a new object holds default(DateTime), year 1, which lies below the
		/// SQL Server datetime minimum of 1753, so this must be set before the row is inserted.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Lectura_Lectura_Nivel_Organizacional", Storage="_Lectura_Nivel_Organizacional", ThisKey="id_lectura", OtherKey="id_lectura")]
		public EntitySet<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional
		{
			get
			{
				return this._Lectura_Nivel_Organizacional;
			}
			set
			{
				// Assign replaces the collection's contents with the given items rather than
				// swapping the EntitySet, so the attach and detach callbacks stay in place.
				this._Lectura_Nivel_Organizacional.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Lectura_Resultado_Lectura_Persona_Proceso", Storage="_Resultado_Lectura_Persona_Proceso", ThisKey="id_lectura", OtherKey="id_lectura")]
		public EntitySet<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso
		{
			get
			{
				return this._Resultado_Lectura_Persona_Proceso;
			}
			set
			{
				this._Resultado_Lectura_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Lectura", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// Also runs when the reference has not been loaded or assigned, so even a repeated
				// null marks it assigned and resets id_empresa.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first lets any callback from the old company's collection back
						// into this setter find nothing changed and stop.
						this._Empresa.Entity = null;
						previousValue.Lectura.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Lectura.Add(this);
						// Written to the field, not the property, because the id_empresa setter
						// throws once the reference is assigned; a company with id_empresa 3 gives
						// this reading id_empresa 3, and null gives 0.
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
		
		private void attach_Lectura_Nivel_Organizacional(Lectura_Nivel_Organizacional entity)
		{
			// Announces a change on this reading before the child is pointed at it, then sets the
			// child's Lectura so both sides agree.
			this.SendPropertyChanging();
			entity.Lectura = this;
		}
		
		private void detach_Lectura_Nivel_Organizacional(Lectura_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Lectura = null;
		}
		
		private void attach_Resultado_Lectura_Persona_Proceso(Resultado_Lectura_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Lectura = this;
		}
		
		/// <summary>
		/// Runs when a result row leaves the collection; clearing its Lectura keeps the child from
		/// still naming this reading.
		/// </summary>
		private void detach_Resultado_Lectura_Persona_Proceso(Resultado_Lectura_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Lectura = null;
		}
	}
}
