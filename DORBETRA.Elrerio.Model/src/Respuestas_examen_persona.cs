/*
 * Maps one row of the ElrerioUser.Respuestas_examen_persona table to an object that LINQ to SQL
 * can load, track and save. Each column is kept in a private field behind a property. When the
 * value is unchanged, the setter does nothing. Otherwise it calls a Changing hook, raises
 * PropertyChanging, stores the value, raises PropertyChanged with the property name and calls a
 * Changed hook. No associations are declared, so the id columns link to other rows only as plain
 * numbers.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;
	using System.ComponentModel;
	using System.Linq.Expressions;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Respuestas_examen_persona")]
	public partial class Respuestas_examen_persona : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object of this class. Its property name is empty, so
		/// PropertyChanging listeners learn that the object is about to change but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_Respuestas_examen_persona;
		
		private long _id_examen_persona;
		
		private int _id_preguntas_prueba;
		
		private int _id_respuestas_prueba;
		
		private System.Nullable<int> _resp_mas;
		
		private System.Nullable<int> _resp_menos;
		
		private string _resp_alpha;
		
		private System.Nullable<int> _resp_seleccion;
		
		private System.Nullable<decimal> _resp_numero;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Another part of this partial class may implement these hooks; a hook implemented nowhere
    /// makes its calls do nothing. The Changing hooks receive the new value while the field still
    /// holds the old one.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_Respuestas_examen_personaChanging(long value);
    partial void Onid_Respuestas_examen_personaChanged();
    partial void Onid_examen_personaChanging(long value);
    partial void Onid_examen_personaChanged();
    partial void Onid_preguntas_pruebaChanging(int value);
    partial void Onid_preguntas_pruebaChanged();
    partial void Onid_respuestas_pruebaChanging(int value);
    partial void Onid_respuestas_pruebaChanged();
    partial void Onresp_masChanging(int? value);
    partial void Onresp_masChanged();
    partial void Onresp_menosChanging(int? value);
    partial void Onresp_menosChanged();
    partial void Onresp_alphaChanging(string value);
    partial void Onresp_alphaChanged();
    partial void Onresp_seleccionChanging(int? value);
    partial void Onresp_seleccionChanged();
    partial void Onresp_numeroChanging(decimal? value);
    partial void Onresp_numeroChanged();
    #endregion
		
		/// <summary>
		/// Only the OnCreated hook runs here, so every field starts at its type default: 0 for the
		/// ids and null for the nullable columns and the string.
		/// </summary>
		public Respuestas_examen_persona()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The primary key is filled by the database identity. IsDbGenerated with AutoSync.OnInsert
		/// reads the value back into this property after an insert, so a new object holds 0 until
		/// then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_Respuestas_examen_persona", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_Respuestas_examen_persona
		{
			get
			{
				return this._id_Respuestas_examen_persona;
			}
			set
			{
				// Because equal values are skipped, assigning the current value raises no events
				// and does not mark the object as changed.
				if ((this._id_Respuestas_examen_persona != value))
				{
					this.Onid_Respuestas_examen_personaChanging(value);
					// PropertyChanging is raised before the field is written, so a tracking
					// context can still see the old value.
					this.SendPropertyChanging();
					this._id_Respuestas_examen_persona = value;
					this.SendPropertyChanged("id_Respuestas_examen_persona");
					this.Onid_Respuestas_examen_personaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_examen_persona", DbType="BigInt NOT NULL")]
		public long id_examen_persona
		{
			get
			{
				return this._id_examen_persona;
			}
			set
			{
				if ((this._id_examen_persona != value))
				{
					this.Onid_examen_personaChanging(value);
					this.SendPropertyChanging();
					this._id_examen_persona = value;
					this.SendPropertyChanged("id_examen_persona");
					this.Onid_examen_personaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_preguntas_prueba", DbType="Int NOT NULL")]
		public int id_preguntas_prueba
		{
			get
			{
				return this._id_preguntas_prueba;
			}
			set
			{
				if ((this._id_preguntas_prueba != value))
				{
					this.Onid_preguntas_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_preguntas_prueba = value;
					this.SendPropertyChanged("id_preguntas_prueba");
					this.Onid_preguntas_pruebaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_respuestas_prueba", DbType="Int NOT NULL")]
		public int id_respuestas_prueba
		{
			get
			{
				return this._id_respuestas_prueba;
			}
			set
			{
				if ((this._id_respuestas_prueba != value))
				{
					this.Onid_respuestas_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_respuestas_prueba = value;
					this.SendPropertyChanged("id_respuestas_prueba");
					this.Onid_respuestas_pruebaChanged();
				}
			}
		}
		
		/// <summary>
		/// The lifted != treats two nulls as equal and null against any number as different, so
		/// going from null to 0 raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resp_mas", DbType="Int")]
		public System.Nullable<int> resp_mas
		{
			get
			{
				return this._resp_mas;
			}
			set
			{
				if ((this._resp_mas != value))
				{
					this.Onresp_masChanging(value);
					this.SendPropertyChanging();
					this._resp_mas = value;
					this.SendPropertyChanged("resp_mas");
					this.Onresp_masChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resp_menos", DbType="Int")]
		public System.Nullable<int> resp_menos
		{
			get
			{
				return this._resp_menos;
			}
			set
			{
				if ((this._resp_menos != value))
				{
					this.Onresp_menosChanging(value);
					this.SendPropertyChanging();
					this._resp_menos = value;
					this.SendPropertyChanged("resp_menos");
					this.Onresp_menosChanged();
				}
			}
		}
		
		/// <summary>
		/// Strings are compared by value, so an equal string held in a different instance raises no
		/// events. The column holds at most 500 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resp_alpha", DbType="NVarChar(500)")]
		public string resp_alpha
		{
			get
			{
				return this._resp_alpha;
			}
			set
			{
				if ((this._resp_alpha != value))
				{
					this.Onresp_alphaChanging(value);
					this.SendPropertyChanging();
					this._resp_alpha = value;
					this.SendPropertyChanged("resp_alpha");
					this.Onresp_alphaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resp_seleccion", DbType="Int")]
		public System.Nullable<int> resp_seleccion
		{
			get
			{
				return this._resp_seleccion;
			}
			set
			{
				if ((this._resp_seleccion != value))
				{
					this.Onresp_seleccionChanging(value);
					this.SendPropertyChanging();
					this._resp_seleccion = value;
					this.SendPropertyChanged("resp_seleccion");
					this.Onresp_seleccionChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,9) keeps nine digits after the point and nine before it, up to
		/// 999999999.999999999 in magnitude.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resp_numero", DbType="Decimal(18,9)")]
		public System.Nullable<decimal> resp_numero
		{
			get
			{
				return this._resp_numero;
			}
			set
			{
				if ((this._resp_numero != value))
				{
					this.Onresp_numeroChanging(value);
					this.SendPropertyChanging();
					this._resp_numero = value;
					this.SendPropertyChanged("resp_numero");
					this.Onresp_numeroChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The event is raised only when someone is subscribed, and always with the shared
		/// empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, new arguments are built on each call, so listeners get the
		/// exact property name.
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
