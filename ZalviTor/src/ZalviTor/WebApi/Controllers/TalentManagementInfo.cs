/*
 * Groups six report data sets, three of type dsEvaluateInterpretations and three of type
 * dsCourses, into one holder whose Dispose releases them together. Each set is exposed through a
 * plain get/set property over a private field, so callers fill them by assignment before use.
 */
using CrystalReports.DataSets;
using System;
using System.Web;
using Presenter;
using Model;
using System.Web.Http;
using System.Net.Http;
using System.Web.Http.Description;
using System.Data.OleDb;
using CrystalReports.DataSets;
using CrystalDecisions.Shared;
using Newtonsoft.Json;

namespace ZalviTor.WebApi.Controllers
{
    public class TalentManagementInfo : IDisposable
    {
        /// <summary>
        /// Backing fields start as null; the class has no constructor that fills them.
        /// </summary>
        private dsEvaluateInterpretations m_Requeriments;
        private dsEvaluateInterpretations m_Interpretations;
        private dsEvaluateInterpretations m_Recomendations;
        private dsCourses m_Courses;
        private dsCourses m_Programs;
        private dsCourses m_TechnicalCources;

        public dsEvaluateInterpretations Requeriments
        {
            get { return m_Requeriments; }
            set { m_Requeriments = value; }
        }
        public dsEvaluateInterpretations Interpretations
        {
            get { return m_Interpretations; }
            set { m_Interpretations = value; }
        }
        public dsEvaluateInterpretations Recomendations
        {
            get { return m_Recomendations; }
            set { m_Recomendations = value; }
        }
        public dsCourses Courses
        {
            get { return m_Courses; }
            set { m_Courses = value; }
        }
        public dsCourses Programs
        {
            get { return m_Programs; }
            set { m_Programs = value; }
        }
        public dsCourses TechnicalCources
        {
            get { return m_TechnicalCources; }
            set { m_TechnicalCources = value; }
        }

        /// <summary>
        /// Disposes the six sets in declaration order through their properties. Because there is no
        /// null check, every property must have been assigned first. Otherwise the first unassigned
        /// one throws NullReferenceException and the sets after it are not disposed.
        /// </summary>
        public void Dispose()
        {
            Requeriments.Dispose();
            Interpretations.Dispose();
            Recomendations.Dispose();
            Courses.Dispose();
            Programs.Dispose();
            TechnicalCources.Dispose();
        }

    }
}
