/*
 * Declares the contract between a job-position relation screen and its handler. The view raises
 * one event to request the relation for a company and its corporate company. It raises another
 * event to save the chosen position ids. It receives organisational levels back through
 * FillOrgLevelsAllJP.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views;
using ModelIntermediateClasses;

namespace DORBETRA.Elrerio.View.JobDesign.Interfaces
{
    public interface IJobPositionRelationView : IBaseView
    {
        event GetCompanyRelationHandler GetCompanyRelationJP;
        event SaveCompanyRelationHandler SaveCompanyRelationJP;
        void FillOrgLevelsAllJP(List<LevelOrgAllJobPos> orgLevelsAllJP);
    }
    public delegate void GetCompanyRelationHandler(int companyId, int companyIdCorporative);
    /// <summary>
    /// Returns a Boolean so the raising view can learn the save outcome; with several subscribers
    /// only the last handler's return value reaches the caller.
    /// </summary>
    public delegate Boolean SaveCompanyRelationHandler(int companyId, int[] jobPositions);
}
