// Stand-in for the toolkit's ModalPopupExtender: Show() and Hide() work on the server, the panel
// named by PopupControlID renders as a popup after Show() and hidden otherwise.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        private bool shown;

        public string TargetControlID { get; set; }

        public string PopupControlID { get; set; }

        public void Show()
        {
            shown = true;
        }

        public void Hide()
        {
            shown = false;
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            WebControl popup = (WebControl)NamingContainer.FindControl(PopupControlID);
            popup.Style[HtmlTextWriterStyle.Position] = "fixed";
            popup.Style[HtmlTextWriterStyle.Top] = "30%";
            popup.Style[HtmlTextWriterStyle.Left] = "30%";
            popup.Style[HtmlTextWriterStyle.Display] = shown ? "block" : "none";
        }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
