namespace Capatilityweek
{
    public partial class Index
    {
        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Image Image2;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Principal;

        protected global::System.Web.UI.WebControls.CheckBox chkAttending;

        protected global::System.Web.UI.WebControls.DropDownList ddlType;

        protected global::System.Web.UI.WebControls.TextBox txtFistName;

        protected global::System.Web.UI.WebControls.TextBox txtFamilyName;

        protected global::System.Web.UI.WebControls.DropDownList ddlType2;

        protected global::System.Web.UI.WebControls.TextBox txtFirstName2;

        protected global::System.Web.UI.WebControls.TextBox txtFamilyName2;

        protected global::System.Web.UI.WebControls.DropDownList ddlParticipantType;

        protected global::System.Web.UI.WebControls.TextBox txtSegment;

        protected global::System.Web.UI.WebControls.TextBox txtAssociateCost;

        protected global::System.Web.UI.WebControls.TextBox txtSiteCode;

        protected global::System.Web.UI.WebControls.TextBox txtTel;

        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;

        protected global::System.Web.UI.WebControls.TextBox txtMobile;

        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;

        protected global::System.Web.UI.WebControls.TextBox txtMail;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.DropDownList ddlSpecialDietary;

        protected global::System.Web.UI.WebControls.TextBox txtOtherSpecifi;

        protected global::System.Web.UI.WebControls.CheckBox chkCelebratingSep2014;

        protected global::System.Web.UI.WebControls.TextBox txtDateArrival;

        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;

        protected global::System.Web.UI.WebControls.TextBox txtTimeArrivalH;

        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender4;

        protected global::System.Web.UI.WebControls.TextBox txtDateDepature;

        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;

        protected global::System.Web.UI.WebControls.TextBox txtTimeDepatureH;

        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender3;

        protected global::System.Web.UI.WebControls.TextBox txtAirlineArrival;

        protected global::System.Web.UI.WebControls.TextBox txtFlightArrival;

        protected global::System.Web.UI.WebControls.TextBox txtAirlineDepature;

        protected global::System.Web.UI.WebControls.TextBox txtFligthDepature;

        protected global::System.Web.UI.WebControls.TextBox txtOrigenArrival;

        protected global::System.Web.UI.WebControls.TextBox txtDestinationArrival;

        protected global::System.Web.UI.WebControls.TextBox txtOriginDepature;

        protected global::System.Web.UI.WebControls.TextBox txtDestinationDepature;

        protected global::System.Web.UI.WebControls.CheckBox chkTransferRequired;

        protected global::System.Web.UI.WebControls.DropDownList ddlRoomPrefe;

        protected global::System.Web.UI.WebControls.TextBox txtDateCheckIn;

        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender3;

        protected global::System.Web.UI.WebControls.TextBox txtCheckOutDate;

        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender4;

        protected global::System.Web.UI.WebControls.Button txtSave;

        protected global::System.Web.UI.WebControls.Button btnClear;

        protected global::System.Web.UI.WebControls.Panel panelExito;

        protected global::System.Web.UI.WebControls.Panel PanelSecurity;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox txtPassword;

        protected global::System.Web.UI.WebControls.Label lblResponse;

        protected global::System.Web.UI.WebControls.Button btnRegister;

        protected global::System.Web.UI.WebControls.Panel pnlResultado;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor lnkPopup;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
    }
}
