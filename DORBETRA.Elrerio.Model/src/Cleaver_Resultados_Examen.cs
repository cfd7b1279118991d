/*
 * Maps rows of PyxoomUser.Cleaver_Resultados_Examen for LINQ to SQL. A row is identified by the
 * pair id_resultado_examen_persona and id_persona_proceso, and holds two non-nullable doubles,
 * percentil_valor and porcentaje_valor. Setters raise the changing and changed events around each
 * real change so a tracking DataContext can record originals and issue updates.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceModel;




namespace DORBETRA.Elrerio.Model
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Cleaver_Resultados_Examen")]
	public class Cleaver_Resultados_Examen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_resultado_examen_persona;

        private int _id_persona_proceso;
		
		private double _percentil_valor;
		
		private double _porcentaje_valor;

        #region CONSTRUCTOR

        public Cleaver_Resultados_Examen()
		{
        }

        #endregion


        #region EVENT'S CONNECTION

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region COLUMNS

        /// <summary>
        /// First half of a composite key: rows with the same value here stay distinct when
        /// id_persona_proceso differs, e.g. (10, 1) and (10, 2).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_resultado_examen_persona", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long id_resultado_examen_persona
		{
			get
			{
				return this._id_resultado_examen_persona;
			}
			set
			{
				if ((this._id_resultado_examen_persona != value))
				{
					this.SendPropertyChanging();
					this._id_resultado_examen_persona = value;
					this.SendPropertyChanged("id_resultado_examen_persona");
				}
			}
		}
		
		/// <summary>
		/// Second half of the key; a tracked object keeps its identity by this pair, and LINQ to
		/// SQL refuses to submit a changed key member, so moving a result to another pair takes a
		/// delete and an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_persona_proceso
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percentil_valor", DbType="Float NOT NULL")]
		public double percentil_valor
		{
			get
			{
				return this._percentil_valor;
			}
			set
			{
				// Double comparison: assigning 50.0 over 50.0 raises nothing, while NaN always
				// counts as a change.
				if ((this._percentil_valor != value))
				{
					this.SendPropertyChanging();
					this._percentil_valor = value;
					this.SendPropertyChanged("percentil_valor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porcentaje_valor", DbType="Float NOT NULL")]
		public double porcentaje_valor
		{
			get
			{
				return this._porcentaje_valor;
			}
			set
			{
				if ((this._porcentaje_valor != value))
				{
					this.SendPropertyChanging();
					this._porcentaje_valor = value;
					this.SendPropertyChanged("porcentaje_valor");
				}
			}
		}

        #endregion


        #region EVENT'S CONNECTION

        /// <summary>
        /// Skipped when nothing is subscribed; otherwise the shared empty-name args go to every
        /// listener.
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
			// Each call builds fresh args naming the changed column.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #endregion
    }
}
