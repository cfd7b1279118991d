/*
 * Maps one row of ElrerioUser.Cleaver_Tablas_Normalizacion to an object for LINQ to SQL. The row
 * holds a database-generated key, two required floating-point columns, two required integer
 * columns and an optional foreign key to a Var_Psicometricas row. Each column setter writes its
 * field only when the value differs, and it wraps the write in partial hooks and
 * PropertyChanging/PropertyChanged events so that a DataContext can track edits. The nullable
 * id_var_psicometrica and the Var_Psicometricas reference share one key. Once the reference is
 * loaded or assigned, the key can change only through the reference setter, which also keeps the
 * parent's collection in step.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Cleaver_Tablas_Normalizacion")]
	public partial class Cleaver_Tablas_Normalizacion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object, created once and shared by all instances, is passed on every
		/// PropertyChanging raise. The Changing event therefore never tells listeners which
		/// property is about to change, while SendPropertyChanged does name it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_cleaver_normalizacion_tablas;
		
		private double _tamano;
		
		private double _porcentaje_tamano;
		
		private int _variable_valor;
		
		private System.Nullable<int> _id_var_psicometrica;
		
		private int _id_tipo_calculo_cleaver;
		
		/// <summary>
		/// Holds the lazily loadable parent row. Its HasLoadedOrAssignedValue flag decides whether
		/// id_var_psicometrica may still be set directly.
		/// </summary>
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Some hook names differ from the property they serve: porcentaje_tamano uses Onporc_tamano,
    /// variable_valor uses Onvariable and id_var_psicometrica uses Onid_psicometrica. A partial
    /// implementation must use these exact names, and a hook left unimplemented does nothing.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Oncleaver_normalizacion_tablas_idChanging(int value);
    partial void Oncleaver_normalizacion_tablas_idChanged();
    partial void OntamanoChanging(double value);
    partial void OntamanoChanged();
    partial void Onporc_tamanoChanging(double value);
    partial void Onporc_tamanoChanged();
    partial void OnvariableChanging(int value);
    partial void OnvariableChanged();
    partial void Onid_psicometricaChanging(System.Nullable<int> value);
    partial void Onid_psicometricaChanged();
    partial void Onid_tipo_calculo_cleaverChanging(int value);
    partial void Onid_tipo_calculo_cleaverChanged();
    #endregion
		
		public Cleaver_Tablas_Normalizacion()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database fills this value on insert and AutoSync copies it back, so a new object
		/// reads 0 until SubmitChanges has inserted it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_cleaver_normalizacion_tablas", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_cleaver_normalizacion_tablas
		{
			get
			{
				return this._id_cleaver_normalizacion_tablas;
			}
			set
			{
				// An equal value returns early, so assigning the same number again raises no
				// events and leaves the row unmarked.
				if ((this._id_cleaver_normalizacion_tablas != value))
				{
					this.Oncleaver_normalizacion_tablas_idChanging(value);
					// The Changing event must come before the field write so that the
					// DataContext's change tracker can record the old value. The Changed event
					// follows the write.
					this.SendPropertyChanging();
					this._id_cleaver_normalizacion_tablas = value;
					this.SendPropertyChanged("id_cleaver_normalizacion_tablas");
					this.Oncleaver_normalizacion_tablas_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tamano", DbType="Float NOT NULL")]
		public double tamano
		{
			get
			{
				return this._tamano;
			}
			set
			{
				// For doubles, NaN != NaN is true, so assigning NaN over NaN still runs both hooks
				// and raises both events.
				if ((this._tamano != value))
				{
					this.OntamanoChanging(value);
					this.SendPropertyChanging();
					this._tamano = value;
					this.SendPropertyChanged("tamano");
					this.OntamanoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porcentaje_tamano", DbType="Float NOT NULL")]
		public double porcentaje_tamano
		{
			get
			{
				return this._porcentaje_tamano;
			}
			set
			{
				if ((this._porcentaje_tamano != value))
				{
					this.Onporc_tamanoChanging(value);
					this.SendPropertyChanging();
					this._porcentaje_tamano = value;
					this.SendPropertyChanged("porcentaje_tamano");
					this.Onporc_tamanoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_variable_valor", DbType="Int NOT NULL")]
		public int variable_valor
		{
			get
			{
				return this._variable_valor;
			}
			set
			{
				if ((this._variable_valor != value))
				{
					this.OnvariableChanging(value);
					this.SendPropertyChanging();
					this._variable_valor = value;
					this.SendPropertyChanged("variable_valor");
					this.OnvariableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				if ((this._id_var_psicometrica != value))
				{
					// After the reference has been loaded or assigned, the raw key is locked. For
					// example, loading the parent and then setting id_var_psicometrica = 7 throws,
					// so the change has to be made by assigning a different Var_Psicometricas.
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_psicometricaChanging(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
					this.Onid_psicometricaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_calculo_cleaver", DbType="Int NOT NULL")]
		public int id_tipo_calculo_cleaver
		{
			get
			{
				return this._id_tipo_calculo_cleaver;
			}
			set
			{
				if ((this._id_tipo_calculo_cleaver != value))
				{
					this.Onid_tipo_calculo_cleaverChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_calculo_cleaver = value;
					this.SendPropertyChanged("id_tipo_calculo_cleaver");
					this.Onid_tipo_calculo_cleaverChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Cleaver_Tablas_Normalizacion", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas
		{
			get
			{
				return this._Var_Psicometricas.Entity;
			}
			set
			{
				Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
				// The body also runs for an unchanged value if nothing was loaded or assigned yet.
				// Setting null on a new row still clears the key and marks the reference as
				// assigned, which then locks id_var_psicometrica.
				if (((previousValue != value) 
							|| (this._Var_Psicometricas.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove so that, if the removal calls back into
						// this setter with null, the setter finds no previous value and returns
						// without repeating the work.
						this._Var_Psicometricas.Entity = null;
						previousValue.Cleaver_Tablas_Normalizacion.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Cleaver_Tablas_Normalizacion.Add(this);
						// Copies the parent's key straight into the field, which bypasses the
						// id_var_psicometrica setter that would now throw.
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometrica = default(Nullable<int>);
					}
					this.SendPropertyChanged("Var_Psicometricas");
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
}
