#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Entity: Var_Competencias
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Var_Competencias")]
	public partial class Var_Competencias : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every changing event, so
		/// PropertyChanging handlers learn only that this entity is about to change, not which
		/// member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_var_competencia;
		
		private System.Nullable<int> _id_tipo_competencia;
		
		private string _nombre;
		
		private string _name;
		
		private string _descripcion;
		
		private string _description;
		
		private System.Nullable<bool> _bit_Generica;
		
		private System.Nullable<bool> _bit_adicional;

		private string _code;
		
		private System.Nullable<long> _id_texto;
		
		private System.Nullable<long> _id_texto_desc;
		
		private EntitySet<Elemento_Clave> _Elemento_Clave;

		private EntitySet<Entrevista_VarCompetencias> _Entrevista_VarCompetencias;

		private EntitySet<Modelo_Competencias> _Modelo_Competencias;

		private EntitySet<Resultado_Competencia_Persona_Proceso> _Resultado_Competencia_Persona_Proceso;

		private EntitySet<Temporal_Resultado_Competencia_Persona> _Temporal_Resultado_Competencia_Persona;
		private EntitySet<Variable_Configuracion_Comp> _Variable_Configuracion_Comp;

		private EntitySet<Variable_Cleaver_Configuracion_Comp> _Variable_Cleaver_Configuracion_Comp;

		private EntitySet<Rango_Cleaver_Equivalente_Comp> _Rango_Cleaver_Equivalente_Comp;

		private EntitySet<Curso_Nivel_Organizacional> _Curso_Nivel_Organizacional;

		private EntitySet<Lectura_Nivel_Organizacional> _Lectura_Nivel_Organizacional;

		private EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional> _Recomendacion_Desarrollo_Nivel_Organizacional;

		private EntitySet<Resultado_Curso_Persona_Proceso> _Resultado_Curso_Persona_Proceso;

		private EntitySet<Resultado_Lectura_Persona_Proceso> _Resultado_Lectura_Persona_Proceso;

		private EntitySet<Resultado_Recomendacion_Persona_Proceso> _Resultado_Recomendacion_Persona_Proceso;

		private EntitySet<Detalle_Competencias> _Detalle_Competencias;
		private EntitySet<Descriptor_Competencia> _Descriptor_Competencia;
		private EntitySet<Interpretacion_Competencias> _Interpretacion_Competencias;

		private EntityRef<Texto> _Texto;

		private EntityRef<Texto> _Texto1;
		
	
		/// <summary>
		/// Each child collection gets attach and detach callbacks, so adding or removing a child
		/// also sets or clears that child's reference back to this entity. Both single references
		/// start with nothing loaded or assigned, which is what lets id_texto and id_texto_desc be
		/// written directly at first.
		/// </summary>
		public Var_Competencias()
		{
			this._Elemento_Clave = new EntitySet<Elemento_Clave>(new Action<Elemento_Clave>(this.attach_Elemento_Clave), new Action<Elemento_Clave>(this.detach_Elemento_Clave));
			this._Entrevista_VarCompetencias = new EntitySet<Entrevista_VarCompetencias>(new Action<Entrevista_VarCompetencias>(this.attach_Entrevista_VarCompetencias), new Action<Entrevista_VarCompetencias>(this.detach_Entrevista_VarCompetencias));
			this._Modelo_Competencias = new EntitySet<Modelo_Competencias>(new Action<Modelo_Competencias>(this.attach_Modelo_Competencias), new Action<Modelo_Competencias>(this.detach_Modelo_Competencias));
			this._Resultado_Competencia_Persona_Proceso = new EntitySet<Resultado_Competencia_Persona_Proceso>(new Action<Resultado_Competencia_Persona_Proceso>(this.attach_Resultado_Competencia_Persona_Proceso), new Action<Resultado_Competencia_Persona_Proceso>(this.detach_Resultado_Competencia_Persona_Proceso));
			this._Temporal_Resultado_Competencia_Persona = new EntitySet<Temporal_Resultado_Competencia_Persona>(new Action<Temporal_Resultado_Competencia_Persona>(this.attach_Temporal_Resultado_Competencia_Persona), new Action<Temporal_Resultado_Competencia_Persona>(this.detach_Temporal_Resultado_Competencia_Persona));
			this._Variable_Configuracion_Comp = new EntitySet<Variable_Configuracion_Comp>(new Action<Variable_Configuracion_Comp>(this.attach_Variable_Configuracion_Comp), new Action<Variable_Configuracion_Comp>(this.detach_Variable_Configuracion_Comp));
			this._Variable_Cleaver_Configuracion_Comp = new EntitySet<Variable_Cleaver_Configuracion_Comp>(new Action<Variable_Cleaver_Configuracion_Comp>(this.attach_Variable_Cleaver_Configuracion_Comp), new Action<Variable_Cleaver_Configuracion_Comp>(this.detach_Variable_Cleaver_Configuracion_Comp));
			this._Rango_Cleaver_Equivalente_Comp = new EntitySet<Rango_Cleaver_Equivalente_Comp>(new Action<Rango_Cleaver_Equivalente_Comp>(this.attach_Rango_Cleaver_Equivalente_Comp), new Action<Rango_Cleaver_Equivalente_Comp>(this.detach_Rango_Cleaver_Equivalente_Comp));
			this._Curso_Nivel_Organizacional = new EntitySet<Curso_Nivel_Organizacional>(new Action<Curso_Nivel_Organizacional>(this.attach_Curso_Nivel_Organizacional), new Action<Curso_Nivel_Organizacional>(this.detach_Curso_Nivel_Organizacional));
			this._Lectura_Nivel_Organizacional = new EntitySet<Lectura_Nivel_Organizacional>(new Action<Lectura_Nivel_Organizacional>(this.attach_Lectura_Nivel_Organizacional), new Action<Lectura_Nivel_Organizacional>(this.detach_Lectura_Nivel_Organizacional));
			this._Recomendacion_Desarrollo_Nivel_Organizacional = new EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional>(new Action<Recomendacion_Desarrollo_Nivel_Organizacional>(this.attach_Recomendacion_Desarrollo_Nivel_Organizacional), new Action<Recomendacion_Desarrollo_Nivel_Organizacional>(this.detach_Recomendacion_Desarrollo_Nivel_Organizacional));
			this._Resultado_Curso_Persona_Proceso = new EntitySet<Resultado_Curso_Persona_Proceso>(new Action<Resultado_Curso_Persona_Proceso>(this.attach_Resultado_Curso_Persona_Proceso), new Action<Resultado_Curso_Persona_Proceso>(this.detach_Resultado_Curso_Persona_Proceso));
			this._Resultado_Lectura_Persona_Proceso = new EntitySet<Resultado_Lectura_Persona_Proceso>(new Action<Resultado_Lectura_Persona_Proceso>(this.attach_Resultado_Lectura_Persona_Proceso), new Action<Resultado_Lectura_Persona_Proceso>(this.detach_Resultado_Lectura_Persona_Proceso));
			this._Resultado_Recomendacion_Persona_Proceso = new EntitySet<Resultado_Recomendacion_Persona_Proceso>(new Action<Resultado_Recomendacion_Persona_Proceso>(this.attach_Resultado_Recomendacion_Persona_Proceso), new Action<Resultado_Recomendacion_Persona_Proceso>(this.detach_Resultado_Recomendacion_Persona_Proceso));
			this._Detalle_Competencias = new EntitySet<Detalle_Competencias>(new Action<Detalle_Competencias>(this.attach_Detalle_Competencias), new Action<Detalle_Competencias>(this.detach_Detalle_Competencias));
			this._Descriptor_Competencia = new EntitySet<Descriptor_Competencia>(new Action<Descriptor_Competencia>(this.attach_Descriptor_Competencia), new Action<Descriptor_Competencia>(this.detach_Descriptor_Competencia));
			this._Interpretacion_Competencias = new EntitySet<Interpretacion_Competencias>(new Action<Interpretacion_Competencias>(this.attach_Interpretacion_Competencias), new Action<Interpretacion_Competencias>(this.detach_Interpretacion_Competencias));
			this._Texto = default(EntityRef<Texto>);
			this._Texto1 = default(EntityRef<Texto>);
		}
		
		/// <summary>
		/// The database identity column generates the key, which is read back after insert. Until
		/// then a new object holds 0. Every child collection joins on this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_competencia", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_var_competencia
		{
			get
			{
				return this._id_var_competencia;
			}
			set
			{
				// An unchanged value raises no events, so assigning the same key again does not
				// mark the entity as modified.
				if ((this._id_var_competencia != value))
				{
					// The changing notice must come before the field is written so the change
					// tracker can keep the original value.
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_competencia", DbType="Int")]
		public System.Nullable<int> id_tipo_competencia
		{
			get
			{
				return this._id_tipo_competencia;
			}
			set
			{
				if ((this._id_tipo_competencia != value))
				{
					this.SendPropertyChanging();
					this._id_tipo_competencia = value;
					this.SendPropertyChanged("id_tipo_competencia");
				}
			}
		}
		
		/// <summary>
		/// nombre maps to VarChar(MAX) while name allows only 50 characters. No setter here checks
		/// length, so the column size is the only limit and it applies when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(MAX)")]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				if ((this._nombre != value))
				{
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}

		/// <summary>
		/// The column holds at most 50 characters. This setter accepts any length and leaves the
		/// limit to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50)")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(MAX)")]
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
		/// The column holds at most 250 characters, against VarChar(MAX) for descripcion. The
		/// setter does not enforce it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(250)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_Generica", DbType="Bit")]
		public System.Nullable<bool> bit_Generica
		{
			get
			{
				return this._bit_Generica;
			}
			set
			{
				// Nullable comparison treats null and false as different, so changing null to
				// false counts as an edit and raises both events.
				if ((this._bit_Generica != value))
				{
					this.SendPropertyChanging();
					this._bit_Generica = value;
					this.SendPropertyChanged("bit_Generica");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_adicional", DbType="Bit")]
		public System.Nullable<bool> bit_adicional
		{
			get
			{
				return this._bit_adicional;
			}
			set
			{
				if ((this._bit_adicional != value))
				{
					this.SendPropertyChanging();
					this._bit_adicional = value;
					this.SendPropertyChanged("bit_adicional");
				}
			}
		}
		/// <summary>
		/// The column holds at most 8 characters. The setter does not enforce it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", DbType="VarChar(8)")]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}

		/// <summary>
		/// This key backs the Texto1 reference, not Texto. The pairing is crossed with
		/// id_texto_desc.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
		public System.Nullable<long> id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				if ((this._id_texto != value))
				{
					// Once Texto1 has been loaded or assigned, this key may only change through
					// Texto1, so that the key and the reference cannot disagree. Writing it here
					// then throws.
					if (this._Texto1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}

		/// <summary>
		/// This key backs the Texto reference, not Texto1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_desc", DbType="BigInt")]
		public System.Nullable<long> id_texto_desc
		{
			get
			{
				return this._id_texto_desc;
			}
			set
			{
				if ((this._id_texto_desc != value))
				{
					// Texto guards this setter because Texto is the reference that joins on this
					// column. After Texto is loaded or assigned, change the key through Texto
					// instead.
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto_desc = value;
					this.SendPropertyChanged("id_texto_desc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Elemento_Clave", Storage="_Elemento_Clave", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Elemento_Clave> Elemento_Clave
		{
			get
			{
				return this._Elemento_Clave;
			}
			set
			{
				// Assign replaces the contents of the existing set, not the set itself. The attach
				// and detach callbacks therefore stay wired and each child's back reference is
				// updated.
				this._Elemento_Clave.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Entrevista_VarCompetencias", Storage="_Entrevista_VarCompetencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Entrevista_VarCompetencias> Entrevista_VarCompetencias
		{
			get
			{
				return this._Entrevista_VarCompetencias;
			}
			set
			{
				this._Entrevista_VarCompetencias.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Modelo_Competencias", Storage="_Modelo_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Modelo_Competencias> Modelo_Competencias
		{
			get
			{
				return this._Modelo_Competencias;
			}
			set
			{
				this._Modelo_Competencias.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Resultado_Competencia_Persona_Proceso", Storage="_Resultado_Competencia_Persona_Proceso", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Resultado_Competencia_Persona_Proceso> Resultado_Competencia_Persona_Proceso
		{
			get
			{
				return this._Resultado_Competencia_Persona_Proceso;
			}
			set
			{
				this._Resultado_Competencia_Persona_Proceso.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Temporal_Resultado_Competencia_Persona", Storage="_Temporal_Resultado_Competencia_Persona", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Temporal_Resultado_Competencia_Persona> Temporal_Resultado_Competencia_Persona
		{
			get
			{
				return this._Temporal_Resultado_Competencia_Persona;
			}
			set
			{
				this._Temporal_Resultado_Competencia_Persona.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Variable_Configuracion_Comp", Storage="_Variable_Configuracion_Comp", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Variable_Configuracion_Comp> Variable_Configuracion_Comp
		{
			get
			{
				return this._Variable_Configuracion_Comp;
			}
			set
			{
				this._Variable_Configuracion_Comp.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Variable_Cleaver_Configuracion_Comp", Storage="_Variable_Cleaver_Configuracion_Comp", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp
		{
			get
			{
				return this._Variable_Cleaver_Configuracion_Comp;
			}
			set
			{
				this._Variable_Cleaver_Configuracion_Comp.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Rango_Cleaver_Equivalente_Comp", Storage="_Rango_Cleaver_Equivalente_Comp", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp
		{
			get
			{
				return this._Rango_Cleaver_Equivalente_Comp;
			}
			set
			{
				this._Rango_Cleaver_Equivalente_Comp.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Curso_Nivel_Organizacional", Storage="_Curso_Nivel_Organizacional", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional
		{
			get
			{
				return this._Curso_Nivel_Organizacional;
			}
			set
			{
				this._Curso_Nivel_Organizacional.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Lectura_Nivel_Organizacional", Storage="_Lectura_Nivel_Organizacional", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional
		{
			get
			{
				return this._Lectura_Nivel_Organizacional;
			}
			set
			{
				this._Lectura_Nivel_Organizacional.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Recomendacion_Desarrollo_Nivel_Organizacional", Storage="_Recomendacion_Desarrollo_Nivel_Organizacional", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional
		{
			get
			{
				return this._Recomendacion_Desarrollo_Nivel_Organizacional;
			}
			set
			{
				this._Recomendacion_Desarrollo_Nivel_Organizacional.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Resultado_Curso_Persona_Proceso", Storage="_Resultado_Curso_Persona_Proceso", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso
		{
			get
			{
				return this._Resultado_Curso_Persona_Proceso;
			}
			set
			{
				this._Resultado_Curso_Persona_Proceso.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Resultado_Lectura_Persona_Proceso", Storage="_Resultado_Lectura_Persona_Proceso", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Resultado_Recomendacion_Persona_Proceso", Storage="_Resultado_Recomendacion_Persona_Proceso", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Detalle_Competencias", Storage="_Detalle_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Detalle_Competencias> Detalle_Competencias
		{
			get
			{
				return this._Detalle_Competencias;
			}
			set
			{
				this._Detalle_Competencias.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Descriptor_Competencia", Storage="_Descriptor_Competencia", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Descriptor_Competencia> Descriptor_Competencia
		{
			get
			{
				return this._Descriptor_Competencia;
			}
			set
			{
				this._Descriptor_Competencia.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Interpretacion_Competencias", Storage="_Interpretacion_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia")]
		public EntitySet<Interpretacion_Competencias> Interpretacion_Competencias
		{
			get
			{
				return this._Interpretacion_Competencias;
			}
			set
			{
				this._Interpretacion_Competencias.Assign(value);
			}
		}

		/// <summary>
		/// Joins id_texto_desc to the key of Texto. This entity is the foreign-key side and owns
		/// the column value.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Var_Competencias", Storage="_Texto", ThisKey="id_texto_desc", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				// The second test lets a first assignment through even when it equals the current
				// value, such as null on a never-loaded reference. The reference then counts as
				// assigned, and from then on the id_texto_desc setter throws.
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old Texto drops this entity, so any
						// call back into this setter during that removal finds no previous value.
						this._Texto.Entity = null;
						previousValue.Var_Competencias.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						// Keeps the other side's collection in step with this reference.
						value.Var_Competencias.Add(this);
						// The key field is written directly because the id_texto_desc setter would
						// throw at this point. As a result, no separate change event is raised for
						// id_texto_desc.
						this._id_texto_desc = value.id_texto;
					}
					else
					{
						// Removing the reference also nulls the key, so the column is written as
						// NULL.
						this._id_texto_desc = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}

		/// <summary>
		/// Joins id_texto, not id_texto_desc, to the key of Texto. This is the second link from
		/// this entity to the same table.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Var_Competencias1", Storage="_Texto1", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto1
		{
			get
			{
				return this._Texto1.Entity;
			}
			set
			{
				Texto previousValue = this._Texto1.Entity;
				// Same rule as in Texto: a first assignment always runs and marks the reference as
				// assigned, after which the id_texto setter throws.
				if (((previousValue != value) 
							|| (this._Texto1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old Texto drops this entity, so a call back here sees
						// no previous value.
						this._Texto1.Entity = null;
						previousValue.Var_Competencias1.Remove(this);
					}
					this._Texto1.Entity = value;
					if ((value != null))
					{
						value.Var_Competencias1.Add(this);
						// Written to the field directly because the id_texto setter would throw
						// once Texto1 is assigned.
						this._id_texto = value.id_texto;
					}
					else
					{
						// Clearing Texto1 also sets id_texto to null.
						this._id_texto = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every mapped change, including changes to child collections, so a listener
		/// can record original values first. It does nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call creates a new argument object carrying the property name, unlike the shared
		/// empty one used for changing events.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a child is added to Elemento_Clave. It marks this entity as changing, then
		/// points the child back here.
		/// </summary>
		private void attach_Elemento_Clave(Elemento_Clave entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		/// <summary>
		/// Runs when a child is removed. It clears the child's reference to this entity, and
		/// nothing here deletes the child itself.
		/// </summary>
		private void detach_Elemento_Clave(Elemento_Clave entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		/// <summary>
		/// Each remaining attach and detach pair follows the same pattern as for Elemento_Clave, so
		/// every child type must expose a Var_Competencias reference.
		/// </summary>
		private void attach_Entrevista_VarCompetencias(Entrevista_VarCompetencias entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Entrevista_VarCompetencias(Entrevista_VarCompetencias entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Modelo_Competencias(Modelo_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Modelo_Competencias(Modelo_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Resultado_Competencia_Persona_Proceso(Resultado_Competencia_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Resultado_Competencia_Persona_Proceso(Resultado_Competencia_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Temporal_Resultado_Competencia_Persona(Temporal_Resultado_Competencia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Temporal_Resultado_Competencia_Persona(Temporal_Resultado_Competencia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Variable_Configuracion_Comp(Variable_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Variable_Configuracion_Comp(Variable_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Variable_Cleaver_Configuracion_Comp(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Variable_Cleaver_Configuracion_Comp(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Curso_Nivel_Organizacional(Curso_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Curso_Nivel_Organizacional(Curso_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Lectura_Nivel_Organizacional(Lectura_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Lectura_Nivel_Organizacional(Lectura_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Recomendacion_Desarrollo_Nivel_Organizacional(Recomendacion_Desarrollo_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Recomendacion_Desarrollo_Nivel_Organizacional(Recomendacion_Desarrollo_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Resultado_Curso_Persona_Proceso(Resultado_Curso_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Resultado_Curso_Persona_Proceso(Resultado_Curso_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Resultado_Lectura_Persona_Proceso(Resultado_Lectura_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Resultado_Lectura_Persona_Proceso(Resultado_Lectura_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Resultado_Recomendacion_Persona_Proceso(Resultado_Recomendacion_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Resultado_Recomendacion_Persona_Proceso(Resultado_Recomendacion_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Detalle_Competencias(Detalle_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Detalle_Competencias(Detalle_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Descriptor_Competencia(Descriptor_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Descriptor_Competencia(Descriptor_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}

		private void attach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = this;
		}
		
		private void detach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Var_Competencias = null;
		}
	}
}
#pragma warning restore 1591
