// Stand-in for AjaxControlToolkit's TabContainer and TabPanel (the toolkit is not served by any
// registry). The container renders a row of tab headers and its panels; a click on a header shows
// that panel and writes its index to a hidden field, so ActiveTabIndex reads it back on postback.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(false)]
    public class TabContainer : WebControl, IPostBackDataHandler
    {
        public TabContainer() : base(HtmlTextWriterTag.Div) { }

        public int ActiveTabIndex
        {
            get { return (int?)ViewState["ActiveTabIndex"] ?? 0; }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        private TabPanel[] Tabs { get { return Controls.OfType<TabPanel>().ToArray(); } }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
        }

        /// <summary>
        /// LoadPostData returns false and RaisePostDataChangedEvent is empty, so switching tabs
        /// raises no change event on postback. This differs from the toolkit's TabContainer, which
        /// has an ActiveTabChanged event; here the new index is only stored in ActiveTabIndex.
        /// </summary>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int index;
            if (int.TryParse(postCollection[postDataKey], out index)) ActiveTabIndex = index;
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            TabPanel[] tabs = Tabs;
            writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_index\" name=\"" + UniqueID + "\" value=\"" + ActiveTabIndex + "\" />");
            writer.Write("<div class=\"tab-headers\">");
            for (int i = 0; i < tabs.Length; i++)
            {
                if (!tabs[i].Visible) continue;
                string script = "var c=document.getElementById('" + ClientID + "');document.getElementById('" + ClientID + "_index').value=" + i + ";"
                    + "for(var j=0,ps=c.querySelectorAll('div[data-tab]');j<ps.length;j++)ps[j].style.display=ps[j].getAttribute('data-tab')=='" + i + "'?'block':'none';return false;";
                writer.Write("<a href=\"#\" onclick=\"" + script + "\">" + System.Web.HttpUtility.HtmlEncode(tabs[i].HeaderText) + "</a> ");
            }
            writer.Write("</div>");
            for (int i = 0; i < tabs.Length; i++)
            {
                tabs[i].Index = i;
                tabs[i].Active = i == ActiveTabIndex;
                tabs[i].RenderControl(writer);
            }
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class TabPanel : WebControl
    {
        public TabPanel() : base(HtmlTextWriterTag.Div) { }

        internal int Index;
        internal bool Active;

        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? ""; }
            set { ViewState["HeaderText"] = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        [Browsable(false)]
        public ITemplate ContentTemplate { get; set; }

        protected override void OnInit(EventArgs e)
        {
            if (ContentTemplate != null) ContentTemplate.InstantiateIn(this);
            base.OnInit(e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("data-tab", Index.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, Active ? "block" : "none");
        }
    }
}
