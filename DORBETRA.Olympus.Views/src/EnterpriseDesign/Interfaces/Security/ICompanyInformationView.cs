using System;
using System.Data;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security
{
    /// <summary>
    /// Interfaz  de informacion de companias
    /// </summary>
    public interface ICompanyInformationView : IBaseView
    {
        /// <summary>
        /// identificador de la companias
        /// </summary>
        int? CompanyID { get; set; }

        ///<summary>
        ///Propiedad para guardar Identificador de conrato por compania
        ///</summary>
        int? ContractID { get; set; }

        /// <summary>
        /// Nombre corto para guiarnos
        /// </summary>
        string CompanyName { get; set; }

        /// <summary>
        /// 1er nombre de contacto de la companias
        /// </summary>
        string ContactFirstName { get; set; }

        /// <summary>
        /// 2do nombre de contacto de la companias
        /// </summary>
        string ContactSecondName { get; set; }

        /// <summary>
        /// apellido paterno del contacto de la compania
        /// </summary>
        string ContactLastName { get; set; }

        /// <summary>
        /// apellido materno del contacto de la compania
        /// </summary>
        string ContactMaternalSurName { get; set; }

        /// <summary>
        /// email del contacto de la compañia
        /// </summary>
        string CompanyContactEmail { get; set; }

        /// <summary>
        /// Número de telefono del contacto
        /// </summary>
        string CompanyContactPhone { get; set; }

        /// <summary>
        /// Nombre de ejecutivo de ventas
        /// </summary>
        string SalesExecutiveName { get; set; }

        /// <summary>
        /// Email de ejecutivo de ventas
        /// </summary>
        string SalesExecutiveEmail { get; set; }

        /// <summary>
        /// Teléfono del ejecutivo de ventas
        /// </summary>
        string SalesExecutivePhone { get; set; }

        /// <summary>
        /// Indica si el contrato está activo o no
        /// </summary>
        string CurrentContractStatus { get; set; }

        /// <summary>
        /// fecha de registro de la info de la empresa
        /// </summary>
        string CompanyRegisterDate { set; }

        /// <summary>
        /// Fecha de registro de la info del contrato
        /// </summary>
        string ContractRegisterDate { set; }

        /// <summary>
        /// Indica el tipo de licencia que posee el cliente
        /// </summary>
        int LicenseTypeID { get; set; }

        /// <summary>
        /// Fecha inicial del contrato del cliente
        /// </summary>
        DateTime ContractBeginDate { get; set; }

        /// <summary>
        /// Fecha de expiración del contrato del cliente
        /// </summary>
        DateTime ContractExpirationDate { get; set; }

        /// <summary>
        /// Almacena los datos de usuarios demo en una tabla
        /// </summary>
        DataTable dtDemoUsers { get; set; }

        /// <summary>
        /// Número máximo de usuarios full access
        /// </summary>
        int? FullAccessUsers { get; set; }

        /// <summary>
        /// Número máximo de usuarios soporte
        /// </summary>
        int? SupportUsers { get; set; }

        /// <summary>
        /// Número máximo de usuarios de examinadores
        /// </summary>
        int? BrowseUsers { get; set; }

        /// <summary>
        /// Número de evaluaciones del contrato que se podrán utilizar de la compañía
        /// </summary>
        int? AssessmentsNumber { get; set; }

        /// <summary>
        /// Número de pagos del contrato
        /// </summary>
        int? NumberOfPayment { get; set; }

        /// <summary>
        /// Flag para indicar si el contrato ya cumplió su tiempo
        /// </summary>
        bool? IsNextContract { get; set; }

        /// <summary>
        /// Indica si se guardará la licencia para job analisys
        /// </summary>
        bool SaveWithIPM { get; }

        /// <summary>
        /// Cancelar la vigencia del contrato actual
        /// </summary>
        bool CancelContract { get; set; }

        /// <summary>
        /// Indica si se creará la licencia LITE
        /// </summary>
        bool IsLite { get; set; }

        /// <summary>
        /// Id de usuario generado a enviar correo de confirmación
        /// </summary>
        int UserID { get; set; }

        /// <summary>
        /// Usuario de acceso del contacto
        /// </summary>
        string ContactLogin { get; set; }

        /// <summary>
        /// Contraseña de acceso del contacto
        /// </summary>
        string ContactDorbetra { get; set; }

        /// <summary>
        /// Modelo seleccionado para la creación de usuario nuevo
        /// </summary>
        int ModelID { get; set; }

        /// <summary>
        /// Indica si la empresa usará Perfiles de número de empleado = GENÉRICO, trae inicialmente ese nombre la prueba
        /// </summary>
        bool WithGenericProfiles { get; }

        /// <summary>
        /// Indica si el cliente cuenta con licencia para el modulo PSI
        /// </summary>
        bool With_PSI { get; }

        /// <summary>
        /// Indica si el cliente cuenta con licencia para el modulo de Competencias
        /// </summary>
        bool With_COMP { get; }

        /// <summary>
        /// Indica si el cliente cuenta con licencia para el modulo de Requisición
        /// </summary>
        bool With_REQ { get; }

        /// <summary>
        /// Indica si el cliente cuenta con licencia para el modulo de Entrevista
        /// </summary>
        bool With_ENT { get; }

        /// <summary>
        /// Método para cargar las licencias en un dropdownlist
        /// </summary>
        /// <param name="data"></param>
        void BindLicenseTypes(Dictionary<string,string> data);

        /// <summary>
        /// Método para cargar los modelos en un dropdownlist
        /// </summary>
        /// <param name="data"></param>
        void BindModels(Dictionary<string,string> data);

        /// <summary>
        /// Método para cargar las pruebas generadas y pagadas en un gridview
        /// </summary>
        /// <param name="data"></param>
        void BindCompanyTests(DataTable data);

        /// <summary>
        /// Método para cargar la grilla de contratos
        /// </summary>
        /// <param name="data"></param>
        void BindCompanyContracts(object data);

        /// <summary>
        /// Método para cargar la tabla con la información de la compañía
        /// </summary>
        /// <param name="data"></param>
        void BindCompanyInformation(DataTable data);

        /// <summary>
        /// Evento para guardar información de la compañía
        /// </summary>
        event SaveHandler SaveCompany;

        /// <summary>
        /// Evento para guardar la información del contrato
        /// </summary>
        event SaveHandler SaveContract;

        /// <summary>
        /// Evento para solicitar confirmación del registro usuario
        /// </summary>
        event SaveHandler GetUserAccount;

        /// <summary>
        /// Evento para crear prueba demo por cliente
        /// </summary>
        event SaveHandler CreateDemo;

        /// <summary>
        /// Evento para verificar si un nombre de companía ya existe en BD
        /// </summary>
        event ExistsCompanyNameHandler ExistsCompany;
    }
}
