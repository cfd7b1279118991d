/*
 * Maps each row of the ElrerioUser.Conversion_Beta table to an object with an identity key and
 * three nullable integer columns, and reports every real value change through
 * INotifyPropertyChanging and INotifyPropertyChanged. Each setter runs the same sequence: return
 * early if the value is equal, call the Changing hook, raise PropertyChanging, write the field,
 * raise PropertyChanged with the property name, then call the Changed hook.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Conversion_Beta")]
	public partial class Conversion_Beta : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// raising it allocates nothing. Listeners learn only that the object is about to change,
		/// not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_Conversion_Beta;
		
		private System.Nullable<int> _rango_inf;
		
		private System.Nullable<int> _rango_sup;
		
		private System.Nullable<int> _valor_betaI;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Under C# rules, a partial method with no implementing declaration is removed along with
		/// every call to it, so these hooks cost nothing unless some part of the class implements
		/// them.
		/// </summary>
		partial void OnLoaded();
		partial void OnValidate(global::System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void Onid_Conversion_BetaChanging(int value);
		partial void Onid_Conversion_BetaChanged();
		partial void Onrango_infChanging(System.Nullable<int> value);
		partial void Onrango_infChanged();
		partial void Onrango_supChanging(System.Nullable<int> value);
		partial void Onrango_supChanged();
		partial void Onvalor_betaIChanging(System.Nullable<int> value);
		partial void Onvalor_betaIChanged();
		#endregion
		
		public Conversion_Beta()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this identity value, and AutoSync.OnInsert makes LINQ to SQL read
		/// it back into the object after an insert. A new object reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_Conversion_Beta", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_Conversion_Beta
		{
			get
			{
				return this._id_Conversion_Beta;
			}
			set
			{
				// Equal values skip the whole block, so assigning the current value raises no
				// events and records no change.
				if ((this._id_Conversion_Beta != value))
				{
					this.Onid_Conversion_BetaChanging(value);
					this.SendPropertyChanging();
					this._id_Conversion_Beta = value;
					this.SendPropertyChanged("id_Conversion_Beta");
					this.Onid_Conversion_BetaChanged();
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
				// This is a lifted comparison on Nullable<int>. Null against null counts as equal
				// and skips the update, while null against 5 counts as different and goes through.
				if ((this._rango_inf != value))
				{
					this.Onrango_infChanging(value);
					this.SendPropertyChanging();
					this._rango_inf = value;
					this.SendPropertyChanged("rango_inf");
					this.Onrango_infChanged();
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
					this.Onrango_supChanging(value);
					this.SendPropertyChanging();
					this._rango_sup = value;
					this.SendPropertyChanged("rango_sup");
					this.Onrango_supChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor_betaI", DbType="Int")]
		public System.Nullable<int> valor_betaI
		{
			get
			{
				return this._valor_betaI;
			}
			set
			{
				if ((this._valor_betaI != value))
				{
					this.Onvalor_betaIChanging(value);
					this.SendPropertyChanging();
					this._valor_betaI = value;
					this.SendPropertyChanged("valor_betaI");
					this.Onvalor_betaIChanged();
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
