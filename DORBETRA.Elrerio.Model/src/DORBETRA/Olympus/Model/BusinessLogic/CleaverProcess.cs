/*
 * Turns a person's raw exam results into normalized values through piecewise-linear curves, then
 * decides whether the Cleaver profile is flagged. CalculateResults reads each result row and finds
 * the segment of that row's own type.variable curve that holds the raw value, which gives Y. It
 * then inverts Y through the curve stored under key 4.0 to get a normalized X and saves both
 * values. getFunctionByX and getFunctionByY fill the curve cache through loadFunctions on first
 * use and share it for the life of the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using System.Data;

using System.Xml.Linq;


using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;



namespace DORBETRA.Olympus.Model.BusinessLogic
{
    public class CleaverProcess
    {
        
        #region struct
        /// <summary>
        /// One curve segment between two consecutive points, with X from variable_valor and Y from
        /// porcentaje_tamano. Because it is a struct, each store into the object array boxes a
        /// copy, so loadFunctions can reuse one local variable for every segment.
        /// </summary>
        private struct CleaverValueRange
        {
            public PointD from1;
            public PointD to2;
        }
            #endregion
        #region Constants
        /// <summary>
        /// If any two of the four type-3 normalized values differ by more than this,
        /// CalculateResults returns true.
        /// </summary>
        private const double CLEAVER_FLAT_RESULT = 20.0;
        private const double CLEAVER_MEDIA = 50.0;
        #endregion Constants


        #region Fields

        private ModelPsychometric objModel;
        private InteractiveBusinessComponent objBusiness;
        /// <summary>
        /// Cache keyed as "type.variable". Each object[n,2] holds a boxed CleaverValueRange in
        /// column 0 and its LineFunction in column 1. The last row stays empty, since n points give
        /// n-1 segments.
        /// </summary>
        private Dictionary<string, object[,]> _valueKeys;
        #endregion


        public CleaverProcess()
        {
            objModel = new ModelPsychometric();
            objBusiness = new InteractiveBusinessComponent();
        }
        /// <summary>
        /// Saves every row's values before any flat check, so they are stored even when false is
        /// returned. Pairwise example: 55, 60, 80, 58 gives |55-80| = 25 &gt; 20, so the result is
        /// true; 50, 55, 60, 65 stays within 20 and gives false.
        /// </summary>
        public bool CalculateResults(long examID, int PersonProcessID, int LanguageId, int CompanyID)
        {
            DataTable dtResults = objBusiness.CalculateP1Results(examID, PersonProcessID);
            LineFunction function;
            double y, normX;
            // Normalized X of the type-3 rows, in row order. At most four fit, and any slot left
            // unfilled stays 0.
            double[] cleaverOtrosValues = new double[4];

            int typeId, variableId, index=0;
            long personExamResultId;
            double valueX;

            foreach (DataRow row in dtResults.Rows)
            {
                typeId = ModelUtils.ParseInt(row["id_tipo_calculo_cleaver"].ToString(), 0);
                variableId = ModelUtils.ParseInt(row["id_var_psicometrica"].ToString(), 0);
                personExamResultId = ModelUtils.ParseLong(row["id_resultado_examen_persona"].ToString(), 0);
                valueX = ModelUtils.ParseDouble(row["valor"].ToString(), 0);
                //1.- Busco la función a la que pertenece X
                function = getFunctionByX(typeId, variableId, valueX);
                //2.- Calculo Y a partir de X y se aproxima a 2 digitos
                y = Math.Round(function.GetY(valueX), 2);
                //3.- Busco la función a la que pertenece Y
                function = getFunctionByY(4, 0, y);
                //4.- Calculo X a partir de Y y se aproxima a 2 digitos
                normX = Math.Round(function.GetX(y), 2);

                if (typeId == 3)
                {
                    cleaverOtrosValues[index] = normX;
                    index = index + 1;
                }
                //valor normalizado x, valor normalizado y
                objModel.SaveCleaverPercentiles(personExamResultId, normX, y, PersonProcessID);
            }
            // Calculo de si el perfil es Flat
            bool isFlat = true;
            isFlat = (cleaverOtrosValues[0] > CLEAVER_MEDIA && cleaverOtrosValues[1] > CLEAVER_MEDIA && cleaverOtrosValues[2] > CLEAVER_MEDIA && cleaverOtrosValues[3] > CLEAVER_MEDIA);

            isFlat = objModel.CleaverCheckFlatProfile(examID, PersonProcessID);
            // When the stored check reports flat, the method returns false at once and skips both
            // the pairwise check and CalculateCleaverIndicators.
            if (isFlat) return !isFlat;
            // Calculo de los indicadores, para determinar si es plano o no
            // Obtenemos los valores Normalizados
            index = 0;
            // Walks the six pairs with index < i. The first difference over CLEAVER_FLAT_RESULT
            // sets isFlat, which ends both loops.
            while (index < 3 && !isFlat)
            {
                for (int i = index + 1; i < 4; i++)
                {
                    if (Math.Abs(cleaverOtrosValues[index] - cleaverOtrosValues[i]) >  CLEAVER_FLAT_RESULT)
                    {
                        isFlat = true;
                        break;
                    }
                }
                index++;
            }
            DataTable dtIndicators = objBusiness.CalculateCleaverIndicators(examID, PersonProcessID, LanguageId, CompanyID);
            return  isFlat; 
        }
        
        /// <summary>
        /// Returns the first segment whose X range holds valueX, with both ends inclusive. With
        /// segments [0,10] and [10,20], the value 10 matches the first one. A segment matches only
        /// if its X ascends. An unknown key throws KeyNotFoundException, and a value outside every
        /// segment gets a LineFunction built from 0, 0, 1, 1. The loop stops before the unfilled
        /// last row.
        /// </summary>
        private LineFunction getFunctionByX(int cleaverTypeOp, int cleaverPsychoVar,double valueX)
        {
            if (_valueKeys == null || _valueKeys.Count < 1) loadFunctions();
            object[,] functions = _valueKeys[cleaverTypeOp.ToString() + "." + cleaverPsychoVar.ToString()];

            CleaverValueRange cValueRange;
            for (int i = 0; i < functions.GetLength(0) - 1; i++)
            {
                cValueRange = (CleaverValueRange)functions[i, 0];
                if (valueX >= cValueRange.from1.X && valueX <= cValueRange.to2.X)
                    return (LineFunction)functions[i, 1];
            }
            return new LineFunction(0.0f, 0.0f, 1f, 1f);
        }
        /// <summary>
        /// Same search as getFunctionByX, but over each segment's Y range.
        /// </summary>
        private LineFunction getFunctionByY(int cleaverTypeOp, int cleaverPsychoVar, double valueY)
        {
            if (_valueKeys == null || _valueKeys.Count < 1) loadFunctions();
            object[,] functions = _valueKeys[cleaverTypeOp.ToString() + "." + cleaverPsychoVar.ToString()];

            CleaverValueRange cValueRange;
            for (int i = 0; i < functions.GetLength(0) - 1; i++)
            {
                cValueRange = (CleaverValueRange)functions[i, 0];
                if (valueY >= cValueRange.from1.Y && valueY <= cValueRange.to2.Y)
                    return (LineFunction)functions[i, 1];
            }
            return new LineFunction(0.0f, 0.0f, 1f, 1f);
        }
        /// <summary>
        /// Builds one curve per key row from that key's point rows, in the order they are returned.
        /// A repeated type/variable pair throws on Add. Zero or one point rows leave no segments,
        /// so lookups on that key fall back. If no key rows come back, the cache stays empty and
        /// each lookup reloads it.
        /// </summary>
        private void loadFunctions()
        {
            _valueKeys = new Dictionary<string, object[,]>();
            DataTable dtKeys = objModel.GetCleaverNormalizationPairKeys();
            object[,] functions;
            DataTable dtFunctions;
            DataRow previusRow, currentRow;
            CleaverValueRange cValueRange = new CleaverValueRange();
            LineFunction lineFunction;

            int type, variable, countRows;
            foreach (DataRow keyRow in dtKeys.Rows)
            {
                type = ModelUtils.ParseInt(keyRow["id_tipo_calculo_cleaver"].ToString(), 0);
                variable = ModelUtils.ParseInt(keyRow["id_var_psicometrica"].ToString(), 0);
                dtFunctions = objModel.GetCleaverNormalizationPairValuesByKey(type, variable);
                countRows = dtFunctions.Rows.Count;
                functions = new object[countRows, 2];
                for (int i = 1; i < countRows; i++)
                {
                    previusRow = dtFunctions.Rows[i - 1];
                    currentRow = dtFunctions.Rows[i];
                    cValueRange.from1.X = ModelUtils.ParseDouble(previusRow["variable_valor"].ToString(), 0);
                    cValueRange.from1.Y = ModelUtils.ParseDouble(previusRow["porcentaje_tamano"].ToString(), 0);
                    cValueRange.to2.X = ModelUtils.ParseDouble(currentRow["variable_valor"].ToString(), 0);
                    cValueRange.to2.Y = ModelUtils.ParseDouble(currentRow["porcentaje_tamano"].ToString(), 0);
                    lineFunction = new LineFunction(cValueRange.from1, cValueRange.to2);
                    lineFunction.CalculateMB();
                    functions[i - 1, 0] = cValueRange;
                    functions[i - 1, 1] = lineFunction;
                }
                _valueKeys.Add(type.ToString() + "." + variable.ToString(), functions);
            }
        }
        /// <summary>
        /// Runs the same stored check that CalculateResults uses, without recalculating any
        /// results.
        /// </summary>
        public bool IsFlatCleaver(int examID, int PersonProcessID)
        {
            return objModel.CleaverCheckFlatProfile(examID, PersonProcessID);
        }
        
    }
}
