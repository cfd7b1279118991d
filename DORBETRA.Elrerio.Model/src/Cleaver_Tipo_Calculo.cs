/*
 * Maps a row of ElrerioUser.Cleaver_Tipo_Calculo for LINQ to SQL: a database-generated key, a
 * required code of up to 10 characters and an optional description of up to 255 characters. The
 * class also holds the one-to-many side of the link to Resultado_Examen_Persona_Proceso rows,
 * matched on id_tipo_calculo_cleaver. The EntitySet built in the constructor calls the attach and
 * detach methods whenever a child is added or removed, so each child's Cleaver_Tipo_Calculo
 * reference follows the collection. The column setters compare the old and new values, then raise
 * Changing before the write and Changed after it.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Cleaver_Tipo_Calculo")]
	public partial class Cleaver_Tipo_Calculo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_tipo_calculo_cleaver;
		
		private string _tipo_calculo;
		
		private string _descripcion;
		
		private EntitySet<Resultado_Examen_Persona_Proceso> _Resultado_Examen_Persona_Proceso;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_tipo_calculo_cleaverChanging(int value);
    partial void Onid_tipo_calculo_cleaverChanged();
    partial void Ontipo_calculoChanging(string value);
    partial void Ontipo_calculoChanged();
    partial void OndescripcionChanging(string value);
    partial void OndescripcionChanged();
    #endregion
		
		public Cleaver_Tipo_Calculo()
		{
			// The set is created before OnCreated runs, so a partial implementation can already
			// use it. The two callbacks tie every edit of the collection to the child's
			// back-reference.
			this._Resultado_Examen_Persona_Proceso = new EntitySet<Resultado_Examen_Persona_Proceso>(new Action<Resultado_Examen_Persona_Proceso>(this.attach_Resultado_Examen_Persona_Proceso), new Action<Resultado_Examen_Persona_Proceso>(this.detach_Resultado_Examen_Persona_Proceso));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_calculo_cleaver", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_tipo_calculo_cleaver
		{
			get
			{
				return this._id_tipo_calculo_cleaver;
			}
			set
			{
				if ((this._id_tipo_calculo_cleaver != value))
				{
					this.Onid_tipo_calculo_cleaverChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_calculo_cleaver = value;
					this.SendPropertyChanged("id_tipo_calculo_cleaver");
					this.Onid_tipo_calculo_cleaverChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as required for LINQ to SQL, yet this setter itself
		/// accepts null and any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipo_calculo", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string tipo_calculo
		{
			get
			{
				return this._tipo_calculo;
			}
			set
			{
				// C# compares strings by value here, so assigning an equal string from another
				// instance raises no events.
				if ((this._tipo_calculo != value))
				{
					this.Ontipo_calculoChanging(value);
					this.SendPropertyChanging();
					this._tipo_calculo = value;
					this.SendPropertyChanged("tipo_calculo");
					this.Ontipo_calculoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(255)")]
		public string descripcion
		{
			get
			{
				return this._descripcion;
			}
			set
			{
				if ((this._descripcion != value))
				{
					this.OndescripcionChanging(value);
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
					this.OndescripcionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cleaver_Tipo_Calculo_Resultado_Examen_Persona_Proceso", Storage="_Resultado_Examen_Persona_Proceso", ThisKey="id_tipo_calculo_cleaver", OtherKey="id_tipo_calculo_cleaver")]
		public EntitySet<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso
		{
			get
			{
				return this._Resultado_Examen_Persona_Proceso;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the
				// EntitySet object, so the attach and detach callbacks stay wired.
				this._Resultado_Examen_Persona_Proceso.Assign(value);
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
		
		private void attach_Resultado_Examen_Persona_Proceso(Resultado_Examen_Persona_Proceso entity)
		{
			// Raised on the parent before the child's reference is set, so listeners on this
			// object also hear of the collection change.
			this.SendPropertyChanging();
			entity.Cleaver_Tipo_Calculo = this;
		}
		
		private void detach_Resultado_Examen_Persona_Proceso(Resultado_Examen_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			// Clearing the child's reference on removal keeps both sides of the link consistent.
			entity.Cleaver_Tipo_Calculo = null;
		}
	}
}
