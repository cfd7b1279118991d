/*
 * Maps one row of the ElrerioUser.Nacionalidad table for LINQ to SQL, with a database-generated
 * identity key, a required text column and the Persona_Nacionalidad rows that point back to it.
 * The child collection is an EntitySet wired to attach and detach handlers, so adding a child sets
 * that child's Nacionalidad reference and removing one clears it. Scalar setters follow the same
 * hook, changing, write, changed order.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Nacionalidad")]
	public partial class Nacionalidad : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id_Nacionalidad;
		
		private string _id_texto_nacionalidad;
		
		private EntitySet<Persona_Nacionalidad> _Persona_Nacionalidad;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnId_NacionalidadChanging(int value);
		partial void OnId_NacionalidadChanged();
		partial void Onid_texto_nacionalidadChanging(string value);
		partial void Onid_texto_nacionalidadChanged();
		#endregion

		public Nacionalidad()
		{
			// The handlers are bound here once and keep working only while this same EntitySet
			// instance is kept, which is why the property setter assigns into it rather than
			// replacing it.
			this._Persona_Nacionalidad = new EntitySet<Persona_Nacionalidad>(new Action<Persona_Nacionalidad>(this.attach_Persona_Nacionalidad), new Action<Persona_Nacionalidad>(this.detach_Persona_Nacionalidad));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id_Nacionalidad", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id_Nacionalidad
		{
			get
			{
				return this._Id_Nacionalidad;
			}
			set
			{
				if ((this._Id_Nacionalidad != value))
				{
					this.OnId_NacionalidadChanging(value);
					this.SendPropertyChanging();
					this._Id_Nacionalidad = value;
					this.SendPropertyChanged("Id_Nacionalidad");
					this.OnId_NacionalidadChanged();
				}
			}
		}
		
		/// <summary>
		/// The 50-character limit and the non-null rule come from the mapping and the database; the
		/// setter itself only checks for a changed value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_nacionalidad", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string id_texto_nacionalidad
		{
			get
			{
				return this._id_texto_nacionalidad;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in another
				// instance raises no events.
				if ((this._id_texto_nacionalidad != value))
				{
					this.Onid_texto_nacionalidadChanging(value);
					this.SendPropertyChanging();
					this._id_texto_nacionalidad = value;
					this.SendPropertyChanged("id_texto_nacionalidad");
					this.Onid_texto_nacionalidadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nacionalidad_Persona_Nacionalidad", Storage="_Persona_Nacionalidad", ThisKey="Id_Nacionalidad", OtherKey="id_nacionalidad")]
		public EntitySet<Persona_Nacionalidad> Persona_Nacionalidad
		{
			get
			{
				return this._Persona_Nacionalidad;
			}
			set
			{
				this._Persona_Nacionalidad.Assign(value);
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
		
		/// <summary>
		/// Raises this parent's PropertyChanging, then hands the back-reference to the child's
		/// Nacionalidad setter; detach does the same with null.
		/// </summary>
		private void attach_Persona_Nacionalidad(Persona_Nacionalidad entity)
		{
			this.SendPropertyChanging();
			entity.Nacionalidad = this;
		}
		
		private void detach_Persona_Nacionalidad(Persona_Nacionalidad entity)
		{
			this.SendPropertyChanging();
			entity.Nacionalidad = null;
		}
	}
}
