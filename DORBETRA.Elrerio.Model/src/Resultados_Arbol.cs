/*
 * Maps three database tables to LINQ to SQL entity classes. Each property setter ignores a value
 * equal to the current one; otherwise it raises PropertyChanging, stores the field and then raises
 * PropertyChanged, so a DataContext can track the change. Resultados_Arbol is a flat row with a
 * database-generated key and nullable columns. Puesto_Empresa is a link row whose two key columns
 * are also foreign keys, and its reference setters keep each key and the matching parent
 * collection in step. Puesto_Temporal_Estatus is keyed by a status code and owns two child sets
 * whose attach and detach callbacks set each child's back-reference.
 */
using System;
using System.Collections.Generic;
using System.Text;using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Every column except the identity key is nullable, so any of these values may be absent on a
	/// loaded row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resultados_Arbol")]
	public class Resultados_Arbol : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance is shared by every notification, because PropertyChanging here never
		/// carries a property name. LINQ to SQL only needs to learn that the entity is about to
		/// change so it can keep the original values.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_resultado_arbol;
		
		private System.Nullable<Int32> _id_usuario;
		
		private System.Nullable<Int32> _id_perfil;

		private System.Nullable<Int32> _id_persona_proceso;
		
		private System.Nullable<Int32> _consecutivo;
		
		private System.Nullable<Int32> _id_var_competencia;
		
		private System.Nullable<Int32> _id_tipo_prueba;
		
		private System.Nullable<Int32> _id_var_psicometrica1;
		
		private System.Nullable<Double> _valor1;
		
		private System.Nullable<Int32> _id_var_psicometrica2;
		
		private System.Nullable<Double> _valor2;
		
		private System.Nullable<Int32> _zona1;
		
		private System.Nullable<Int32> _zona2;
		
		private System.Nullable<Int32> _rango_persona;
		
		private System.Nullable<Int32> _rango_comp;
		
		private System.Nullable<decimal> _peso;
		
		private System.Nullable<Int32> _id_rango_prueba;
		
		private System.Nullable<decimal> _peso_prorrateado;
		
		private System.Nullable<decimal> _resultado_variable;
		
		public Resultados_Arbol()
		{
		}
		
		/// <summary>
		/// Because the key is IsDbGenerated with AutoSync.OnInsert, a new instance holds 0 until
		/// SubmitChanges inserts the row and reads the generated identity back into this field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_resultado_arbol", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_resultado_arbol
		{
			get
			{
				return this._id_resultado_arbol;
			}
			set
			{
				// Lifted comparison on nullable values: null equals null but differs from 0.
				// Setting the current value again raises no events and does not mark the row as
				// changed.
				if ((this._id_resultado_arbol != value))
				{
					// PropertyChanging must fire before the field is overwritten, so listeners can
					// still see the old value.
					this.SendPropertyChanging();
					this._id_resultado_arbol = value;
					this.SendPropertyChanged("id_resultado_arbol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int")]
		public System.Nullable<int> id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", DbType="Int")]
		public System.Nullable<int> id_perfil
		{
			get
			{
				return this._id_perfil;
			}
			set
			{
				if ((this._id_perfil != value))
				{
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int")]
		public System.Nullable<int> id_persona_proceso
		{
			get
			{
				return this._id_persona_proceso;
			}
			set
			{
				if ((this._id_persona_proceso != value))
				{
					this.SendPropertyChanging();
					this._id_persona_proceso = value;
					this.SendPropertyChanged("id_persona_proceso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_consecutivo", DbType="Int")]
		public System.Nullable<int> consecutivo
		{
			get
			{
				return this._consecutivo;
			}
			set
			{
				if ((this._consecutivo != value))
				{
					this.SendPropertyChanging();
					this._consecutivo = value;
					this.SendPropertyChanged("consecutivo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_competencia", DbType="Int")]
		public System.Nullable<int> id_var_competencia
		{
			get
			{
				return this._id_var_competencia;
			}
			set
			{
				if ((this._id_var_competencia != value))
				{
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_prueba", DbType="Int")]
		public System.Nullable<int> id_tipo_prueba
		{
			get
			{
				return this._id_tipo_prueba;
			}
			set
			{
				if ((this._id_tipo_prueba != value))
				{
					this.SendPropertyChanging();
					this._id_tipo_prueba = value;
					this.SendPropertyChanged("id_tipo_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica1", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica1
		{
			get
			{
				return this._id_var_psicometrica1;
			}
			set
			{
				if ((this._id_var_psicometrica1 != value))
				{
					this.SendPropertyChanging();
					this._id_var_psicometrica1 = value;
					this.SendPropertyChanged("id_var_psicometrica1");
				}
			}
		}
		
		/// <summary>
		/// A SQL Float column maps to a nullable double, unlike the peso columns, which use
		/// decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor1", DbType="Float")]
		public System.Nullable<double> valor1
		{
			get
			{
				return this._valor1;
			}
			set
			{
				if ((this._valor1 != value))
				{
					this.SendPropertyChanging();
					this._valor1 = value;
					this.SendPropertyChanged("valor1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica2", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica2
		{
			get
			{
				return this._id_var_psicometrica2;
			}
			set
			{
				if ((this._id_var_psicometrica2 != value))
				{
					this.SendPropertyChanging();
					this._id_var_psicometrica2 = value;
					this.SendPropertyChanged("id_var_psicometrica2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor2", DbType="Float")]
		public System.Nullable<double> valor2
		{
			get
			{
				return this._valor2;
			}
			set
			{
				if ((this._valor2 != value))
				{
					this.SendPropertyChanging();
					this._valor2 = value;
					this.SendPropertyChanged("valor2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zona1", DbType="Int")]
		public System.Nullable<int> zona1
		{
			get
			{
				return this._zona1;
			}
			set
			{
				if ((this._zona1 != value))
				{
					this.SendPropertyChanging();
					this._zona1 = value;
					this.SendPropertyChanged("zona1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zona2", DbType="Int")]
		public System.Nullable<int> zona2
		{
			get
			{
				return this._zona2;
			}
			set
			{
				if ((this._zona2 != value))
				{
					this.SendPropertyChanging();
					this._zona2 = value;
					this.SendPropertyChanged("zona2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_persona", DbType="Int")]
		public System.Nullable<int> rango_persona
		{
			get
			{
				return this._rango_persona;
			}
			set
			{
				if ((this._rango_persona != value))
				{
					this.SendPropertyChanging();
					this._rango_persona = value;
					this.SendPropertyChanged("rango_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_comp", DbType="Int")]
		public System.Nullable<int> rango_comp
		{
			get
			{
				return this._rango_comp;
			}
			set
			{
				if ((this._rango_comp != value))
				{
					this.SendPropertyChanging();
					this._rango_comp = value;
					this.SendPropertyChanged("rango_comp");
				}
			}
		}
		
		/// <summary>
		/// The column keeps only two decimal places, so digits finer than 0.01 set here do not
		/// survive a save and reload; for example, 0.125 comes back with two decimals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_peso", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> peso
		{
			get
			{
				return this._peso;
			}
			set
			{
				if ((this._peso != value))
				{
					this.SendPropertyChanging();
					this._peso = value;
					this.SendPropertyChanged("peso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_prueba", DbType="Int")]
		public System.Nullable<int> id_rango_prueba
		{
			get
			{
				return this._id_rango_prueba;
			}
			set
			{
				if ((this._id_rango_prueba != value))
				{
					this.SendPropertyChanging();
					this._id_rango_prueba = value;
					this.SendPropertyChanged("id_rango_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_peso_prorrateado", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> peso_prorrateado
		{
			get
			{
				return this._peso_prorrateado;
			}
			set
			{
				if ((this._peso_prorrateado != value))
				{
					this.SendPropertyChanging();
					this._peso_prorrateado = value;
					this.SendPropertyChanged("peso_prorrateado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resultado_variable", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> resultado_variable
		{
			get
			{
				return this._resultado_variable;
			}
			set
			{
				if ((this._resultado_variable != value))
				{
					this.SendPropertyChanging();
					this._resultado_variable = value;
					this.SendPropertyChanged("resultado_variable");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is subscribed. Every setter calls it before writing its
		/// field, and the child-set callbacks of Puesto_Temporal_Estatus call the same pattern.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one builds fresh arguments that name the property that
		/// changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// A link row whose primary key is the pair (id_empresa, id_puesto). Each half is also the
	/// foreign key behind the Empresa or Puesto reference.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Puesto_Empresa")]
	public class Puesto_Empresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _id_empresa;
		
		private int _id_puesto;
		
		/// <summary>
		/// Holds the referenced parent either loaded from the database or assigned in code. The
		/// id_empresa field must agree with it.
		/// </summary>
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Puesto> _Puesto;
		
		public Puesto_Empresa()
		{
			// Starts both references empty, so HasLoadedOrAssignedValue is false and the raw key
			// setters are allowed until a parent is loaded or assigned.
			this._Empresa = default(EntityRef<Empresa>);
			this._Puesto = default(EntityRef<Puesto>);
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
					// Once the parent object is loaded or assigned, changing the key directly
					// would make it disagree with the reference. So it throws, and the key must be
					// changed through the Empresa property instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				if ((this._id_puesto != value))
				{
					if (this._Puesto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
				}
			}
		}
		
		/// <summary>
		/// Assigning a parent moves this row from the old parent's Puesto_Empresa collection to the
		/// new one's and copies that parent's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Puesto_Empresa", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The second condition lets an assignment go ahead even when the value equals the
				// current one, if the reference was never loaded or assigned. Assigning null to an
				// empty reference still marks it as assigned and resets the key.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove is called, so any re-entry into this
						// setter during the removal sees null as the current value.
						this._Empresa.Entity = null;
						previousValue.Puesto_Empresa.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Puesto_Empresa.Add(this);
						// The foreign key is copied from the new parent so the column matches the
						// reference. For example, a parent with id_empresa 7 sets this row's
						// id_empresa to 7.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// The key column cannot hold null, so clearing the reference leaves
						// id_empresa at 0 rather than at its previous value.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto_Empresa", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
		public Puesto Puesto
		{
			get
			{
				return this._Puesto.Entity;
			}
			set
			{
				Puesto previousValue = this._Puesto.Entity;
				// Same rule as the Empresa setter: it proceeds when the reference changes or has
				// never been loaded or assigned.
				if (((previousValue != value) 
							|| (this._Puesto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto.Entity = null;
						previousValue.Puesto_Empresa.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.Puesto_Empresa.Add(this);
						// Keeps id_puesto equal to the assigned Puesto's key, just as the Empresa
						// setter does for id_empresa.
						this._id_puesto = value.id_puesto;
					}
					else
					{
						this._id_puesto = default(int);
					}
					this.SendPropertyChanged("Puesto");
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

	/// <summary>
	/// A table keyed by a three-character status code. It is the parent end of two one-to-many
	/// associations that join on the estatus column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Puesto_Temporal_Estatus")]
	public class Puesto_Temporal_Estatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private string _estatus;
		
		private string _nombre;
		
		private EntitySet<Puesto_Temporal> _Puesto_Temporal;
		
		private EntitySet<Historia_Puesto_Temporal> _Historia_Puesto_Temporal;
		
		public Puesto_Temporal_Estatus()
		{
			// Each set is built with callbacks: adding an item to it runs the attach method and
			// removing one runs the detach method, and these maintain the child's back-reference.
			this._Puesto_Temporal = new EntitySet<Puesto_Temporal>(new Action<Puesto_Temporal>(this.attach_Puesto_Temporal), new Action<Puesto_Temporal>(this.detach_Puesto_Temporal));
			this._Historia_Puesto_Temporal = new EntitySet<Historia_Puesto_Temporal>(new Action<Historia_Puesto_Temporal>(this.attach_Historia_Puesto_Temporal), new Action<Historia_Puesto_Temporal>(this.detach_Historia_Puesto_Temporal));
		}
		
		/// <summary>
		/// Strings compare by value here, so assigning an equal code held in another string
		/// instance raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estatus", DbType="Char(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string estatus
		{
			get
			{
				return this._estatus;
			}
			set
			{
				if ((this._estatus != value))
				{
					this.SendPropertyChanging();
					this._estatus = value;
					this.SendPropertyChanged("estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Temporal_Estatus_Puesto_Temporal", Storage="_Puesto_Temporal", ThisKey="estatus", OtherKey="estatus")]
		public EntitySet<Puesto_Temporal> Puesto_Temporal
		{
			get
			{
				return this._Puesto_Temporal;
			}
			set
			{
				// Assign replaces the set's contents with the given items, so removed and added
				// items go through the detach and attach callbacks rather than the field being
				// swapped.
				this._Puesto_Temporal.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Temporal_Estatus_Historia_Puesto_Temporal", Storage="_Historia_Puesto_Temporal", ThisKey="estatus", OtherKey="estatus")]
		public EntitySet<Historia_Puesto_Temporal> Historia_Puesto_Temporal
		{
			get
			{
				return this._Historia_Puesto_Temporal;
			}
			set
			{
				this._Historia_Puesto_Temporal.Assign(value);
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
		/// Marks this status as changing, then points the added child at this status so both ends
		/// of the association agree.
		/// </summary>
		private void attach_Puesto_Temporal(Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Temporal_Estatus = this;
		}
		
		/// <summary>
		/// Clears the removed child's back-reference. The child setter, which is not shown here,
		/// decides what happens to its estatus key.
		/// </summary>
		private void detach_Puesto_Temporal(Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Temporal_Estatus = null;
		}
		
		/// <summary>
		/// Works the same way as attach_Puesto_Temporal, but for rows of the history set.
		/// </summary>
		private void attach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Temporal_Estatus = this;
		}
		
		private void detach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Temporal_Estatus = null;
		}
	}
}
