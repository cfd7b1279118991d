/*
 * View contract whose only members are two write-only message strings, strTitleMessage and
 * strInstructionsMessage.
 */
using System;
using DORBETRA.Olympus.Views.Interactive.Delegates;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IWelcomeView : InteractiveBaseView
    {
        
        String strTitleMessage { set; }
        String strInstructionsMessage { set; }
        
    }
}
