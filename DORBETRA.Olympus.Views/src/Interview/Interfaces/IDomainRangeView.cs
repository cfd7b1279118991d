/*
 * Holds a domain range's model, name, ID and value as read-write members, binds a list through an
 * untyped object, and raises save and delete events.
 */
using System;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public  interface IDomainRangeView
    {
        int ModelID { get; set; }
        String Name { get; set; }
        int DomainRangeID { get; set; }
        int value { get; set; }

        void DomainRangeBind(Object data);

        //Events
        event SaveDomainRange SaveDomainRange;
        event DeleteDomainRange DeleteDomainRange;
    }
}
