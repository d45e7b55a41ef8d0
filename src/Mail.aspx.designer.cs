namespace Capatilityweek
{
    public partial class Mail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm formmail;

        protected global::System.Web.UI.WebControls.TextBox txtNombre;

        protected global::System.Web.UI.WebControls.TextBox txtCorreo;

        protected global::System.Web.UI.WebControls.TextBox txtMensaje;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
