namespace DORBETRA.Elrerio.Model.LINQExtensions
{
    /// <summary>
    /// This class is used to bundle the Original and Current Records of an Entity. Use this if you need to know the changes that 
    /// have been made to an entity.
    /// </summary>
    /// <typeparam name="TEntity">Entity</typeparam>
    public class ChangedItems<TEntity>
    {
        private TEntity current;
        private TEntity original;

        /// <summary>
        /// Arguments are stored as given, with no null check or copy; passing one object for both
        /// means no edits can show.
        /// </summary>
        public ChangedItems(TEntity Current, TEntity Original)
        {
            // "this." is required: the parameters share the property names, so without it each
            // would assign to itself.
            this.Current = Current;
            this.Original = Original;
        }

        /// <summary>
        /// The Current entity
        /// </summary>
        public TEntity Current
        {
            get { return current; }
            set { current = value; }
        }

        /// <summary>
        /// The Original entity
        /// </summary>
        public TEntity Original
        {
            get { return original; }
            set { original = value; }
        }
    }
}
