/*
 * Maps a row of ElrerioUser.Rango_Variable_Psi_Equivalente_Comp, whose primary key spans four
 * columns: id_configuracion_comp, id_var_competencia, id_var_psicometrica and rango_inf. The first
 * three also form a composite foreign key to Variable_Configuracion_Comp, and id_empresa is a
 * single foreign key to Empresa. Each key and reference pair stays consistent because the key
 * setters are guarded and the reference setters copy keys from the assigned entity. Setters skip
 * equal values and raise PropertyChanging before a write and PropertyChanged after it. rango_inf
 * is required, while rango_sup and rango_comp may be null.
 */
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Rango_Variable_Psi_Equivalente_Comp")]
	public class Rango_Variable_Psi_Equivalente_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_configuracion_comp;
		
		private int _id_var_competencia;
		
		private int _id_var_psicometrica;
		
		private int _rango_inf;
		
		private System.Nullable<int> _rango_sup;
		
		private System.Nullable<int> _rango_comp;
		
		private int _id_empresa;
		
		/// <summary>
		/// Holds the parent once it is loaded or assigned. Its HasLoadedOrAssignedValue decides
		/// whether the three shared key columns may still be set directly.
		/// </summary>
		private EntityRef<Variable_Configuracion_Comp> _Variable_Configuracion_Comp;
		
		private EntityRef<Empresa> _Empresa;

		public Rango_Variable_Psi_Equivalente_Comp()
		{
			this._Variable_Configuracion_Comp = default(EntityRef<Variable_Configuracion_Comp>);
			this._Empresa = default(EntityRef<Empresa>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_comp", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_configuracion_comp
		{
			get
			{
				return this._id_configuracion_comp;
			}
			set
			{
				if ((this._id_configuracion_comp != value))
				{
					// Each of the three shared key parts throws once the parent is loaded or
					// assigned, because changing one part alone would make the key name a
					// different parent than the reference. Set Variable_Configuracion_Comp
					// instead.
					if (this._Variable_Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_configuracion_comp = value;
					this.SendPropertyChanged("id_configuracion_comp");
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
					if (this._Variable_Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				if ((this._id_var_psicometrica != value))
				{
					if (this._Variable_Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
				}
			}
		}
		
		/// <summary>
		/// Part of the primary key only, not of any foreign key, so no association guard applies
		/// and it can change even after the parent is attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inf", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int rango_inf
		{
			get
			{
				return this._rango_inf;
			}
			set
			{
				if ((this._rango_inf != value))
				{
					this.SendPropertyChanging();
					this._rango_inf = value;
					this.SendPropertyChanged("rango_inf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_sup", DbType="Int")]
		public System.Nullable<int> rango_sup
		{
			get
			{
				return this._rango_sup;
			}
			set
			{
				// Nullable comparison treats null as equal to null and unequal to any number.
				// Writing null over null raises nothing, while writing 5 over null raises both
				// events.
				if ((this._rango_sup != value))
				{
					this.SendPropertyChanging();
					this._rango_sup = value;
					this.SendPropertyChanged("rango_sup");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Variable_Configuracion_Comp_Rango_Variable_Psi_Equivalente_Comp", Storage="_Variable_Configuracion_Comp", ThisKey="id_configuracion_comp,id_var_competencia,id_var_psicometrica", OtherKey="id_configuracion_comp,id_var_competencia,id_var_psicometrica", IsForeignKey=true)]
		public Variable_Configuracion_Comp Variable_Configuracion_Comp
		{
			get
			{
				return this._Variable_Configuracion_Comp.Entity;
			}
			set
			{
				Variable_Configuracion_Comp previousValue = this._Variable_Configuracion_Comp.Entity;
				// A same-value assignment is skipped only after the reference has been loaded or
				// assigned, so a first assignment always runs and marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Variable_Configuracion_Comp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that a callback from the old
						// parent's collection that sets it to null meets an empty reference and
						// stops.
						this._Variable_Configuracion_Comp.Entity = null;
						previousValue.Rango_Variable_Psi_Equivalente_Comp.Remove(this);
					}
					this._Variable_Configuracion_Comp.Entity = value;
					if ((value != null))
					{
						value.Rango_Variable_Psi_Equivalente_Comp.Add(this);
						// Copies all three key parts together from the parent. For a parent keyed
						// (3, 12, 5), the fields become 3, 12 and 5, rango_inf keeps its value,
						// and only the Variable_Configuracion_Comp event is raised.
						this._id_configuracion_comp = value.id_configuracion_comp;
						this._id_var_competencia = value.id_var_competencia;
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else
					{
						// With no parent, all three key parts fall back to 0.
						this._id_configuracion_comp = default(int);
						this._id_var_competencia = default(int);
						this._id_var_psicometrica = default(int);
					}
					this.SendPropertyChanged("Variable_Configuracion_Comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Variable_Psi_Equivalente_Comp", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// Same pattern for Empresa, independent of the other reference: it moves this row
				// between companies' collections and copies id_empresa, or 0 on null.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						previousValue.Rango_Variable_Psi_Equivalente_Comp.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Rango_Variable_Psi_Equivalente_Comp.Add(this);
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
		
		/// <summary>
		/// Raised before every write with the shared empty-name args, so a listener learns that the
		/// object is about to change but not which property.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
