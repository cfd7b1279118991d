/*
 * Maps rows of PyxoomUser.Cleaver_Combinaciones_Zonas, three nullable int columns, for LINQ to
 * SQL. No column is marked as primary key, so LINQ to SQL can query these rows but throws on any
 * insert, update or delete through a Table of this type. The class raises no change events.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Xml.Serialization;
using System.ServiceModel;




namespace DORBETRA.Elrerio.Model
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Cleaver_Combinaciones_Zonas")]
	public class Cleaver_Combinaciones_Zonas
	{
        #region COLUMNS

        private System.Nullable<int> _id_zona1;

		private System.Nullable<int> _id_zona2;

		private System.Nullable<int> _id_rango_prueba;

    	
        #endregion


        #region CONSTRUCTOR

        public Cleaver_Combinaciones_Zonas()
		{
        }

        #endregion


        #region PROPERTIES

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_zona1", DbType="Int")]
		public System.Nullable<int> id_zona1
		{
			get
			{
				return this._id_zona1;
			}
			set
			{
				// The check only avoids a redundant write; no events are raised, so nothing
				// observes the difference.
				if ((this._id_zona1 != value))
				{
					this._id_zona1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_zona2", DbType="Int")]
		public System.Nullable<int> id_zona2
		{
			get
			{
				return this._id_zona2;
			}
			set
			{
				if ((this._id_zona2 != value))
				{
					this._id_zona2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_prueba", DbType="Int")]
		public System.Nullable<int> id_rango_prueba
		{
			get
			{
				return this._id_rango_prueba;
			}
			set
			{
				if ((this._id_rango_prueba != value))
				{
					this._id_rango_prueba = value;
				}
			}
		}

        #endregion
    }
}
