/*
 * Builds space-separated Bootstrap 3 grid class strings for Razor views from per-breakpoint
 * numbers or flags. Each HtmlHelper extension takes one value per device size, appends one class
 * for each size that passes its check, and returns the concatenation. Every class starts with a
 * single space, so the result can be placed directly after other classes inside a class attribute.
 * The first group tests plain ints against zero or plain bools; the second takes nullable values,
 * limits widths and offsets to 1 through 12, and names the sizes through a private enum. The
 * helper argument is never read, and no state is shared between calls.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;

namespace DORBETRA.Elrerio.Helper
{
    public static class HtmlBootstrapHelperExtenssions
    {
        #region Metodos Estaticos
        /// <summary>
        /// Adds a width class for each size with a positive count, in the order xs, sm, md, lg.
        /// Zero or a negative value skips that size, and no upper limit is checked. For example,
        /// (0, 6, 4, 0) yields " col-sm-6 col-md-4".
        /// </summary>
        public static string GridCols(
         this HtmlHelper html, int xs, int sm, int md, int lg)
        {
            StringBuilder cols = new StringBuilder();

            if (xs > 0)
            {
                cols.AppendFormat(" col-xs-{0}", xs);
            }

            if (sm > 0)
            {
                cols.AppendFormat(" col-sm-{0}", sm);
            }

            if (md > 0)
            {
                cols.AppendFormat(" col-md-{0}", md);
            }

            if (lg > 0)
            {
                cols.AppendFormat(" col-lg-{0}", lg);
            }

            return cols.ToString();
        }

        /// <summary>
        /// Follows the same pattern as GridCols but emits offset classes, so (2, 0, 0, 1) returns "
        /// col-xs-offset-2 col-lg-offset-1". All zeros give an empty string.
        /// </summary>
        public static string GridColsOffSet(this HtmlHelper html, int xs, int sm, int md, int lg)
        {
            StringBuilder cols = new StringBuilder();

            if (xs > 0)
            {
                cols.AppendFormat(" col-xs-offset-{0}", xs);
            }

            if (sm > 0)
            {
                cols.AppendFormat(" col-sm-offset-{0}", sm);
            }

            if (md > 0)
            {
                cols.AppendFormat(" col-md-offset-{0}", md);
            }

            if (lg > 0)
            {
                cols.AppendFormat(" col-lg-offset-{0}", lg);
            }

            return cols.ToString();
        }
        
        /// <summary>
        /// Emits "push" in lowercase. CSS class names are case-sensitive,
        /// so this matches the Bootstrap 3 grid stylesheet rules.
        /// </summary>
        public static string GridColsPush(this HtmlHelper html, int xs, int sm, int md, int lg)
        {
            StringBuilder cols = new StringBuilder();

            if (xs > 0)
            {
                cols.AppendFormat(" col-xs-push-{0}", xs);
            }

            if (sm > 0)
            {
                cols.AppendFormat(" col-sm-push-{0}", sm);
            }

            if (md > 0)
            {
                cols.AppendFormat(" col-md-push-{0}", md);
            }

            if (lg > 0)
            {
                cols.AppendFormat(" col-lg-push-{0}", lg);
            }

            return cols.ToString();
        }

        /// <summary>
        /// Emits "pull" in lowercase. It matches the Bootstrap 3 grid stylesheet rule
        /// with the same casing.
        /// </summary>
        public static string GridColsPull(this HtmlHelper html, int xs, int sm, int md, int lg)
        {
            StringBuilder cols = new StringBuilder();

            if (xs > 0)
            {
                cols.AppendFormat(" col-xs-pull-{0}", xs);
            }

            if (sm > 0)
            {
                cols.AppendFormat(" col-sm-pull-{0}", sm);
            }

            if (md > 0)
            {
                cols.AppendFormat(" col-md-pull-{0}", md);
            }

            if (lg > 0)
            {
                cols.AppendFormat(" col-lg-pull-{0}", lg);
            }

            return cols.ToString();
        }

        /// <summary>
        /// Each true flag adds a hidden class in the order xs, sm, md, lg; with all flags false the
        /// result is empty.
        /// </summary>
        public static string GridColsHidden(this HtmlHelper html,
            bool xs, bool sm, bool md, bool lg)
        {
            StringBuilder cols = new StringBuilder();

            if (xs)
            {
                cols.Append(" hidden-xs");
            }

            if (sm)
            {
                cols.Append(" hidden-sm");
            }

            if (md)
            {
                cols.Append(" hidden-md");
            }

            if (lg)
            {
                cols.Append(" hidden-lg");
            }

            return cols.ToString();
        }
        #endregion

        #region nuevos grdiColumns
        /// <summary>
        /// Member names are lowercase so that ToString yields exactly the breakpoint segment
        /// written into the class name.
        /// </summary>
        private enum DeviceSizeEnum
        {
            lg,
            md,
            sm,
            xs
        }

        /// <summary>
        /// Every size defaults to 12, so a call with no arguments returns " col-lg-12 col-md-12
        /// col-sm-12 col-xs-12". Passing null or a value outside 1 to 12 drops that size, because a
        /// lifted comparison against null is false. Classes come out lg first, the reverse of the
        /// GridCols order.
        /// </summary>
        public static string col(
        this HtmlHelper html,
        int? lg = 12,
        int? md = 12,
        int? sm = 12,
        int? xs = 12)
        {
            // {0} receives the enum name and {1} the number, so lg with 3 gives " col-lg-3".
            string columnFormat = " col-{0}-{1}";
            StringBuilder columnProperties = new StringBuilder();

            if (lg > 0 && lg < 13)
            {
                columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.lg.ToString(), lg);
            }

            if (md > 0 && md < 13)
            {
                columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.md.ToString(), md);
            }

            if (sm > 0 && sm < 13)
            {
                columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.sm.ToString(), sm);
            }

            if (xs > 0 && xs < 13)
            {
                columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.xs.ToString(), xs);
            }

            return columnProperties.ToString();
        }

        /// <summary>
        /// Unlike col, every size here defaults to null, so only the sizes actually passed can
        /// appear; (md: 3) returns " col-md-offset-3". A null value fails the outer test and a
        /// value outside 1 to 12 fails the inner one, and in either case nothing is added.
        /// </summary>
        public static string colOffSet(
            this HtmlHelper html,
            int? lg = null,
            int? md = null,
            int? sm = null,
            int? xs = null)
        {
            string columnFormat = " col-{0}-offset-{1}";
            StringBuilder columnProperties = new StringBuilder();

            if (lg != null)
            {
                if (lg > 0 && lg < 13)
                {
                    columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.lg.ToString(),
                                                  lg);
                }
            }

            if (md != null)
            {
                if (md > 0 && md < 13)
                {
                    columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.md.ToString(),
                                                  md);
                }
            }

            if (sm != null)
            {
                if (sm > 0 && sm < 13)
                {
                    columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.sm.ToString(),
                                                  sm);
                }
            }

            if (xs != null)
            {
                if (xs > 0 && xs < 13)
                {
                    columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.xs.ToString(),
                                                  xs);
                }
            }

            return columnProperties.ToString();
        }

        /// <summary>
        /// Only an explicit true adds a class; null and false both skip that size, so hidden(xs:
        /// true) returns " hidden-xs" and a call with no arguments returns an empty string.
        /// </summary>
        public static string hidden(
            this HtmlHelper html,
            bool? lg = null,
            bool? md = null,
            bool? sm = null,
            bool? xs = null)
        {
            string columnFormat = " hidden-{0}";
            StringBuilder columnProperties = new StringBuilder();

            if (lg != null && lg == true)
            {
                columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.lg.ToString());
            }

            if (md != null && md == true)
            {
                columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.md.ToString());
            }

            if (sm != null && sm == true)
            {
                columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.sm.ToString());
            }

            if (xs != null && xs == true)
            {
                columnProperties.AppendFormat(columnFormat, DeviceSizeEnum.xs.ToString());
            }

            return columnProperties.ToString();
        }
        #endregion
    }
}
