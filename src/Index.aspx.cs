/*
 * Runs the registration page in two stages, a code gate and then the form. On first load the form
 * (Principal) and panelExito are hidden, and btnRegister_Click swaps PanelSecurity for the form
 * when the code matches. txtSave_Click copies every control into a RegisterEntities, parsing the
 * four date boxes, and passes it to AccessData.Set_Register. On success it shows the modal popup
 * and returns the page to the code panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Capatilityweek
{
    public partial class Index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Visibility is kept in view state, so it is set only on the first request. Later
            // postbacks keep whatever the button handlers last chose.
            if (!IsPostBack)
            {
                Principal.Visible = false;
                panelExito.Visible = false;
            }
        }

        /// <summary>
        /// Nothing is saved unless the validators pass, every non-empty date box parses and
        /// Set_Register returns true. In each failing case the method returns without switching
        /// panels.
        /// </summary>
        protected void txtSave_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid) return;
            AccessData.RegisterEntities oRegisterEntities = new Capatilityweek.AccessData.RegisterEntities();
            oRegisterEntities.bitAttending = chkAttending.Checked;
            oRegisterEntities.vchType = ddlType.SelectedValue;
            // Each text box is copied as typed, so an empty box gives an empty string, the same as
            // the entity default.
            oRegisterEntities.vchFisrtName = txtFistName.Text == "" ? "" : txtFistName.Text;
            oRegisterEntities.vchFamilyName = txtFamilyName.Text == "" ? "" : txtFamilyName.Text;
            oRegisterEntities.vchParticipantType = ddlParticipantType.SelectedValue;
            oRegisterEntities.vchUnit = txtSegment.Text == "" ? "" : txtSegment.Text;
            oRegisterEntities.vchAssociateCost = txtAssociateCost.Text == "" ? "" : txtAssociateCost.Text;
            oRegisterEntities.vchSiteCode = txtSiteCode.Text == "" ? "" : txtSiteCode.Text;
            oRegisterEntities.vchTel = txtTel.Text == "" ? "" : txtTel.Text;
            oRegisterEntities.vchMobile = txtMobile.Text == "" ? "" : txtMobile.Text;
            oRegisterEntities.vchCompanyMail = txtMail.Text == "" ? "" : txtMail.Text;
            oRegisterEntities.vchSpecialDietary = ddlSpecialDietary.SelectedValue;
            oRegisterEntities.bitDinner2Sep = chkCelebratingSep2014.Checked;
            oRegisterEntities.vchAirline = txtAirlineArrival.Text == "" ? "" : txtAirlineArrival.Text;
            oRegisterEntities.vchFligthNoArrival = txtFlightArrival.Text == "" ? "" : txtFlightArrival.Text;
            oRegisterEntities.vchOriginArrival = txtOrigenArrival.Text == "" ? "" : txtOrigenArrival.Text;
            try
            {
                // An empty date box gets the same fixed default date the entity constructor uses.
                // Non-empty text goes through Convert.ToDateTime with the server's current
                // culture, so which position is read as the day and which as the month depends on
                // that culture.
                oRegisterEntities.datDateArrival = txtDateArrival.Text == "" ? Convert.ToDateTime("01/01/1900") : Convert.ToDateTime(txtDateArrival.Text);
                oRegisterEntities.vchTimeArrival = txtTimeArrivalH.Text == "" ? "" : txtTimeArrivalH.Text;
                oRegisterEntities.vchDestinationArrival = txtDestinationArrival.Text == "" ? "" : txtDestinationArrival.Text;
                oRegisterEntities.datDateDepature = txtDateDepature.Text == "" ? Convert.ToDateTime("01/01/1900") : Convert.ToDateTime(txtDateDepature.Text);
                oRegisterEntities.vchAirlineDepature = txtAirlineDepature.Text == "" ? "" : txtAirlineDepature.Text;
                oRegisterEntities.vchOriginDepature = txtOriginDepature.Text == "" ? "" : txtOriginDepature.Text;
                oRegisterEntities.vchTimeDepature = txtTimeDepatureH.Text == "" ? "" : txtTimeDepatureH.Text;
                oRegisterEntities.vchFilgthNoDepature = txtFligthDepature.Text == "" ? "" : txtFligthDepature.Text;
                oRegisterEntities.vchDestinationDepature = txtDestinationDepature.Text == "" ? "" : txtDestinationDepature.Text;
                oRegisterEntities.vchRoomPreference = ddlRoomPrefe.SelectedValue;
                oRegisterEntities.datCheckInDate = txtDateCheckIn.Text == "" ? Convert.ToDateTime("01/01/1900") : Convert.ToDateTime(txtDateCheckIn.Text);
                oRegisterEntities.datCheckOutDate = txtCheckOutDate.Text == "" ? Convert.ToDateTime("01/01/1900") : Convert.ToDateTime(txtCheckOutDate.Text);
            }
            catch (FormatException)
            {
                // One unparsable date ends the save: the entity is dropped, the database is not
                // called and no message is set.
                return;
            }

            #region "Invocando Método insert data register"
            AccessData.AccessData oAccessData = new Capatilityweek.AccessData.AccessData();
            // When false comes back, neither branch runs: the form stays visible with the entered
            // values still in it.
            if (oAccessData.Set_Register(oRegisterEntities))
            {
                // On success the page switches back to the code panel, so another registration
                // needs the code again. The form values are not cleared here.
                ModalPopupExtender1.Show();
                PanelSecurity.Visible = true;
                Principal.Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// Puts each control that txtSave_Click reads back to empty, and moves each dropdown back
        /// to its first item. Here only btnClear_Click calls it.
        /// </summary>
        public void ClearControls()
        {
            chkAttending.Checked = false;
            ddlType.SelectedIndex = 0;
            txtFistName.Text = "";
            txtFamilyName.Text = "";
            ddlParticipantType.SelectedIndex = 0;
            txtSegment.Text = "";
            txtAssociateCost.Text = "";
            txtSiteCode.Text = "";
            txtTel.Text = "";
            txtMobile.Text = "";
            txtMail.Text = "";
            ddlSpecialDietary.SelectedIndex = 0;
            chkCelebratingSep2014.Checked = false;
            txtAirlineArrival.Text = "";
            txtFlightArrival.Text = "";
            txtOrigenArrival.Text = "";
            txtDateArrival.Text = "";
            txtTimeArrivalH.Text = "";
            txtDestinationArrival.Text = "";
            txtDateDepature.Text = "";
            txtAirlineDepature.Text = "";
            txtOriginDepature.Text = "";
            txtTimeDepatureH.Text = "";
            txtFligthDepature.Text = "";
            txtDestinationDepature.Text = "";
            ddlRoomPrefe.SelectedIndex = 0;
            txtDateCheckIn.Text = "";
            txtCheckOutDate.Text = "";
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearControls();
        }
        protected void btnRegister_Click(object sender, EventArgs e)
        {
            // The entered text must equal one fixed code exactly, case included, and that is the
            // only check before the form is shown.
            if (txtPassword.Text == "<ACCESS_CODE>")
            {
                Principal.Visible = true;
                PanelSecurity.Visible = false;
            }
            else
            {
                // A wrong code shows the gate and hides the form, even if the form was already
                // open.
                PanelSecurity.Visible = true;
                Principal.Visible = false;
                lblResponse.Text = "Invalid code";
            }
        }

        protected void OkButton_Click(object sender, EventArgs e)
        {
            // Only closes the popup. The panels stay as txtSave_Click left them.
            ModalPopupExtender1.Hide();
        }
    }
}
