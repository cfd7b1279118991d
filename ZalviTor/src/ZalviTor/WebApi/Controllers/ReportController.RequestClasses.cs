/*
 * Defines three data contracts that carry the parameters of a report request, a filter request and
 * a comparison request to the Web API. Because each class is marked DataContract, only members
 * tagged DataMember are read or written. Their names as written here, lowercase first letter
 * included, are the names used on the wire.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using Presenter;
using Model;
using System.Xml.Serialization;
using CrystalDecisions.Shared;
using System.Web.UI;
using CrystalReports.DataSets;
using Ionic.Zip;
using System.Web.Configuration;

namespace ZalviTor.WebApi.Controllers
{
    #region Request Classes
    /// <summary>
    /// Fields missing from an incoming body keep their defaults: 0 for the ints, false for
    /// isCompany and null for the strings.
    /// </summary>
    [DataContract]
    public class ReportRequest
    {
        [DataMember]
        public int processId { get; set;}

        [DataMember]
        public int eventId { get; set; }

        [DataMember]
        public bool isCompany { get; set; }

        /// <summary>
        /// Carried as one string; this class does no parsing or checking of its contents.
        /// </summary>
        [DataMember]
        public string personProcessIds { get; set; }

        [DataMember]
        public string sections { get; set; }

        [DataMember]
        public int companySelected { get; set; }

        [DataMember]
        public string culture { get; set; }
    }

    [DataContract]
    public class FilterRequest
    {
        [DataMember]
        public int companyID { get; set; }

        /// <summary>
        /// Nullable, so an absent or null vacancyID stays null instead of becoming 0, which lets a
        /// caller leave this filter unset; companyID and personID are plain ints and fall back to
        /// 0.
        /// </summary>
        [DataMember]
        public int? vacancyID { get; set; }

        [DataMember]
        public int? eventID { get; set; }

        [DataMember]
        public int? vacancyStatusID { get; set; }

        [DataMember]
        public int? elementID { get; set; }

        [DataMember]
        public int? levelID { get; set; }

        [DataMember]
        public int? personProcessStatusID { get; set; }

        [DataMember]
        public int personID { get; set; }

        [DataMember]
        public int? jobPositionID { get; set; }

        /// <summary>
        /// beginRange and endRange are independent nullables; nothing here checks that begin is not
        /// above end.
        /// </summary>
        [DataMember]
        public float? beginRange { get; set; }

        [DataMember]
        public float? endRange { get; set; }

        /// <summary>
        /// Dates travel as strings, so no date validation happens when the request is deserialized.
        /// </summary>
        [DataMember]
        public string beginEvaluationDate { get; set; }

        [DataMember]
        public string endEvaluationDate { get; set; }

        [DataMember]
        public string personName { get; set; }

        [DataMember]
        public int? carrer { get; set; }

        [DataMember]
        public int? university { get; set; }

        [DataMember]
        public string alias { get; set; }

        [DataMember]
        public string selectedCompanies { get; set; }
    }

    [DataContract]
    public class ComparativeRequest
    {
        [DataMember]
        public string personProcessID { get; set; }

        [DataMember]
        public string jobPositionSelected { get; set; }

        [DataMember]
        public bool isComparative { get; set; }

        [DataMember]
        public int companySelected { get; set; }
    }
    #endregion
}
