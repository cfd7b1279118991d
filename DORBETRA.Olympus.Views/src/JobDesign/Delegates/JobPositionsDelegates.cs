using System;
using System.Data;

namespace DORBETRA.Olympus.Views.JobDesign.Delegates
{
    /// <summary>
    /// Delegado de búsqueda de datos
    /// </summary>
    public delegate DataTable SearchDataHandler(int intData);

    /// <summary>
    /// Delegado de búsqueda
    /// </summary>
    public delegate void JobPositionsSearchHandler();

    /// <summary>
    /// Delegado que valida los datos ingresados en el modal para guardar o editar
    /// </summary>
    public delegate bool ValidateHandler(bool byCode);

    /// <summary>
    /// Raised to load organizational levels. It takes no arguments, so the presenter reads filters
    /// from the view.
    /// </summary>
    public delegate void OrganizationalLevelSearchHandler();

    /// <summary>
    /// Saving a filter takes no arguments. The name and code are read from the view's properties.
    /// </summary>
    public delegate void FilterSaveHandler();

    /// <summary>
    /// delegado para eliminar un filtro
    /// </summary>
    public delegate void FiltersDeleteHandler(int filterID);

    /// <summary>
    /// The handler reads the filter values from the view, so it takes no parameters.
    /// </summary>
    public delegate void FiltersSearchHandler();
    
    /// <summary>
    /// delegado de busqueda de perfil psicometrico, cleaver o classico
    /// </summary>
    public delegate DataTable SearchProfileInfo();

    /// <summary>
    /// Delagado que verifica si existe un filtro del mismo nombre para una persona
    /// </summary>
    public delegate DataTable VerifyExitingFilter(int PersonID, string FilterName);

    /// <summary>
    /// Delegate para verificar si los datos del perfil se encuentra en la tabla temporal, es decir no puede editar los cambios 
    /// </summary>
    public delegate bool VerifyData(int companyID);
}
