/*
 * Maps one row of ElrerioUser.Contratos_Prueba, which pairs an id_contrato with an id_prueba. The
 * two columns together form the primary key, so the pair identifies a row. Neither column is
 * database-generated and no association links them to other objects, so both numbers must be set
 * by the caller. Each setter returns early on an unchanged value. Otherwise it runs the Changing
 * hook, raises PropertyChanging, writes the field, raises PropertyChanged with the property name
 * and runs the Changed hook.
 */
namespace DORBETRA.Elrerio.Model
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;

	[Table(Name="ElrerioUser.Contratos_Prueba")]
	public partial class Contratos_Prueba : INotifyPropertyChanging, 
		INotifyPropertyChanged
	{
		/// <summary>
		/// One empty-name args object is reused for every PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = 
            new PropertyChangingEventArgs(String.Empty);

		private int _id_contrato;
		
		private int _id_prueba;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_contratoChanging(int value);
		partial void Onid_contratoChanged();
		partial void Onid_pruebaChanging(int value);
		partial void Onid_pruebaChanged();
		#endregion
		
		public Contratos_Prueba()
		{
			OnCreated();
		}

		/// <summary>
		/// Part of a two-column key, so only the pair with id_prueba has to be unique, not this
		/// value alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_contrato", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_contrato
		{
			get
			{
				return this._id_contrato;
			}
			set
			{
				// An equal value raises no events and calls no hooks.
				if ((this._id_contrato != value))
				{
					this.Onid_contratoChanging(value);
					this.SendPropertyChanging();
					this._id_contrato = value;
					this.SendPropertyChanged("id_contrato");
					this.Onid_contratoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_prueba
		{
			get
			{
				return this._id_prueba;
			}
			set
			{
				if ((this._id_prueba != value))
				{
					this.Onid_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_prueba = value;
					this.SendPropertyChanged("id_prueba");
					this.Onid_pruebaChanged();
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
