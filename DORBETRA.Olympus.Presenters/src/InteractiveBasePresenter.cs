/*
 * Base presenter for the exam-taking pages. It keeps the view passed to its constructor and
 * exposes the view's exam state (language, test, questionnaire, section, exam, person-process and
 * culture) as pass-through properties, so the presenter stores nothing of its own. Its helpers
 * turn two-column query results into key/value maps, section timing into display text, and answer
 * rows into an XML document with one element per answer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;

using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Presenters
{
    public class InteractiveBasePresenter
    {
        /// <summary>
        /// The only state the presenter holds. Every property below reads and writes straight
        /// through it, so with a null view each property access throws NullReferenceException.
        /// </summary>
        private InteractiveBaseView _objBaseView;
        public InteractiveBasePresenter(InteractiveBaseView view)
        {
            this._objBaseView = view;
        }

        /// <summary>
        /// Builds a new ModelPsychometric on each call and returns its validateConn result
        /// unchanged; nothing is cached between calls.
        /// </summary>
        public bool validateConnection()
        {
            ModelPsychometric objModelPsychometric = new ModelPsychometric();
            return objModelPsychometric.validateConn();
        }

        /// <summary>
        /// Uses column 0 as the key and column 1 as the value of each row, both through ToString.
        /// An empty table gives an empty dictionary, and a repeated key makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        protected Dictionary<string, string> GetDictionary(DataTable data)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            if (data.Rows.Count > 0)
            {
                foreach (DataRow dr in data.Rows)
                    dictionary.Add(dr[0].ToString(), dr[1].ToString());
            }

            return dictionary;
        }

        /// <summary>
        /// The section's time in minutes (tiempo_minutos); a section without a stored time takes
        /// 10 minutes.
        /// </summary>
        protected static decimal SectionMinutesOrTen(DataRow section)
        {
            // The cast unboxes, so the column must hold a decimal; a stored int or double would
            // throw InvalidCastException.
            return section["tiempo_minutos"] == DBNull.Value ? 10 : (decimal)section["tiempo_minutos"];
        }

        /// <summary>
        /// The exam page's time-to-work text. One minute or more shows the minutes rounded to one
        /// decimal with the "Label.SectionTime" format, whose last two characters are cut off at
        /// exactly 1 (the singular form). Below one minute it shows the seconds, e.g. 0.5 shows 30,
        /// with the format named by secondsLabel ("Label.SectionTimeSec" on most pages).
        /// </summary>
        protected static string SectionTimeText(decimal sectionMinutes, string secondsLabel)
        {
            // decimal.Round uses banker's rounding, so 1.25 minutes shows 1.2 and 0.375 minutes
            // (22.5 seconds) shows 22. Cutting the singular form requires the format text to be at
            // least two characters long.
            if (sectionMinutes >= 1)
                return string.Format(sectionMinutes == 1 ? MultiLangUtils.GetString("Label.SectionTime").Substring(0, MultiLangUtils.GetString("Label.SectionTime").Length - 2) : MultiLangUtils.GetString("Label.SectionTime"), decimal.Round(sectionMinutes, 1));
            else
                return string.Format(MultiLangUtils.GetString(secondsLabel), decimal.Round(60 * sectionMinutes));
        }

        /// <summary>
        /// Builds one Respuestas element under ROOT for each row, reading columns 1 to 8 by
        /// position, so the table needs at least nine columns. An empty table yields only an empty
        /// ROOT.
        /// </summary>
        public XDocument GenerateXDocument(DataTable objData)
        {
            XDocument objDocument = new XDocument();
            XElement objRoot = new XElement("ROOT");

            XElement objElement;
            foreach (DataRow objItem in objData.Rows)
            {
                // For resp_numero, commas are replaced by dots, so "3,5" is written as "3.5". The
                // empty check runs on the replaced text.
                objElement = new XElement("Respuestas",
                    new XAttribute("id_examen_persona", objItem[1].ToString()),
                    new XAttribute("id_preguntas_prueba", objItem[2].ToString()),
                    new XAttribute("id_respuestas_prueba", objItem[3].ToString()),
                    new XAttribute("resp_mas", objItem[4].ToString() == String.Empty ? DBNull.Value.ToString() : objItem[4].ToString()),
                    new XAttribute("resp_menos", objItem[5].ToString() == String.Empty ? DBNull.Value.ToString() : objItem[5].ToString()),
                    new XAttribute("resp_alpha", objItem[6].ToString() == String.Empty ? DBNull.Value.ToString() : objItem[6].ToString()),
                    new XAttribute("resp_seleccion", objItem[7].ToString() == String.Empty ? DBNull.Value.ToString() : objItem[7].ToString()),
                    new XAttribute("resp_numero", objItem[8].ToString().Replace(',', '.') == String.Empty ? DBNull.Value.ToString() : objItem[8].ToString().Replace(',', '.'))
                    );

                objRoot.Add(objElement);
            }

            objDocument.Add(objRoot);
            return objDocument;
        }

        /// <summary>
        /// The values are explicit and have gaps (nothing from 5 to 9, nor 11 or 12), so any int
        /// converted to this enum must use these exact numbers rather than positions.
        /// </summary>
        public enum Questionnaires
        {
            GDN = 1,
            CLE = 2,
            TMN = 3,
            CLEO = 4,
            IA = 10,
            BTA = 13,
            VPSW = 14,
            MMPI = 15,
            RAV = 16,
            VALL = 17,
            CP = 18,
            BAR = 19,
        };

        /// <summary>
        /// None of these properties has a backing field: each get and set goes to the view, so a
        /// value set here is exactly what the view reports afterwards.
        /// </summary>
        public int LanguageID
        {
            get { return _objBaseView.LanguageID; }
            set { _objBaseView.LanguageID = value; }
        }

        public int TestID
        {
            get { return _objBaseView.TestID; }
            set { _objBaseView.TestID = value; }
        }

        public bool ViewIsPostBack
        {
            get { return _objBaseView.ViewIsPostBack; }
        }

        public int QuestionaryID
        {
            get { return _objBaseView.QuestionaryID; }
            set { _objBaseView.QuestionaryID = value; }
        }

        public int QuestionarieSectionID
        {
            get { return _objBaseView.QuestionarieSectionID; }
            set { _objBaseView.QuestionarieSectionID = value; }
        }

        public int QuestionarieSectionPosition
        {
            get { return _objBaseView.QuestionarieSectionPosition; }
            set { _objBaseView.QuestionarieSectionPosition = value; }
        }

        public bool InteractiveAutoOpenTask
        {
            get { return _objBaseView.InteractiveAutoOpenTask; }
            set { _objBaseView.InteractiveAutoOpenTask = value; }
        }

        public long ExamID
        {
            get { return _objBaseView.ExamID; }
            set { _objBaseView.ExamID = value; }
        }

        public int PersonProcessID
        {
            get { return _objBaseView.PersonProcessID; }
            set { _objBaseView.PersonProcessID = value; }
        }

        public string CultureName
        {
            get { return _objBaseView.CultureName; }
            set { _objBaseView.CultureName = value; }
        }

    }
}
