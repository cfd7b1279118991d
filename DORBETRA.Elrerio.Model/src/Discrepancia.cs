/*
 * Maps one row of the ElrerioUser.Discrepancia table for LINQ to SQL: a database-generated long
 * identifier plus a nullable total and five nullable section counts. It has no associations, so
 * each property is an independent column whose setter raises PropertyChanging, writes the field
 * and raises PropertyChanged, and does nothing when the new value equals the old one.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Discrepancia")]
	public class Discrepancia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One reused empty-name args instance, so PropertyChanging tells listeners that a change
		/// is coming but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_discrepancia;
		
		private System.Nullable<int> _total;
		
		private System.Nullable<int> _SeccionA;
		
		private System.Nullable<int> _SeccionB;
		
		private System.Nullable<int> _SeccionC;
		
		private System.Nullable<int> _SeccionD;
		
		private System.Nullable<int> _SeccionE;
		
		#region Constructors
		public Discrepancia()
		{
		}
		#endregion
		
		/// <summary>
		/// IsDbGenerated means the database assigns this identity value on insert;
		/// AutoSync.OnInsert copies it back here once SubmitChanges has inserted the row, so until
		/// then a new instance reads 0 unless set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_discrepancia", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_discrepancia
		{
			get
			{
				return this._id_discrepancia;
			}
			set
			{
				if ((this._id_discrepancia != value))
				{
					this.SendPropertyChanging();
					this._id_discrepancia = value;
					this.SendPropertyChanged("id_discrepancia");
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column: null is kept apart from 0, and the setter's lifted != treats a move
		/// between them as a real change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int")]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeccionA", DbType="Int")]
		public System.Nullable<int> SeccionA
		{
			get
			{
				return this._SeccionA;
			}
			set
			{
				if ((this._SeccionA != value))
				{
					this.SendPropertyChanging();
					this._SeccionA = value;
					this.SendPropertyChanged("SeccionA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeccionB", DbType="Int")]
		public System.Nullable<int> SeccionB
		{
			get
			{
				return this._SeccionB;
			}
			set
			{
				if ((this._SeccionB != value))
				{
					this.SendPropertyChanging();
					this._SeccionB = value;
					this.SendPropertyChanged("SeccionB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeccionC", DbType="Int")]
		public System.Nullable<int> SeccionC
		{
			get
			{
				return this._SeccionC;
			}
			set
			{
				if ((this._SeccionC != value))
				{
					this.SendPropertyChanging();
					this._SeccionC = value;
					this.SendPropertyChanged("SeccionC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeccionD", DbType="Int")]
		public System.Nullable<int> SeccionD
		{
			get
			{
				return this._SeccionD;
			}
			set
			{
				if ((this._SeccionD != value))
				{
					this.SendPropertyChanging();
					this._SeccionD = value;
					this.SendPropertyChanged("SeccionD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeccionE", DbType="Int")]
		public System.Nullable<int> SeccionE
		{
			get
			{
				return this._SeccionE;
			}
			set
			{
				if ((this._SeccionE != value))
				{
					this.SendPropertyChanging();
					this._SeccionE = value;
					this.SendPropertyChanged("SeccionE");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before the field is written, so a change tracker subscribed here
		/// can snapshot the old values first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the write with the property's own name; a new args object is made for each
		/// call, and nothing is raised when no handler is attached.
		/// </summary>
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
