/*
 * Holds one write-only string, strPrivacy, and unlike its siblings does not extend
 * InteractiveBaseView.
 */
using System;
using DORBETRA.Olympus.Views.Interactive.Delegates;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IPrivacyView
    {
        String strPrivacy { set; }
    }
}
