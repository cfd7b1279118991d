/*
 * Exports a GridView as an HTML table that the browser downloads as an Excel attachment. The
 * header row, each data row and the footer row are moved into a new Table. Before that, each row
 * goes through PrepareControlForExport, which recursively replaces interactive or image controls
 * with plain-text literals and drops hidden or popup controls. Data rows are given alternating
 * background colours and black solid borders. The table is then rendered to a string, written to
 * the current response, and the response is ended.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Drawing;
using Image = System.Web.UI.WebControls.Image;
namespace DORBETRA.Olympus.Application
{
    /// <summary>
    /// Utilitario para exportar Grillas
    /// </summary>
    public class GridViewExportUtil
    {

        /// <summary>
        /// Exporta un GridView a xls
        /// </summary>
        /// <param name="gv"></param>
        public static void Export(string fileName, GridView gv)
        {

            // Discards anything already buffered for this response, so the download holds only the
            // table markup written below.
            HttpContext.Current.Response.Clear();
            // The attachment disposition makes the browser save or open the response as a file
            // named fileName instead of showing it as a page.
            HttpContext.Current.Response.AddHeader("content-disposition",
                string.Format("attachment; filename={0}", fileName));
            // The body is HTML table markup, but it is sent with an Excel content type so that a
            // spreadsheet program opens it.
            HttpContext.Current.Response.ContentType = "application/ms-excel";

            // The StringWriter collects all rendered markup, so the response is written in one
            // Write call after the whole table is built.
            using (StringWriter sw = new StringWriter())
            {
                using (HtmlTextWriter htw = new HtmlTextWriter(sw))
                {
                    //  Create a table to contain the grid
                    Table table = new Table();

                    TableCell tc;

                    //  add the header row to the table
                    if (gv.HeaderRow != null)
                    {
                        // Converts the header's controls first, so sort links in the header become
                        // their plain caption text before the row is rendered.
                        PrepareControlForExport(gv.HeaderRow);
                        foreach (Object cell in gv.HeaderRow.Cells)
                        {
                            tc = (TableCell)cell;

                            // Runs once per header cell but always sets the same two values: a
                            // black border on the header row and a solid border on the grid's
                            // header style.
                            gv.HeaderRow.BorderColor = Color.Black;
                            gv.HeaderStyle.BorderStyle = BorderStyle.Solid;
                        }

                        // Header goes in first so it renders above the data rows.
                        table.Rows.Add(gv.HeaderRow);
                    }

                    // Starts empty so the first data row takes the else branch. Rows 1, 2 and 3
                    // come out light blue, white and light blue, and the pattern continues from
                    // there.
                    string color = "";

                    //  add each of the data rows to the table
                    foreach (GridViewRow row in gv.Rows)
                    {
                        // Each data row is flattened to text before its cells are styled and moved
                        // into the table.
                        PrepareControlForExport(row);

                        if (color == "white")
                        {
                            foreach (Object cell in row.Cells)
                            {
                                tc = (TableCell)cell;
                                // White rows still get the same black solid border as the blue
                                // rows, so the grid lines look the same.
                                tc.BackColor = Color.White;
                                tc.BorderColor = Color.Black;
                                tc.BorderStyle = BorderStyle.Solid;
                            }

                        }
                        else
                        {
                            foreach (Object cell in row.Cells)
                            {
                                tc = (TableCell)cell;
                                // The light blue RGB(184, 204, 228) is the colour for the first
                                // row and every second row after it.
                                tc.BackColor = Color.FromArgb(184, 204, 228);
                                tc.BorderColor = Color.Black;
                                tc.BorderStyle = BorderStyle.Solid;
                            }

                        }

                        // Rows are added in the GridView's order, so the exported row order
                        // matches the screen.
                        table.Rows.Add(row);

                        // Flips the flag after each row so the next row takes the other branch.
                        if (color == "white")
                        {
                            color = "blue";
                        }
                        else
                        {
                            color = "white";
                        }

                    }


                    //  add the footer row to the table
                    if (gv.FooterRow != null)
                    {
                        // The footer is converted to text but gets none of the colour or border
                        // styling applied to data rows.
                        PrepareControlForExport(gv.FooterRow);
                        table.Rows.Add(gv.FooterRow);
                    }


                    // Sets the outer table border to match the black solid cell borders.
                    table.BorderColor = Color.Black;
                    table.BorderStyle = BorderStyle.Solid;


                    //  render the table into the htmlwriter
                    table.RenderControl(htw);

                    //  render the htmlwriter into the response
                    HttpContext.Current.Response.Write(sw.ToString());
                    // Ends the request after the table is written, so no page markup is appended
                    // to the downloaded file.
                    HttpContext.Current.Response.End();

                }
            }
        }


        /// <summary>
        /// Replace an object for a literal
        /// </summary>
        /// <param name="control"></param>
        static private void PrepareControlForExport(Control control)
        {
            // Remove followed by AddAt(i) swaps the control in place, so the count and later
            // indexes stay the same. A control removed with no replacement steps i back, so the
            // control that moves into its index is still visited.
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control current = control.Controls[i];

                // Each type branch swaps an interactive control for a LiteralControl holding the
                // text a user would see, because a spreadsheet cannot show buttons or inputs.
                if (current is LinkButton)
                {
                    control.Controls.Remove(current);
                    // The link's caption replaces the link itself.
                    control.Controls.AddAt(i, new LiteralControl((current as LinkButton).Text));
                }
                else if (current is ImageButton)
                {
                    control.Controls.Remove(current);
                    // An image button has no caption, so its alternate text stands in for it.
                    control.Controls.AddAt(i,
                new LiteralControl((current as ImageButton).AlternateText));
                }
                else if (current is Image)
                {
                    control.Controls.Remove(current);
                    // An image with an empty URL is removed with nothing in its place, and i is
                    // stepped back. Otherwise, three known status icons become status words, and
                    // any other image becomes its alternate text.
                    if ((current as Image).ImageUrl != "")
                    {
                        // The URL is lower-cased first, so "~/Resources/Images/Check-Mark.png"
                        // still matches the "Completada" case.
                        switch ((current as Image).ImageUrl.ToLower())
                        {
                            case "~/resources/images/check-mark.png":
                                control.Controls.AddAt(i, new LiteralControl("Completada"));
                                break;
                            case "~/resources/images/check-mark-empty.png":
                                control.Controls.AddAt(i, new LiteralControl("Programada/Iniciada"));
                                break;
                            case "~/resources/images/check-mark-blue.png":
                                control.Controls.AddAt(i, new LiteralControl("Retomada"));
                                break;
                            default:
                                control.Controls.AddAt(i,
                                    new LiteralControl((current as Image).AlternateText));
                                break;
                        }
                    }
                    else
                        i--;
                }
                else if (current is HyperLink)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i,
                new LiteralControl((current as HyperLink).Text));
                }
                else if (current is DropDownList)
                {
                    control.Controls.Remove(current);
                    // Keeps only the text of the selected item, not the whole option list.
                    control.Controls.AddAt(i,
                new LiteralControl((current as DropDownList).SelectedItem.Text));
                }
                else if (current is CheckBox)
                {
                    control.Controls.Remove(current);
                    // A checkbox becomes the literal word "True" or "False".
                    control.Controls.AddAt(i,
                new LiteralControl((current as CheckBox).Checked ? "True" : "False"));
                }
                else if (current is TextBox)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i,
                new LiteralControl((current as TextBox).Text));
                }
                else if (current is HiddenField)
                {
                    // Hidden fields carry no visible content, so they are dropped without a
                    // replacement.
                    control.Controls.Remove(current);
                    i--;
                }
                else if (current is AjaxControlToolkit.PopupControlExtender)
                {
                    // The popup extender is dropped too; the step back keeps the control that
                    // shifts into index i from being skipped.
                    control.Controls.Remove(current);
                    i--;
                }
                else if (current is Label)
                {
                    control.Controls.Remove(current);
                    // Each lower-case acute vowel is turned into its HTML entity so it survives in
                    // the exported HTML. Upper-case accented letters and other characters are left
                    // as they are.
                    var txt = (current as Label).Text.Replace("á", "&aacute;")
                        .Replace("é","&eacute;")
                        .Replace("í","&iacute;")
                        .Replace("ó","&oacute;")
                        .Replace("ú","&uacute;");
                    control.Controls.AddAt(i,
                        new LiteralControl(txt));
                }
                else if (current is Button)
                {
                    // A plain button becomes its caption text.
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i,
                new LiteralControl((current as Button).Text));
                }
                else if (current.ID == "pnlInterviewReportFormats" ||
                    current.ID == "pnlReportFormats" ||
                    current.ID == "ppeCompetencesReportFormats" ||
                    current.ID == "ppeInterviewReportFormats" ||
                    current.ID == "pnlCompetencesReportFormats" ||
                    current.ID == "pnlPersonStatus" ||
                    current.ID == "pnlPersonStatus" ||
                    current.ID == "pnlPersonProcessStatus")
                {
                    //Eliminamos los controles para que no aparezcan en excel
                    control.Controls.Remove(current);
                    // These panels are matched by ID only when none of the type branches above
                    // applied to the control.
                    i--;
                }

                // Recursion runs on the control just visited, whether or not it was replaced or
                // removed, so nested content inside containers such as cells and panels is
                // flattened too.
                if (current.HasControls())
                {
                    PrepareControlForExport(current);
                }
            }
        }
    }
}
