/*
 * Maps rows of PyxoomUser.Cleaver_Job_Analisis to objects for LINQ to SQL: two non-nullable
 * decimal bounds and a nullable decimal factor. Only rango_inf is the key, so two rows can't share
 * a lower bound even when their upper bounds differ. Setters notify listeners around each real
 * change so a tracking DataContext can build updates.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceModel;




namespace DORBETRA.Elrerio.Model
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Cleaver_Job_Analisis")]
	public class Cleaver_Job_Analisis : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private decimal _rango_inf;
		
		private decimal _rango_sup;
		
		private System.Nullable<decimal> _factor;

        #region CONSTRUCTOR

        public Cleaver_Job_Analisis()
		{
        }

        #endregion


        #region EVENT'S CONNECTION

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region COLUMNS

        /// <summary>
        /// Decimal(5,1) holds four digits before the point and one after, so a range of -9999.9 to
        /// 9999.9.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inf", DbType="Decimal(5,1) NOT NULL", IsPrimaryKey=true)]
		public decimal rango_inf
		{
			get
			{
				return this._rango_inf;
			}
			set
			{
				// Decimal equality ignores scale: 2.0m against 2.00m is equal, so that assignment
				// raises no events and keeps the stored form.
				if ((this._rango_inf != value))
				{
					this.SendPropertyChanging();
					this._rango_inf = value;
					this.SendPropertyChanged("rango_inf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_sup", DbType="Decimal(5,1) NOT NULL")]
		public decimal rango_sup
		{
			get
			{
				return this._rango_sup;
			}
			set
			{
				if ((this._rango_sup != value))
				{
					this.SendPropertyChanging();
					this._rango_sup = value;
					this.SendPropertyChanged("rango_sup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_factor", DbType="Decimal(5,1)")]
		public System.Nullable<decimal> factor
		{
			get
			{
				return this._factor;
			}
			set
			{
				// A null factor is stored as NULL; going from null to 1.5 counts as a change and
				// raises both events.
				if ((this._factor != value))
				{
					this.SendPropertyChanging();
					this._factor = value;
					this.SendPropertyChanged("factor");
				}
			}
		}

        #endregion


        #region EVENT'S CONNECTION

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

        #endregion
    }
}
