/*
 * Maps each row of the PyxoomUser.CI_Abstracta table to an object for LINQ to SQL: one int key and
 * three nullable int columns. Each property setter compares the new value with the stored one.
 * Only when they differ does it raise PropertyChanging, store the value, then raise
 * PropertyChanged with the property's name. That order lets a subscribed DataContext copy the old
 * values before the first edit, so SubmitChanges can work out what to update.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Linq.Expressions;





namespace DORBETRA.Elrerio.Model
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.CI_Abstracta")]
	public class CI_Abstracta : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every changing notice from
		/// every instance, so a listener learns only that some property is about to change, not
		/// which.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_CI_Abstracta;
		
		private System.Nullable<int> _rango_inf;
		
		private System.Nullable<int> _rango_sup;
		
		private System.Nullable<int> _CI;

        #region CONSTRUCTOR

        public CI_Abstracta()
		{
        }

        #endregion


        #region EVENT'S CONNECTION

        public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region COLUMNS


        /// <summary>
        /// The sole primary key, and not database-generated, so the caller must assign a value
        /// unique in the table before inserting; the default is 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_CI_Abstracta", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_CI_Abstracta
		{
			get
			{
				return this._id_CI_Abstracta;
			}
			set
			{
				if ((this._id_CI_Abstracta != value))
				{
					this.SendPropertyChanging();
					this._id_CI_Abstracta = value;
					this.SendPropertyChanged("id_CI_Abstracta");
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
				// Lifted nullable comparison: null against 5 counts as different, null against
				// null as equal, so clearing an already-null value raises no events.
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


        protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event field is null and the notice is skipped.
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
