// Stand-in for the toolkit's MaskedEditValidator, a browser-side helper: it renders nothing.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class MaskedEditValidator : Control
    {
        public string ControlExtender { get; set; }

        public string ControlToValidate { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
