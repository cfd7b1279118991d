/*
 * Declares general delegates shared across views. They cover parameterless searches, saves and
 * unlocks, a capture save that takes an autoSave flag, and a delete that takes an int id. There
 * are also two bool-returning checks, one of which takes a company id.
 */
using System;

namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void InterviewersSearchHandler();
    public delegate void RecruitersSearchHandler();
    public delegate void GeneralResponsiblesSearchHandler();
    public delegate void CaptureSaveHandler(Boolean autoSave);
    public delegate void UnlockSectionHandler();
    public delegate void UnlockExamHandler();
    public delegate void SaveHandler();
    public delegate void SearchHandler();
    public delegate void DeleteHandler(int dataID);
    public delegate bool GetHandlerSend();
    public delegate bool GetHandlerStandard(int companyID);
}
