/*
 * Maps rows of PyxoomUser.Cleaver_Reglas_Interpretacion for LINQ to SQL. Each row holds an
 * identity key, and two zona ids and two psicometrica ids, all non-nullable ints. It also holds
 * two double thresholds on a percentile difference, a nullable long text id and a nullable
 * priority. The code does not say how the thresholds or the priority are applied. Every setter
 * skips unchanged values, raises PropertyChanging before the write and PropertyChanged after it. A
 * tracking DataContext needs that order to snapshot original values.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceModel;




namespace DORBETRA.Elrerio.Model
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Cleaver_Reglas_Interpretacion")]
	public class Cleaver_Reglas_Interpretacion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances; the empty name tells listeners nothing about which column
		/// changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_cleaver_reglas_interpretacion;
		
		private int _id_cleaver_zona1;
		
		private int _id_cleaver_zona2;
		
		private int _id_var_psicometrica_sobre;
		
		private int _id_var_psicometrica_entre;
		
		private double _diferencia_percentil_mayor_a;
		
		private double _diferencia_percentil_menor_a;
		
		private System.Nullable<long> _interpretacion_id_texto;
		
		private System.Nullable<int> _prioridad;

        #region CONSTRUCTOR

        public Cleaver_Reglas_Interpretacion()
		{
        }

        #endregion


        #region EVENT'S CONNECTION

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region COLUMNS

        /// <summary>
        /// Assigned by the database on insert and read back by AutoSync.OnInsert; until
        /// SubmitChanges the property reads 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_cleaver_reglas_interpretacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_cleaver_reglas_interpretacion
		{
			get
			{
				return this._id_cleaver_reglas_interpretacion;
			}
			set
			{
				if ((this._id_cleaver_reglas_interpretacion != value))
				{
					this.SendPropertyChanging();
					this._id_cleaver_reglas_interpretacion = value;
					this.SendPropertyChanged("id_cleaver_reglas_interpretacion");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable int, so a new object that never sets this column inserts 0 rather than
		/// NULL; the same holds for the other three id columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_cleaver_zona1", DbType="Int NOT NULL")]
		public int id_cleaver_zona1
		{
			get
			{
				return this._id_cleaver_zona1;
			}
			set
			{
				if ((this._id_cleaver_zona1 != value))
				{
					this.SendPropertyChanging();
					this._id_cleaver_zona1 = value;
					this.SendPropertyChanged("id_cleaver_zona1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_cleaver_zona2", DbType="Int NOT NULL")]
		public int id_cleaver_zona2
		{
			get
			{
				return this._id_cleaver_zona2;
			}
			set
			{
				if ((this._id_cleaver_zona2 != value))
				{
					this.SendPropertyChanging();
					this._id_cleaver_zona2 = value;
					this.SendPropertyChanged("id_cleaver_zona2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica_sobre", DbType="Int NOT NULL")]
		public int id_var_psicometrica_sobre
		{
			get
			{
				return this._id_var_psicometrica_sobre;
			}
			set
			{
				if ((this._id_var_psicometrica_sobre != value))
				{
					this.SendPropertyChanging();
					this._id_var_psicometrica_sobre = value;
					this.SendPropertyChanged("id_var_psicometrica_sobre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica_entre", DbType="Int NOT NULL")]
		public int id_var_psicometrica_entre
		{
			get
			{
				return this._id_var_psicometrica_entre;
			}
			set
			{
				if ((this._id_var_psicometrica_entre != value))
				{
					this.SendPropertyChanging();
					this._id_var_psicometrica_entre = value;
					this.SendPropertyChanged("id_var_psicometrica_entre");
				}
			}
		}
		
		/// <summary>
		/// Double equality makes NaN differ from itself, so assigning NaN again raises both events
		/// each time, while 0.0 and -0.0 compare equal and raise none.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_diferencia_percentil_mayor_a", DbType="Float NOT NULL")]
		public double diferencia_percentil_mayor_a
		{
			get
			{
				return this._diferencia_percentil_mayor_a;
			}
			set
			{
				if ((this._diferencia_percentil_mayor_a != value))
				{
					this.SendPropertyChanging();
					this._diferencia_percentil_mayor_a = value;
					this.SendPropertyChanged("diferencia_percentil_mayor_a");
				}
			}
		}
		
		/// <summary>
		/// Float maps to double; nothing here checks that this bound lies above or below
		/// diferencia_percentil_mayor_a.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_diferencia_percentil_menor_a", DbType="Float NOT NULL")]
		public double diferencia_percentil_menor_a
		{
			get
			{
				return this._diferencia_percentil_menor_a;
			}
			set
			{
				if ((this._diferencia_percentil_menor_a != value))
				{
					this.SendPropertyChanging();
					this._diferencia_percentil_menor_a = value;
					this.SendPropertyChanged("diferencia_percentil_menor_a");
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long; null writes NULL, and null against null raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_interpretacion_id_texto", DbType="BigInt")]
		public System.Nullable<long> interpretacion_id_texto
		{
			get
			{
				return this._interpretacion_id_texto;
			}
			set
			{
				if ((this._interpretacion_id_texto != value))
				{
					this.SendPropertyChanging();
					this._interpretacion_id_texto = value;
					this.SendPropertyChanged("interpretacion_id_texto");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a rule may have no priority; going from null to 3 counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prioridad", DbType="Int")]
		public System.Nullable<int> prioridad
		{
			get
			{
				return this._prioridad;
			}
			set
			{
				if ((this._prioridad != value))
				{
					this.SendPropertyChanging();
					this._prioridad = value;
					this.SendPropertyChanged("prioridad");
				}
			}
		}

        #endregion


        #region EVENT'S CONNECTION

        /// <summary>
        /// Fires before the field is written, so a subscriber still sees the old value; that is
        /// what lets the change tracker record originals.
        /// </summary>
        protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the write with the column's property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #endregion
    }
}
