/*
 * Maps one ElrerioUser.Grado_Evidencia row that belongs to a Modelo and carries a name and an
 * integer valor. Setters compare the old and new value first, then raise PropertyChanging before
 * the write and PropertyChanged after it. The Modelo property keeps the reference, that model's
 * Grado_Evidencia collection and the id_modelo key consistent, which is why id_modelo refuses
 * direct changes once the reference is loaded or assigned.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Grado_Evidencia")]
	public class Grado_Evidencia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances; every PropertyChanging raise passes this one empty-name object.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_grado_evidencia;
		
		private int _id_modelo;
		
		private string _nombre;
		
		private int _valor;
		
		private EntityRef<Modelo> _Modelo;

		public Grado_Evidencia()
		{
			// Starts with no loaded or assigned Modelo, so id_modelo may be set freely until the
			// association is touched.
			this._Modelo = default(EntityRef<Modelo>);
		}
		
		/// <summary>
		/// Identity generated by the database and copied back after insert; leave it unset on new
		/// rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_grado_evidencia", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_grado_evidencia
		{
			get
			{
				return this._id_grado_evidencia;
			}
			set
			{
				if ((this._id_grado_evidencia != value))
				{
					this.SendPropertyChanging();
					this._id_grado_evidencia = value;
					this.SendPropertyChanged("id_grado_evidencia");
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
					// Throws rather than let the key disagree with a loaded or assigned Modelo;
					// change the Modelo property instead.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Grado_Evidencia", Storage="_Modelo", ThisKey="id_modelo", OtherKey="id_modelo", IsForeignKey=true)]
		public Modelo Modelo
		{
			get
			{
				return this._Modelo.Entity;
			}
			set
			{
				Modelo previousValue = this._Modelo.Entity;
				// A differing model, or a first assignment to a reference that was never loaded or
				// assigned, goes through; assigning the current loaded model again is a no-op.
				if (((previousValue != value) 
							|| (this._Modelo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old model's collection is touched,
						// so a call back into this setter sees the reference already updated.
						this._Modelo.Entity = null;
						previousValue.Grado_Evidencia.Remove(this);
					}
					this._Modelo.Entity = value;
					if ((value != null))
					{
						value.Grado_Evidencia.Add(this);
						// Writes the field so the check in id_modelo's setter is bypassed. For
						// example, switching to a Modelo whose id_modelo is 3 sets the key to 3,
						// and null sets 0.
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
	}
}
