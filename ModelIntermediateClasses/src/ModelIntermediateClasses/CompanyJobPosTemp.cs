/*
 * Groups an IdComp value and a Name with a list of JobPosTemp objects, each of which carries its
 * own IdComp. No setter copies or checks values between the parent and its list items.
 */
using System.Collections.Generic;

namespace ModelIntermediateClasses
{
    public class CompanyJobPosTemp
    {
        #region Properties

        private int _IdComp = 0;
        /// <summary>
        /// IdComp
        /// </summary>
        public int IdComp
        {
            get { return _IdComp; }
            set {

                if (_IdComp!=value) 
                { 
                    _IdComp = value;
                } 

            }
        }

        private string _Name = null;
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set {

                if (_Name!=value) 
                { 
                    _Name = value;
                } 

            }
        }

        /// <summary>
        /// JPs starts as null, not as an empty list, so readers need a null check before iterating.
        /// The setter compares references and stores the caller's list object itself, so the items
        /// are shared rather than copied.
        /// </summary>
        private List<JobPosTemp> _JPs = null;
        /// <summary>
        /// JPs
        /// </summary>
        public List<JobPosTemp> JPs
        {
            get { return _JPs; }
            set
            {

                if (_JPs != value)
                {
                    _JPs = value;
                }

            }
        }


        #endregion

    }
}
