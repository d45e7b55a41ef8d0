// Stand-in for the toolkit's CalendarExtender, a browser-side helper: it renders nothing.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
