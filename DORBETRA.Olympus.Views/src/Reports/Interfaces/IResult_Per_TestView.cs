/*
 * Declares the contract for a per-test result screen. The handler writes candidate and test
 * details as strings. It binds result tables through TestBind and CleaverBind, and button
 * visibility through ButtonsVisibilityBind.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Reports.Interfaces
{
    public interface IResult_Per_TestView : IBaseView
    {
        int ExamId { set; get; }
        int PersonProcessID { set; get; }
        string TestCode { set; get; }
        string Position { set; get; }
        string Name { set; get; }
        /// <summary>
        /// Age and AppliedDate are plain strings, so any formatting is done before they are
        /// assigned.
        /// </summary>
        string Age { set; get; }
        string AppliedDate { set; get; }
        void ButtonsVisibilityBind(DataTable data);
        void TestBind(DataTable data);
        void CleaverBind(DataTable data);
        string Baremo { get; set; }
        string Sexo { get; set; }
        string TestName { get; set; }
    }
}
