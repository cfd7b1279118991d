// Stand-in for AjaxControlToolkit's extenders (the toolkit is not served by any registry).
// Each extender is a plain Control that renders nothing itself and, before rendering, adds the
// attributes or short inline scripts to its target control that give the plainest working form of
// the toolkit's behaviour.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? ""; }
            set { ViewState["TargetControlID"] = value; }
        }

        public string BehaviorID
        {
            get { return (string)ViewState["BehaviorID"] ?? ""; }
            set { ViewState["BehaviorID"] = value; }
        }

        public bool Enabled
        {
            get { return (bool?)ViewState["Enabled"] ?? true; }
            set { ViewState["Enabled"] = value; }
        }

        protected Control FindNear(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            for (Control c = NamingContainer; c != null; c = c.NamingContainer)
            {
                Control found = c.FindControl(id);
                if (found != null) return found;
            }
            return null;
        }

        protected static void AddAttribute(Control target, string name, string value)
        {
            var web = target as WebControl;
            if (web != null) web.Attributes[name] = value;
            var html = target as System.Web.UI.HtmlControls.HtmlControl;
            if (html != null) html.Attributes[name] = value;
        }

        protected static void SetDisplay(Control target, bool shown)
        {
            var web = target as WebControl;
            if (web != null) web.Style["display"] = shown ? "block" : "none";
            var html = target as System.Web.UI.HtmlControls.HtmlControl;
            if (html != null) html.Style["display"] = shown ? "block" : "none";
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Control target = FindNear(TargetControlID);
            if (Enabled && target != null) Extend(target);
        }

        protected virtual void Extend(Control target) { }

        /// <summary>An extender shows nothing of its own; inner settings such as animations are not rendered.</summary>
        protected override void Render(HtmlTextWriter writer) { }
    }

    /// <summary>Shows the popup control on Show() or on a click of the target; hides it on Hide() or on a click of the cancel/OK control.</summary>
    public class ModalPopupExtender : ExtenderControlBase
    {
        public string PopupControlID { get { return (string)ViewState["PopupControlID"] ?? ""; } set { ViewState["PopupControlID"] = value; } }
        public string CancelControlID { get { return (string)ViewState["CancelControlID"] ?? ""; } set { ViewState["CancelControlID"] = value; } }
        public string OkControlID { get { return (string)ViewState["OkControlID"] ?? ""; } set { ViewState["OkControlID"] = value; } }
        public string BackgroundCssClass { get; set; }
        public bool DropShadow { get; set; }

        private bool shown;

        public void Show() { shown = true; }

        public void Hide() { shown = false; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Control popup = FindNear(PopupControlID);
            if (popup == null) return;
            SetDisplay(popup, Enabled && shown);
            string script = "document.getElementById('" + popup.ClientID + "').style.display='{0}';return false;";
            Control cancel = FindNear(CancelControlID);
            if (cancel != null) AddAttribute(cancel, "onclick", string.Format(script, "none"));
            Control ok = FindNear(OkControlID);
            if (ok != null) AddAttribute(ok, "onclick", string.Format(script, "none"));
        }

        protected override void Extend(Control target)
        {
            Control popup = FindNear(PopupControlID);
            if (popup != null)
                AddAttribute(target, "onclick", "document.getElementById('" + popup.ClientID + "').style.display='block';return false;");
        }
    }

    /// <summary>Shows the popup control when the target is clicked.</summary>
    public class PopupControlExtender : ExtenderControlBase
    {
        public string PopupControlID { get { return (string)ViewState["PopupControlID"] ?? ""; } set { ViewState["PopupControlID"] = value; } }
        public string Position { get; set; }

        protected override void Extend(Control target)
        {
            Control popup = FindNear(PopupControlID);
            if (popup == null) return;
            SetDisplay(popup, false);
            AddAttribute(target, "onclick", "var p=document.getElementById('" + popup.ClientID + "');p.style.display=p.style.display=='none'?'block':'none';");
        }
    }

    /// <summary>Shows the popup control while the pointer is over the target.</summary>
    public class HoverMenuExtender : ExtenderControlBase
    {
        public string PopupControlID { get { return (string)ViewState["PopupControlID"] ?? ""; } set { ViewState["PopupControlID"] = value; } }
        public string PopupPosition { get; set; }

        protected override void Extend(Control target)
        {
            Control popup = FindNear(PopupControlID);
            if (popup == null) return;
            SetDisplay(popup, false);
            string script = "document.getElementById('" + popup.ClientID + "').style.display='{0}';";
            AddAttribute(target, "onmouseover", string.Format(script, "block"));
            AddAttribute(target, "onmouseout", string.Format(script, "none"));
        }
    }

    /// <summary>Date entry: the target text box stays a plain text box in the given Format.</summary>
    public class CalendarExtender : ExtenderControlBase
    {
        public string Format { get; set; }

        protected override void Extend(Control target)
        {
            if (!string.IsNullOrEmpty(Format)) AddAttribute(target, "placeholder", Format);
        }
    }

    /// <summary>Shows the watermark text as the target's placeholder.</summary>
    public class TextBoxWatermarkExtender : ExtenderControlBase
    {
        public string WatermarkText { get; set; }
        public string WatermarkCssClass { get; set; }

        protected override void Extend(Control target)
        {
            AddAttribute(target, "placeholder", WatermarkText ?? "");
        }
    }

    [Flags]
    public enum FilterTypes { Custom = 1, Numbers = 2, UppercaseLetters = 4, LowercaseLetters = 8 }

    /// <summary>Refuses key presses of characters outside the filter.</summary>
    public class FilteredTextBoxExtender : ExtenderControlBase
    {
        public FilterTypes FilterType { get; set; } = FilterTypes.Custom;
        public string ValidChars { get; set; }

        protected override void Extend(Control target)
        {
            string chars = "";
            if ((FilterType & FilterTypes.Numbers) != 0) chars += "0123456789";
            if ((FilterType & FilterTypes.UppercaseLetters) != 0) chars += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            if ((FilterType & FilterTypes.LowercaseLetters) != 0) chars += "abcdefghijklmnopqrstuvwxyz";
            if ((FilterType & FilterTypes.Custom) != 0) chars += ValidChars ?? "";
            string quoted = chars.Replace("\\", "\\\\").Replace("'", "\\'");
            AddAttribute(target, "onkeypress", "return event.charCode==0||'" + quoted + "'.indexOf(String.fromCharCode(event.charCode))>=0;");
        }
    }

    public enum MaskedEditType { None, Date, Number, Time, DateTime }

    /// <summary>Input mask: its length limits the target's input.</summary>
    public class MaskedEditExtender : ExtenderControlBase
    {
        public string Mask { get; set; }
        public MaskedEditType MaskType { get; set; }

        protected override void Extend(Control target)
        {
            if (!string.IsNullOrEmpty(Mask)) AddAttribute(target, "maxlength", Mask.Replace("\\", "").Length.ToString());
        }
    }

    /// <summary>Number entry between Minimum and Maximum: the target becomes a number input.</summary>
    public class NumericUpDownExtender : ExtenderControlBase
    {
        public double Minimum { get; set; } = double.MinValue;
        public double Maximum { get; set; } = double.MaxValue;
        public double Step { get; set; } = 1;

        protected override void Extend(Control target)
        {
            var textBox = target as TextBox;
            if (textBox != null) textBox.TextMode = TextBoxMode.Number;
            AddAttribute(target, "step", Step.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (Minimum > double.MinValue) AddAttribute(target, "min", Minimum.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (Maximum < double.MaxValue) AddAttribute(target, "max", Maximum.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Rich-text editing of the target; here the target stays a plain text area.</summary>
    public class HtmlEditorExtender : ExtenderControlBase
    {
    }

    /// <summary>Client animations of the target; here the target is shown without them.</summary>
    public class AnimationExtender : ExtenderControlBase
    {
    }

    /// <summary>Checks a masked field: with IsValidEmpty false an empty value is invalid.</summary>
    public class MaskedEditValidator : BaseValidator
    {
        public string ControlExtender { get; set; }
        public bool IsValidEmpty { get; set; } = true;
        public string EmptyValueMessage { get; set; }

        protected override bool EvaluateIsValid()
        {
            if (IsValidEmpty || GetControlValidationValue(ControlToValidate).Trim().Length > 0) return true;
            if (!string.IsNullOrEmpty(EmptyValueMessage)) ErrorMessage = EmptyValueMessage;
            return false;
        }
    }
}
