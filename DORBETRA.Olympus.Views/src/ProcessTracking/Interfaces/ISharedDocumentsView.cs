/*
 * Declares the contract for a shared-documents screen. It holds a curriculum file as bytes plus
 * its name and binds document lists and columns from DataTables. It raises SearchUserColumns so
 * the handler can supply the column layout.
 */
using System;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public interface ISharedDocumentsView : IBaseView
    {
        /// <summary>
        /// The raw file bytes; CurriculumName supplies the name to use when serving them.
        /// </summary>
        byte[] Curriculum { get; set; }

        string CurriculumName { get; set; }

        void SharedDocumentsBind(Object data, DataTable dataList);

        event SearchHandler SearchUserColumns;

        void GetCurriculumV(DataTable data);

        /// <summary>
        /// The person and document ids are get/set so the handler can read which record to load.
        /// </summary>
        int personId { get; set; }

        void GetDVFileBind(DataTable data);

        int DocumentId { get; set; }

        void BindColumns(DataTable data);
    }
}
