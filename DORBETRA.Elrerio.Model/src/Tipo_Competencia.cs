/*
 * Maps one row of ElrerioUser.Tipo_Competencia for LINQ to SQL: an integer key plus three optional
 * text columns, nombre, name and abreviatura, with no associations to other entities. Each setter
 * compares the new value with the stored one. Only when they differ does it call the partial
 * Changing hook, raise PropertyChanging, store the value, raise PropertyChanged with the member
 * name and call the partial Changed hook.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Tipo_Competencia")]
	public partial class Tipo_Competencia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance; its empty property name means PropertyChanging never says
		/// which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_tipo_competencia;
		
		private string _nombre;
		
		private string _name;
		
		private string _abreviatura;
		
		public Tipo_Competencia()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The key is not database generated, so the value set here is the one inserted, and as
		/// primary key it must be unique in the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_competencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_tipo_competencia
		{
			get
			{
				return this._id_tipo_competencia;
			}
			set
			{
				if ((this._id_tipo_competencia != value))
				{
					this.Onid_tipo_competenciaChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_competencia = value;
					this.SendPropertyChanged("id_tipo_competencia");
					this.Onid_tipo_competenciaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(70)")]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				// String inequality is ordinal, so a change in letter case alone counts as a
				// change and raises both events.
				if ((this._nombre != value))
				{
					this.OnnombreChanging(value);
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
					this.OnnombreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(70)")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_abreviatura", DbType="VarChar(50)")]
		public string abreviatura
		{
			get
			{
				return this._abreviatura;
			}
			set
			{
				if ((this._abreviatura != value))
				{
					this.OnabreviaturaChanging(value);
					this.SendPropertyChanging();
					this._abreviatura = value;
					this.SendPropertyChanged("abreviatura");
					this.OnabreviaturaChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Partial methods left without a body elsewhere in the class are removed together with
		/// their calls, so the hooks cost nothing unless implemented.
		/// </summary>
		partial void OnCreated();
		
		partial void Onid_tipo_competenciaChanging(int value);
		
		partial void Onid_tipo_competenciaChanged();
		
		partial void OnnombreChanging(string value);
		
		partial void OnnombreChanged();
		
		partial void OnnameChanging(string value);
		
		partial void OnnameChanged();
		
		partial void OnabreviaturaChanging(string value);
		
		partial void OnabreviaturaChanged();
		
		protected virtual void SendPropertyChanging()
		{
			// The event is raised only when a handler is attached; with none, the setters just
			// write the field.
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
