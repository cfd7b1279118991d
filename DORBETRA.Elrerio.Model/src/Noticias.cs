/*
 * Maps one row of ElrerioUser.Noticias for LINQ to SQL. Rows read from the database fill the
 * Storage fields directly, and assignments go through setters that raise PropertyChanging before
 * the field is written and PropertyChanged after it, but only when the value actually differs.
 * Besides the key, fechaHora is the only property whose type cannot hold null; the two image
 * properties hold raw bytes next to the text columns.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Noticias")]
	public class Noticias : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every property, so the changing notification never says
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_noticia;
		
		private string _titulo_noticia;
		
		private string _detalle_noticia;
		
		private System.Data.Linq.Binary _imagen1;
		
		private System.Data.Linq.Binary _imagen2;
		
		private System.DateTime _fechaHora;
		
		private System.Nullable<int> _id_empresa;

		private string _links_info;

		private string _url_imagen;

		#region Constructores
        public Noticias()
        {
        }
		#endregion
		
		/// <summary>
		/// Identity key produced by the database and copied back into _id_noticia after insert
		/// through AutoSync.OnInsert; before that a new object reads 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_noticia", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_noticia
		{
			get
			{
				return this._id_noticia;
			}
			set
			{
				if ((this._id_noticia != value))
				{
					this.SendPropertyChanging();
					this._id_noticia = value;
					this.SendPropertyChanged("id_noticia");
				}
			}
		}
		
		/// <summary>
		/// Stored as VarChar(MAX), unlike the 100-character title column of Eventos, so no length
		/// limit applies here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titulo_noticia", DbType="VarChar(MAX)")]
		public string titulo_noticia
		{
			get
			{
				return this._titulo_noticia;
			}
			set
			{
				if ((this._titulo_noticia != value))
				{
					this.SendPropertyChanging();
					this._titulo_noticia = value;
					this.SendPropertyChanged("titulo_noticia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detalle_noticia", DbType="VarChar(MAX)")]
		public string detalle_noticia
		{
			get
			{
				return this._detalle_noticia;
			}
			set
			{
				if ((this._detalle_noticia != value))
				{
					this.SendPropertyChanging();
					this._detalle_noticia = value;
					this.SendPropertyChanged("detalle_noticia");
				}
			}
		}
		
		/// <summary>
		/// Neither image column takes part in the concurrency check on update or delete, so large
		/// byte arrays are not compared to detect conflicts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imagen1", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary imagen1
		{
			get
			{
				return this._imagen1;
			}
			set
			{
				if ((this._imagen1 != value))
				{
					this.SendPropertyChanging();
					this._imagen1 = value;
					this.SendPropertyChanged("imagen1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imagen2", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary imagen2
		{
			get
			{
				return this._imagen2;
			}
			set
			{
				if ((this._imagen2 != value))
				{
					this.SendPropertyChanging();
					this._imagen2 = value;
					this.SendPropertyChanged("imagen2");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and the field is a non-nullable DateTime, so a new Noticias holds
		/// DateTime.MinValue until this is assigned. That value is below the lower bound of the SQL
		/// datetime type, so assign it before the object is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechaHora", DbType="DateTime NOT NULL")]
		public System.DateTime fechaHora
		{
			get
			{
				return this._fechaHora;
			}
			set
			{
				if ((this._fechaHora != value))
				{
					this.SendPropertyChanging();
					this._fechaHora = value;
					this.SendPropertyChanged("fechaHora");
				}
			}
		}
		
		/// <summary>
		/// A plain nullable column with no association in this class, so the setter applies no
		/// guard and any value, including null, can be written at any time.
		/// </summary>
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
		/// Runs before the field changes, which is the point where a listener that tracks changes
		/// can still capture the original value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write with the exact property name, for example "fechaHora", so bound
		/// listeners can refresh that one property.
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
