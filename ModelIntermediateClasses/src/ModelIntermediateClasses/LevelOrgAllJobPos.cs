/*
 * Pairs an Id and a Name with a list of JobPosByCompany entries. Each entry holds its own Selected
 * flag and IdLev, so no selection state is kept at this level.
 */
using System.Collections.Generic;

namespace ModelIntermediateClasses
{
    public class LevelOrgAllJobPos
    {
        #region Properties

        private int _Id = 0;
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set {

                if (_Id!=value) 
                { 
                    _Id = value;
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
        /// The list starts as null. Assigning a list stores that same object, so items the caller
        /// adds or removes afterwards are visible through JobPos.
        /// </summary>
        private List<JobPosByCompany> _JobPos = null;
        /// <summary>
        /// JobPos
        /// </summary>
        public List<JobPosByCompany> JobPos
        {
            get { return _JobPos; }
            set
            {

                if (_JobPos != value)
                {
                    _JobPos = value;
                }

            }
        }


        #endregion

    }
}
