/*
 * Maps a join row whose composite primary key is id_empresa plus id_configuracion_comp, linking
 * one Empresa to one Configuracion_Comp. A key column can be set directly only while its
 * association is neither loaded nor assigned. After that, the association setter is the way to
 * change it, copying the key from the attached entity. The association setters also keep the other
 * entity's Empresa_Configuracion_Comp collection in step. Every real change raises
 * PropertyChanging before the write and PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	[Table(Name="PyxoomUser.Empresa_Configuracion_Comp")]
	public class Empresa_Configuracion_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every row and property, so PropertyChanging handlers get an
		/// empty property name, never the changed one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private int _id_configuracion_comp;
		
		private EntityRef<Configuracion_Comp> _Configuracion_Comp;
		
		private EntityRef<Empresa> _Empresa;
			
		public Empresa_Configuracion_Comp()
		{
			this._Configuracion_Comp = default(EntityRef<Configuracion_Comp>);
			this._Empresa = default(EntityRef<Empresa>);
		}
		
		[Column(Storage="_id_empresa", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				// Writing the current value does nothing and raises no events. With an Empresa
				// already loaded or assigned, a different key throws, because it would disagree
				// with that entity: with an Empresa whose id_empresa is 7 attached, setting 8
				// throws.
				if ((this._id_empresa != value))
				{
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[Column(Storage="_id_configuracion_comp", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_configuracion_comp
		{
			get
			{
				return this._id_configuracion_comp;
			}
			set
			{
				if ((this._id_configuracion_comp != value))
				{
					if (this._Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_configuracion_comp = value;
					this.SendPropertyChanged("id_configuracion_comp");
				}
			}
		}
		
		[Association(Name="Configuracion_Comp_Empresa_Configuracion_Comp", Storage="_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp", IsForeignKey=true)]
		public Configuracion_Comp Configuracion_Comp
		{
			get
			{
				return this._Configuracion_Comp.Entity;
			}
			set
			{
				Configuracion_Comp previousValue = this._Configuracion_Comp.Entity;
				// Runs on a real change, and also on the first assignment, even of null, while the
				// reference is still neither loaded nor assigned.
				if (((previousValue != value) 
							|| (this._Configuracion_Comp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove is called, so any code reached through Remove that
						// reads this property already sees null.
						this._Configuracion_Comp.Entity = null;
						previousValue.Empresa_Configuracion_Comp.Remove(this);
					}
					this._Configuracion_Comp.Entity = value;
					if ((value != null))
					{
						value.Empresa_Configuracion_Comp.Add(this);
						// Writes the field, not the id_configuracion_comp property, so the key
						// guard is bypassed and only a Configuracion_Comp change is reported.
						// Assigning null resets the key to 0.
						this._id_configuracion_comp = value.id_configuracion_comp;
					}
					else
					{
						this._id_configuracion_comp = default(int);
					}
					this.SendPropertyChanged("Configuracion_Comp");
				}
			}
		}
		
		[Association(Name="Empresa_Empresa_Configuracion_Comp", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						previousValue.Empresa_Configuracion_Comp.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Empresa_Configuracion_Comp.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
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
