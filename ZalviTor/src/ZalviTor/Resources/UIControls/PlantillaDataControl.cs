/*
 * Two ITemplate implementations build grid cell contents in code. The first yields the column name
 * as a header, or one radio button per row. The second yields a fixed header, or three hidden text
 * boxes and a label per row. Each instance acts only on the ListItemType given to its constructor,
 * and any other type adds nothing to the container.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZalviTor.Resources.UIControls
{
    public class GridViewTemplate : ITemplate
    {

        private ListItemType templateType;
        private string columnName;

        /// <summary>
        /// colname is both the header text and the suffix of the radio button ID, so each radio
        /// column needs its own instance.
        /// </summary>
        public GridViewTemplate(ListItemType type, string colname)
        {
            templateType = type;
            columnName = colname;
        }
        void ITemplate.InstantiateIn(System.Web.UI.Control container)
        {
            RadioButton rbTemp = new RadioButton();
            
            switch (templateType)
            {
                case ListItemType.Header:
                    Literal threadHeader = new Literal();
                    threadHeader.Text = columnName;
                    container.Controls.Add(threadHeader);
                    break;

                case ListItemType.Item:
                    // For example, column "A" gives the ID "rbA". A GridView row is a naming
                    // container, so repeating this ID on every row does not clash.
                    rbTemp.ID="rb"+columnName;
                    rbTemp.Text="";
                    // ASP.NET prefixes GroupName with the naming container's UniqueID. Radio
                    // buttons in different columns of one row therefore form one exclusive group,
                    // while each row gets a separate group.
                    rbTemp.GroupName="mismo";
                    rbTemp.Attributes.Add("runat", "server");
                    rbTemp.Checked = false;
                    container.Controls.Add(rbTemp);                    
                    break;
            }
        }

    }

    public class GridViewHiddenTemplate : ITemplate
    {
        private ListItemType templateType;

        public GridViewHiddenTemplate(ListItemType type)
        {
            templateType = type;
        }
        void ITemplate.InstantiateIn(System.Web.UI.Control container)
        {
            switch (templateType)
            {
                case ListItemType.Header:
                    Literal threadHeader = new Literal();
                    threadHeader.Text = "Competencia";
                    container.Controls.Add(threadHeader);
                    break;

                case ListItemType.Item:
                    // An inline display:none style hides these text boxes, but they still render
                    // as inputs and post their values with the form.
                    TextBox txtCompetenciaId = new TextBox();                     
                    txtCompetenciaId.ID = "hdfCompetenceID";
                    txtCompetenciaId.Attributes.Add("runat", "server");
                    txtCompetenciaId.Attributes.Add("style", "display: none");
                    container.Controls.Add(txtCompetenciaId);

                    TextBox txtPersonaId = new TextBox();
                    txtPersonaId.ID = "hdfPersona";
                    txtPersonaId.Attributes.Add("runat", "server");
                    txtPersonaId.Attributes.Add("style", "display: none");
                    container.Controls.Add(txtPersonaId);

                    TextBox txtEvaluada = new TextBox();
                    txtEvaluada.ID = "hdfEvaluada";
                    txtEvaluada.Attributes.Add("runat", "server");
                    txtEvaluada.Attributes.Add("style", "display: none");
                    container.Controls.Add(txtEvaluada);


                    // The label is the only visible control that the Item case adds.
                    Label lblcompetencia = new Label();
                    lblcompetencia.ID = "lblName";
                    lblcompetencia.Attributes.Add("runat", "server");
                    container.Controls.Add(lblcompetencia);
                    break;
            }
        }
    }

}
