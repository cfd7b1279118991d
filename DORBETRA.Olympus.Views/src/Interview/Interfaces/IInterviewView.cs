/*
 * Offers read-only valor and FilterByGenerics values, and ComboBind fills a list from a
 * string-to-string dictionary.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public  interface IInterviewView:IBaseView
    {   
        int valor { get; }
        Boolean FilterByGenerics { get; }

        void ComboBind(Dictionary<String, String> data);

    }
}
