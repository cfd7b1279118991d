#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Eventos")]
	public class Eventos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance with an empty property name serves every PropertyChanging call on
		/// every Eventos, so listeners learn that something is about to change but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_evento;
		
		private string _titulo;
		
		private System.Nullable<System.DateTime> _fecha;
		
		private System.Nullable<System.TimeSpan> _hora;
		
		private string _lugar;
		
		private string _detalle;
		
		private System.Data.Linq.Binary _fotografia;
		
		private System.Nullable<int> _id_empresa;

		private string _links_info;

		private string _url_imagen;

		#region Constructores
        public Eventos()
        {
        }
		#endregion
		
		/// <summary>
		/// The database generates this identity value, so LINQ to SQL leaves it out of the INSERT.
		/// AutoSync.OnInsert then reads the new value back into _id_evento, so a new object reads 0
		/// until its changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_evento", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_evento
		{
			get
			{
				return this._id_evento;
			}
			set
			{
				if ((this._id_evento != value))
				{
					this.SendPropertyChanging();
					this._id_evento = value;
					this.SendPropertyChanged("id_evento");
				}
			}
		}
		
		/// <summary>
		/// The 100-character limit exists only in the column type; the setter accepts text of any
		/// length and leaves the limit to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titulo", DbType="VarChar(100)")]
		public string titulo
		{
			get
			{
				return this._titulo;
			}
			set
			{
				if ((this._titulo != value))
				{
					this.SendPropertyChanging();
					this._titulo = value;
					this.SendPropertyChanged("titulo");
				}
			}
		}
		
		/// <summary>
		/// Mapped to a Date column, so only the day survives a round trip; the time of day is
		/// stored separately in hora.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha", DbType="Date")]
		public System.Nullable<System.DateTime> fecha
		{
			get
			{
				return this._fecha;
			}
			set
			{
				if ((this._fecha != value))
				{
					this.SendPropertyChanging();
					this._fecha = value;
					this.SendPropertyChanged("fecha");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hora", DbType="Time")]
		public System.Nullable<System.TimeSpan> hora
		{
			get
			{
				return this._hora;
			}
			set
			{
				if ((this._hora != value))
				{
					this.SendPropertyChanging();
					this._hora = value;
					this.SendPropertyChanged("hora");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lugar", DbType="VarChar(100)")]
		public string lugar
		{
			get
			{
				return this._lugar;
			}
			set
			{
				if ((this._lugar != value))
				{
					this.SendPropertyChanging();
					this._lugar = value;
					this.SendPropertyChanged("lugar");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detalle", DbType="VarChar(MAX)")]
		public string detalle
		{
			get
			{
				return this._detalle;
			}
			set
			{
				if ((this._detalle != value))
				{
					this.SendPropertyChanging();
					this._detalle = value;
					this.SendPropertyChanged("detalle");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps the photo bytes out of the optimistic concurrency comparison on
		/// update and delete, so only the other columns decide whether a conflict is reported.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fotografia", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary fotografia
		{
			get
			{
				return this._fotografia;
			}
			set
			{
				if ((this._fotografia != value))
				{
					this.SendPropertyChanging();
					this._fotografia = value;
					this.SendPropertyChanged("fotografia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int")]
		public System.Nullable<int> id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				if ((this._id_empresa != value))
				{
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_links_info", DbType="VarChar(MAX)")]
		public string links_info
		{
			get
			{
				return this._links_info;
			}
			set
			{
				if ((this._links_info != value))
				{
					this.SendPropertyChanging();
					this._links_info = value;
					this.SendPropertyChanged("links_info");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_url_imagen", DbType="VarChar(MAX)")]
		public string url_imagen
		{
			get
			{
				return this._url_imagen;
			}
			set
			{
				if ((this._url_imagen != value))
				{
					this.SendPropertyChanging();
					this._url_imagen = value;
					this.SendPropertyChanged("url_imagen");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Each setter calls this before it writes its field, so a listener can still read the old
		/// value; it does nothing when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is written; unlike the changing event, it builds new args that
		/// carry the property name each time.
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
