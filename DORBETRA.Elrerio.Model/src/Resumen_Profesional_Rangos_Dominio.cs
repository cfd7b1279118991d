/*
 * Maps ElrerioUser.Resumen_Profesional_Rangos_Dominio rows. Each row belongs to one Modelo through
 * id_modelo and owns many Resumen_Profesional_Resultado_Candidato rows whose id_dominio points at
 * id_rango_dominio. The Modelo reference and the id_modelo column are kept consistent in two ways:
 * assigning the reference rewrites the key, and a direct change to the key is refused once a
 * reference is present. The Modelo setter also moves this object between Modelo collections. The
 * attach and detach callbacks do the same work from the collection side for result rows.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using DORBETRA.Elrerio.Model;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resumen_Profesional_Rangos_Dominio")]
	public class Resumen_Profesional_Rangos_Dominio : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_rango_dominio;
		
		private int _id_modelo;
		
		private string _nombre;
		
		private int _valor;
		
		private EntitySet<Resumen_Profesional_Resultado_Candidato> _Resumen_Profesional_Resultado_Candidato;
		
		private EntityRef<Modelo> _Modelo;

		public Resumen_Profesional_Rangos_Dominio()
		{
			this._Resumen_Profesional_Resultado_Candidato = new EntitySet<Resumen_Profesional_Resultado_Candidato>(new Action<Resumen_Profesional_Resultado_Candidato>(this.attach_Resumen_Profesional_Resultado_Candidato), new Action<Resumen_Profesional_Resultado_Candidato>(this.detach_Resumen_Profesional_Resultado_Candidato));
			// The reference starts neither loaded nor assigned, which lets the first Modelo
			// assignment run the full setter path, even for null.
			this._Modelo = default(EntityRef<Modelo>);
		}
		
		/// <summary>
		/// Database-generated key, copied back into the object after insert, so a new range reads 0
		/// until it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_dominio", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_rango_dominio
		{
			get
			{
				return this._id_rango_dominio;
			}

			set
			{
				if ((this._id_rango_dominio != value))
				{
					this.SendPropertyChanging();
					this._id_rango_dominio = value;
					this.SendPropertyChanged("id_rango_dominio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modelo", DbType="Int NOT NULL")]
		public int id_modelo
		{
			get
			{
				return this._id_modelo;
			}

			set
			{
				if ((this._id_modelo != value))
				{
					// Once the Modelo reference is loaded or assigned, the key must change through
					// the Modelo property; a direct write throws
					// ForeignKeyReferenceAlreadyHasValueException so key and reference cannot
					// disagree.
					if (this._Modelo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_modelo = value;
					this.SendPropertyChanged("id_modelo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string nombre
		{
			get
			{
				return this._nombre;
			}

			set
			{
				if ((this._nombre != value))
				{
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor", DbType="Int NOT NULL")]
		public int valor
		{
			get
			{
				return this._valor;
			}

			set
			{
				if ((this._valor != value))
				{
					this.SendPropertyChanging();
					this._valor = value;
					this.SendPropertyChanged("valor");
				}
			}
		}
		
		/// <summary>
		/// The key names differ between the two sides: id_rango_dominio here matches id_dominio on
		/// the result rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Rangos_Dominio_Resumen_Profesional_Resultado_Candidato", Storage="_Resumen_Profesional_Resultado_Candidato", ThisKey="id_rango_dominio", OtherKey="id_dominio")]
		public EntitySet<Resumen_Profesional_Resultado_Candidato> Resumen_Profesional_Resultado_Candidato
		{
			get
			{
				return this._Resumen_Profesional_Resultado_Candidato;
			}

			set
			{
				this._Resumen_Profesional_Resultado_Candidato.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Resumen_Profesional_Rangos_Dominio", Storage="_Modelo", ThisKey="id_modelo", OtherKey="id_modelo", IsForeignKey=true)]
		public Modelo Modelo
		{
			get
			{
				return this._Modelo.Entity;
			}

			set
			{
				Modelo previousValue = this._Modelo.Entity;
				// The second test lets the very first assignment through even when old and new are
				// both null, so that assignment marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Modelo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Leaving the previous Modelo's collection first keeps this row from being
					// listed under two parents.
					if ((previousValue != null))
					{
						this._Modelo.Entity = null;
						previousValue.Resumen_Profesional_Rangos_Dominio.Remove(this);
					}
					this._Modelo.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Rangos_Dominio.Add(this);
						// The key is copied from the parent straight into the field, bypassing the
						// guarded id_modelo setter. For example, a Modelo with id_modelo 7 gives
						// this row id_modelo 7, and assigning null resets it to 0.
						this._id_modelo = value.id_modelo;
					}
					else
					{
						this._id_modelo = default(int);
					}
					this.SendPropertyChanged("Modelo");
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

		/// <summary>
		/// Called when a result row is added to this range's set. Pointing the row's reference here
		/// runs its setter, which copies this id_rango_dominio into the row's id_dominio.
		/// </summary>
		private void attach_Resumen_Profesional_Resultado_Candidato(Resumen_Profesional_Resultado_Candidato entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Rangos_Dominio = this;
		}

		/// <summary>
		/// Called on removal: clearing the row's reference runs its setter, which sets the row's
		/// id_dominio back to null.
		/// </summary>
		private void detach_Resumen_Profesional_Resultado_Candidato(Resumen_Profesional_Resultado_Candidato entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Rangos_Dominio = null;
		}
	}
}
