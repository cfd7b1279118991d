/*
 * Maps rows of PyxoomUser.CI_Terman for LINQ to SQL: an identity key plus nullable int columns
 * rango_inf, rango_sup and CI. Every setter writes only on a real change and brackets the write
 * with PropertyChanging and PropertyChanged. A DataContext that tracks the object uses the first
 * notice to keep the original values for building the UPDATE.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceModel;




namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.CI_Terman")]
	public class CI_Terman : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_CI_terman;
		
		private System.Nullable<int> _rango_inf;
		
		private System.Nullable<int> _rango_sup;
		
		private System.Nullable<int> _CI;

        #region CONSTRUCTOR

        public CI_Terman()
		{
        }

        #endregion


        #region EVENT'S CONNECTION

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region COLUMNS

        /// <summary>
        /// IDENTITY with IsDbGenerated means the database picks this key on insert and LINQ to SQL
        /// leaves it out of the INSERT. AutoSync.OnInsert then copies the new number back into the
        /// property after SubmitChanges, so the value is 0 until then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_CI_terman", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_CI_terman
		{
			get
			{
				return this._id_CI_terman;
			}
			set
			{
				if ((this._id_CI_terman != value))
				{
					this.SendPropertyChanging();
					this._id_CI_terman = value;
					this.SendPropertyChanged("id_CI_terman");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inf", DbType="Int")]
		public System.Nullable<int> rango_inf
		{
			get
			{
				return this._rango_inf;
			}
			set
			{
				// Any value is accepted, including one above rango_sup; no setter relates the two
				// bounds.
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
				if ((this._rango_sup != value))
				{
					this.SendPropertyChanging();
					this._rango_sup = value;
					this.SendPropertyChanged("rango_sup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CI", DbType="Int")]
		public System.Nullable<int> CI
		{
			get
			{
				return this._CI;
			}
			set
			{
				if ((this._CI != value))
				{
					this.SendPropertyChanging();
					this._CI = value;
					this.SendPropertyChanged("CI");
				}
			}
		}

        #endregion


        #region EVENT'S CONNECTION


        /// <summary>
        /// Virtual, so a subclass can add to or replace the notice; every setter here calls it
        /// before the field changes, never after.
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
			// A new args object per call carries the property name, unlike the shared changing
			// args.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #endregion
    }
}
