/*
 * Maps one row of ElrerioUser.Recomendacion_Desarrollo for LINQ to SQL. Each row is identity-keyed
 * and holds a required and an optional text, a registration date, a required company key and two
 * optional keys into Texto. The row is the parent of two child sets, and a child both of Empresa
 * and, through two separate associations, of Texto. Scalar setters skip equal values; otherwise
 * they run the Changing hook, raise PropertyChanging, store the value, raise PropertyChanged and
 * run the Changed hook. Reference setters keep each key column in step with its reference and
 * register this row in the other side's collection, while the child sets call attach and detach
 * handlers that point each child's back-reference at this row or at null.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Recomendacion_Desarrollo")]
	public partial class Recomendacion_Desarrollo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging raise; it names no property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_recomendacion;
		
		private int _id_empresa;
		
		private string _texto_empresa;
		
		private string _texto_evaluado;
		
		private System.DateTime _fecha_registro;
		
		/// <summary>
		/// In these nullable keys, null means no linked Texto row, unlike id_empresa, which falls
		/// back to 0.
		/// </summary>
		private System.Nullable<long> _id_texto_emp;
		
		private System.Nullable<long> _id_texto_eval;
		
		/// <summary>
		/// Child collections of rows whose id_recomendacion matches this row's key; these fields
		/// are assigned only in the constructor.
		/// </summary>
		private EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional> _Recomendacion_Desarrollo_Nivel_Organizacional;
		
		private EntitySet<Resultado_Recomendacion_Persona_Proceso> _Resultado_Recomendacion_Persona_Proceso;
		
		/// <summary>
		/// _Texto is the reference through id_texto_emp and _Texto1 the one through id_texto_eval;
		/// both point at Texto rows.
		/// </summary>
		private EntityRef<Texto> _Texto;
		
		private EntityRef<Texto> _Texto1;
		
		private EntityRef<Empresa> _Empresa;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_recomendacionChanging(int value);
    partial void Onid_recomendacionChanged();
    partial void Onid_empresaChanging(int value);
    partial void Onid_empresaChanged();
    partial void Ontexto_empresaChanging(string value);
    partial void Ontexto_empresaChanged();
    partial void Ontexto_evaluadoChanging(string value);
    partial void Ontexto_evaluadoChanged();
    partial void Onfecha_registroChanging(System.DateTime value);
    partial void Onfecha_registroChanged();
    partial void Onid_texto_empChanging(System.Nullable<long> value);
    partial void Onid_texto_empChanged();
    partial void Onid_texto_evalChanging(System.Nullable<long> value);
    partial void Onid_texto_evalChanged();
    #endregion
		
		public Recomendacion_Desarrollo()
		{
			// Each EntitySet is given this row's attach and detach handlers, which it calls when a
			// child is added to or removed from the set.
			this._Recomendacion_Desarrollo_Nivel_Organizacional = new EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional>(new Action<Recomendacion_Desarrollo_Nivel_Organizacional>(this.attach_Recomendacion_Desarrollo_Nivel_Organizacional), new Action<Recomendacion_Desarrollo_Nivel_Organizacional>(this.detach_Recomendacion_Desarrollo_Nivel_Organizacional));
			this._Resultado_Recomendacion_Persona_Proceso = new EntitySet<Resultado_Recomendacion_Persona_Proceso>(new Action<Resultado_Recomendacion_Persona_Proceso>(this.attach_Resultado_Recomendacion_Persona_Proceso), new Action<Resultado_Recomendacion_Persona_Proceso>(this.detach_Resultado_Recomendacion_Persona_Proceso));
			this._Texto = default(EntityRef<Texto>);
			this._Texto1 = default(EntityRef<Texto>);
			this._Empresa = default(EntityRef<Empresa>);
			// OnCreated runs after every collection and reference is set up.
			OnCreated();
		}
		
		/// <summary>
		/// Assigned by the database on insert and copied back by AutoSync.OnInsert; both child
		/// associations match on this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_recomendacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_recomendacion
		{
			get
			{
				return this._id_recomendacion;
			}
			set
			{
				if ((this._id_recomendacion != value))
				{
					this.Onid_recomendacionChanging(value);
					this.SendPropertyChanging();
					this._id_recomendacion = value;
					this.SendPropertyChanged("id_recomendacion");
					this.Onid_recomendacionChanged();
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
					// With Empresa already loaded or assigned, the key must change through
					// Empresa; a direct set throws ForeignKeyReferenceAlreadyHasValueException so
					// that key and reference cannot disagree.
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_empresaChanging(value);
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
					this.Onid_empresaChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped as NOT NULL with CanBeNull=false, whereas texto_evaluado below maps to a nullable
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_texto_empresa", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
		public string texto_empresa
		{
			get
			{
				return this._texto_empresa;
			}
			set
			{
				// String != compares contents, so assigning an equal string raises nothing.
				if ((this._texto_empresa != value))
				{
					this.Ontexto_empresaChanging(value);
					this.SendPropertyChanging();
					this._texto_empresa = value;
					this.SendPropertyChanged("texto_empresa");
					this.Ontexto_empresaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_texto_evaluado", DbType="VarChar(MAX)")]
		public string texto_evaluado
		{
			get
			{
				return this._texto_evaluado;
			}
			set
			{
				if ((this._texto_evaluado != value))
				{
					this.Ontexto_evaluadoChanging(value);
					this.SendPropertyChanging();
					this._texto_evaluado = value;
					this.SendPropertyChanged("texto_evaluado");
					this.Ontexto_evaluadoChanged();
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
				// DateTime equality compares ticks, so assigning the same instant raises nothing.
				if ((this._fecha_registro != value))
				{
					this.Onfecha_registroChanging(value);
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
					this.Onfecha_registroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_emp", DbType="BigInt")]
		public System.Nullable<long> id_texto_emp
		{
			get
			{
				return this._id_texto_emp;
			}
			set
			{
				// Lifted comparison: null against null counts as equal and returns early, while
				// null against 5 counts as a change.
				if ((this._id_texto_emp != value))
				{
					// Guarded by the Texto reference, the one tied to id_texto_emp.
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_texto_empChanging(value);
					this.SendPropertyChanging();
					this._id_texto_emp = value;
					this.SendPropertyChanged("id_texto_emp");
					this.Onid_texto_empChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_eval", DbType="BigInt")]
		public System.Nullable<long> id_texto_eval
		{
			get
			{
				return this._id_texto_eval;
			}
			set
			{
				if ((this._id_texto_eval != value))
				{
					// Guarded by Texto1, the reference tied to id_texto_eval.
					if (this._Texto1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_texto_evalChanging(value);
					this.SendPropertyChanging();
					this._id_texto_eval = value;
					this.SendPropertyChanged("id_texto_eval");
					this.Onid_texto_evalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Recomendacion_Desarrollo_Recomendacion_Desarrollo_Nivel_Organizacional", Storage="_Recomendacion_Desarrollo_Nivel_Organizacional", ThisKey="id_recomendacion", OtherKey="id_recomendacion")]
		public EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional
		{
			get
			{
				return this._Recomendacion_Desarrollo_Nivel_Organizacional;
			}
			set
			{
				// Assign keeps this EntitySet object and replaces its contents with the given
				// entities.
				this._Recomendacion_Desarrollo_Nivel_Organizacional.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Recomendacion_Desarrollo_Resultado_Recomendacion_Persona_Proceso", Storage="_Resultado_Recomendacion_Persona_Proceso", ThisKey="id_recomendacion", OtherKey="id_recomendacion")]
		public EntitySet<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso
		{
			get
			{
				return this._Resultado_Recomendacion_Persona_Proceso;
			}
			set
			{
				this._Resultado_Recomendacion_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Recomendacion_Desarrollo", Storage="_Texto", ThisKey="id_texto_emp", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				// Also runs when the reference was never set, so a first null assignment marks it
				// assigned and sets id_texto_emp to null.
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so that if removal sets this property to null
						// again, the nested call sees no change and stops.
						this._Texto.Entity = null;
						previousValue.Recomendacion_Desarrollo.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						// Entity is already stored, so a nested set to value from Add finds it
						// equal and stops. The key is then copied straight into the field,
						// skipping the id_texto_emp setter's guard and its notification.
						value.Recomendacion_Desarrollo.Add(this);
						this._id_texto_emp = value.id_texto;
					}
					else
					{
						// Clearing the reference makes id_texto_emp null rather than 0, because
						// the key is nullable.
						this._id_texto_emp = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Recomendacion_Desarrollo1", Storage="_Texto1", ThisKey="id_texto_eval", OtherKey="id_texto", IsForeignKey=true)]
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
						// Texto1 registers in Texto's Recomendacion_Desarrollo1 collection, apart
						// from the collection the Texto association uses, so the same Texto row
						// can be linked in either role independently.
						previousValue.Recomendacion_Desarrollo1.Remove(this);
					}
					this._Texto1.Entity = value;
					if ((value != null))
					{
						value.Recomendacion_Desarrollo1.Add(this);
						this._id_texto_eval = value.id_texto;
					}
					else
					{
						this._id_texto_eval = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Recomendacion_Desarrollo", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				// Same pattern as Texto, on id_empresa; clearing the reference leaves id_empresa
				// at 0 because the key is a plain int.
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						previousValue.Recomendacion_Desarrollo.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Recomendacion_Desarrollo.Add(this);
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
		
		/// <summary>
		/// Called by the EntitySet when a child is added: raises PropertyChanging on this row, then
		/// points the child's Recomendacion_Desarrollo at this row.
		/// </summary>
		private void attach_Recomendacion_Desarrollo_Nivel_Organizacional(Recomendacion_Desarrollo_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Recomendacion_Desarrollo = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when a child is removed: raises PropertyChanging on this row,
		/// then sets the child's Recomendacion_Desarrollo to null.
		/// </summary>
		private void detach_Recomendacion_Desarrollo_Nivel_Organizacional(Recomendacion_Desarrollo_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Recomendacion_Desarrollo = null;
		}
		
		private void attach_Resultado_Recomendacion_Persona_Proceso(Resultado_Recomendacion_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Recomendacion_Desarrollo = this;
		}
		
		/// <summary>
		/// Same as the other detach handler, for Resultado_Recomendacion_Persona_Proceso children.
		/// </summary>
		private void detach_Resultado_Recomendacion_Persona_Proceso(Resultado_Recomendacion_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Recomendacion_Desarrollo = null;
		}
	}
}
