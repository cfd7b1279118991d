/*
 * Maps ElrerioUser.Resumen_Profesional_Resultado_Candidato rows, each tied to one
 * Resumen_Profesional_Seccion_Caracteristica through id_caracteristica and, optionally, to one
 * Resumen_Profesional_Rangos_Dominio through the nullable id_dominio. It is the child side of both
 * links. Each reference setter leaves the old parent's collection, joins the new parent's
 * collection and copies the parent's key into its own foreign-key field. The key properties refuse
 * direct changes once their reference is loaded or assigned, so a key and its reference cannot
 * point at different rows. Column setters raise PropertyChanging before and PropertyChanged after
 * a real change only.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using DORBETRA.Elrerio.Model;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resumen_Profesional_Resultado_Candidato")]
	public class Resumen_Profesional_Resultado_Candidato : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_resultado;
		
		private int _id_caracteristica;
		
		/// <summary>
		/// Nullable because the mapped column allows NULL; null means no range is linked.
		/// </summary>
		private System.Nullable<int> _id_dominio;
		
		private EntityRef<Resumen_Profesional_Rangos_Dominio> _Resumen_Profesional_Rangos_Dominio;
		
		private EntityRef<Resumen_Profesional_Seccion_Caracteristica> _Resumen_Profesional_Seccion_Caracteristica;

		public Resumen_Profesional_Resultado_Candidato()
		{
			// Both references start unloaded, so either key can still be set directly until its
			// reference is assigned or loaded.
			this._Resumen_Profesional_Rangos_Dominio = default(EntityRef<Resumen_Profesional_Rangos_Dominio>);
			this._Resumen_Profesional_Seccion_Caracteristica = default(EntityRef<Resumen_Profesional_Seccion_Caracteristica>);
		}
		
		/// <summary>
		/// Database-generated key, read back into the object after insert, so it stays 0 on a new
		/// row until saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_resultado", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_resultado
		{
			get
			{
				return this._id_resultado;
			}

			set
			{
				if ((this._id_resultado != value))
				{
					this.SendPropertyChanging();
					this._id_resultado = value;
					this.SendPropertyChanged("id_resultado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_caracteristica", DbType="Int NOT NULL")]
		public int id_caracteristica
		{
			get
			{
				return this._id_caracteristica;
			}

			set
			{
				if ((this._id_caracteristica != value))
				{
					// After the characteristic reference is loaded or assigned, changing this key
					// directly throws; use the Resumen_Profesional_Seccion_Caracteristica property
					// instead.
					if (this._Resumen_Profesional_Seccion_Caracteristica.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_caracteristica = value;
					this.SendPropertyChanged("id_caracteristica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_dominio", DbType="Int")]
		public System.Nullable<int> id_dominio
		{
			get
			{
				return this._id_dominio;
			}

			set
			{
				// Nullable comparison: null against null counts as equal and does nothing, while
				// null against 3 counts as a change.
				if ((this._id_dominio != value))
				{
					// Same guard as id_caracteristica, applied to the optional range reference.
					if (this._Resumen_Profesional_Rangos_Dominio.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_dominio = value;
					this.SendPropertyChanged("id_dominio");
				}
			}
		}
		
		/// <summary>
		/// Joins id_dominio to id_rango_dominio; a null id_dominio matches no range, so the
		/// reference is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Rangos_Dominio_Resumen_Profesional_Resultado_Candidato", Storage="_Resumen_Profesional_Rangos_Dominio", ThisKey="id_dominio", OtherKey="id_rango_dominio", IsForeignKey=true)]
		public Resumen_Profesional_Rangos_Dominio Resumen_Profesional_Rangos_Dominio
		{
			get
			{
				return this._Resumen_Profesional_Rangos_Dominio.Entity;
			}

			set
			{
				Resumen_Profesional_Rangos_Dominio previousValue = this._Resumen_Profesional_Rangos_Dominio.Entity;
				// Lets the first assignment proceed even if old and new are both null, so the
				// reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._Resumen_Profesional_Rangos_Dominio.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Detach from the previous range before linking the new one, so this row never
					// sits in two ranges' collections.
					if ((previousValue != null))
					{
						this._Resumen_Profesional_Rangos_Dominio.Entity = null;
						previousValue.Resumen_Profesional_Resultado_Candidato.Remove(this);
					}
					this._Resumen_Profesional_Rangos_Dominio.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Resultado_Candidato.Add(this);
						// Key copied from the parent: linking a range whose id_rango_dominio is 12
						// sets id_dominio to 12. Unlinking sets it to null, leaving the column
						// empty instead of holding a number.
						this._id_dominio = value.id_rango_dominio;
					}
					else
					{
						this._id_dominio = default(Nullable<int>);
					}
					this.SendPropertyChanged("Resumen_Profesional_Rangos_Dominio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Resultado_Candidato", Storage="_Resumen_Profesional_Seccion_Caracteristica", ThisKey="id_caracteristica", OtherKey="id_caracteristica", IsForeignKey=true)]
		public Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica
		{
			get
			{
				return this._Resumen_Profesional_Seccion_Caracteristica.Entity;
			}

			set
			{
				Resumen_Profesional_Seccion_Caracteristica previousValue = this._Resumen_Profesional_Seccion_Caracteristica.Entity;
				// Same detach-then-attach sequence as the range reference, applied to the required
				// characteristic link.
				if (((previousValue != value) 
							|| (this._Resumen_Profesional_Seccion_Caracteristica.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Resumen_Profesional_Seccion_Caracteristica.Entity = null;
						previousValue.Resumen_Profesional_Resultado_Candidato.Remove(this);
					}
					this._Resumen_Profesional_Seccion_Caracteristica.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Resultado_Candidato.Add(this);
						// Copied directly into the field, bypassing the guarded id_caracteristica
						// setter, which would throw here because the reference was just assigned.
						this._id_caracteristica = value.id_caracteristica;
					}
					else
					{
						// The column cannot hold NULL, so unlinking resets the int key to 0 rather
						// than to an empty value.
						this._id_caracteristica = default(int);
					}
					this.SendPropertyChanged("Resumen_Profesional_Seccion_Caracteristica");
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

		/// <summary>
		/// Unlike the changing notice, each changed notice allocates new args carrying the name of
		/// the property that changed.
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
