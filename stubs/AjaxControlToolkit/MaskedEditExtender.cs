// Stand-in for the toolkit's MaskedEditExtender, a browser-side helper: it renders nothing.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class MaskedEditExtender : Control
    {
        public string TargetControlID { get; set; }

        public string Mask { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
