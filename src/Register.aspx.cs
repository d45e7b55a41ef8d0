/*
 * Code-behind for a registration form. On save, once the page's validators pass, the values of the
 * form controls are copied into one RegisterEntities and handed to AccessData.Set_Register, and a
 * modal popup shows only when that call reports success. A separate clear handler resets the same
 * set of controls through ClearControls. The two lists of fields must be kept in step when a field
 * is added or removed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Capatilityweek.AccessData;

namespace Capatilityweek
{
    public partial class Register: System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Once the page's validators pass, copies every form field into one RegisterEntities row
        /// and saves it through AccessData; the confirmation popup appears only when Set_Register
        /// returns true, and on false nothing is shown.
        /// </summary>
        protected void txtSave_Click(object sender, EventArgs e)
        {
            // When any validator on the page fails, the handler returns before reading a field, so
            // nothing is saved and no popup appears.
            if (!Page.IsValid) return;
            RegisterEntities entrada = new RegisterEntities();

            // Checkboxes are stored as booleans, and drop-downs as SelectedValue, which is the
            // item's value and not its display text.
            entrada.bitAttending = chkAttending.Checked;
            entrada.vchType = ddlType.SelectedValue;
            // Both branches give the box's text unchanged, so the value is stored as typed,
            // surrounding spaces included. The same holds for each text field below.
            entrada.vchFisrtName = txtFistName.Text == "" ? "" : txtFistName.Text;
            entrada.vchFamilyName = txtFamilyName.Text == "" ? "" : txtFamilyName.Text;
            entrada.vchParticipantType = ddlParticipantType.SelectedValue;
            entrada.vchUnit = txtSegment.Text == "" ? "" : txtSegment.Text;
            entrada.vchAssociateCost = txtAssociateCost.Text == "" ? "" : txtAssociateCost.Text;
            entrada.vchSiteCode = txtSiteCode.Text == "" ? "" : txtSiteCode.Text;
            entrada.vchTel = txtTel.Text == "" ? "" : txtTel.Text;
            entrada.vchMobile = txtMobile.Text == "" ? "" : txtMobile.Text;
            entrada.vchCompanyMail = txtMail.Text == "" ? "" : txtMail.Text;
            entrada.vchSpecialDietary = ddlSpecialDietary.SelectedValue;
            entrada.bitDinner2Sep = chkCelebratingSep2014.Checked;
            entrada.vchAirline = txtAirlineArrival.Text == "" ? "" : txtAirlineArrival.Text;
            entrada.vchFligthNoArrival = txtFlightArrival.Text == "" ? "" : txtFlightArrival.Text;
            entrada.vchOriginArrival = txtOrigenArrival.Text == "" ? "" : txtOrigenArrival.Text;
            // Only the four date conversions can throw FormatException here. Convert.ToDateTime
            // uses the current culture, so "03/04/2014" becomes either March 4 or April 3,
            // depending on the server's day and month order.
            try
            {
                // An empty date box is stored as 01/01/1900 rather than left unset; non-empty text
                // that Convert.ToDateTime cannot parse saves nothing and leaves the form as typed. The
                // same rule applies to the other three dates.
                entrada.datDateArrival = txtDateArrival.Text == "" ? Convert.ToDateTime("01/01/1900") : Convert.ToDateTime(txtDateArrival.Text);
                entrada.vchTimeArrival = txtTimeArrivalH.Text == "" ? "" : txtTimeArrivalH.Text;
                entrada.vchDestinationArrival = txtDestinationArrival.Text == "" ? "" : txtDestinationArrival.Text;
                entrada.datDateDepature = txtDateDepature.Text == "" ? Convert.ToDateTime("01/01/1900") : Convert.ToDateTime(txtDateDepature.Text);
                entrada.vchAirlineDepature = txtAirlineDepature.Text == "" ? "" : txtAirlineDepature.Text;
                entrada.vchOriginDepature = txtOriginDepature.Text == "" ? "" : txtOriginDepature.Text;
                entrada.vchTimeDepature = txtTimeDepatureH.Text == "" ? "" : txtTimeDepatureH.Text;
                entrada.vchFilgthNoDepature = txtFligthDepature.Text == "" ? "" : txtFligthDepature.Text;
                entrada.vchDestinationDepature = txtDestinationDepature.Text == "" ? "" : txtDestinationDepature.Text;
                entrada.vchRoomPreference = ddlRoomPrefe.SelectedValue;
                entrada.datCheckInDate = txtDateCheckIn.Text == "" ? Convert.ToDateTime("01/01/1900") : Convert.ToDateTime(txtDateCheckIn.Text);
                entrada.datCheckOutDate = txtCheckOutDate.Text == "" ? Convert.ToDateTime("01/01/1900") : Convert.ToDateTime(txtCheckOutDate.Text);
            }
            catch (FormatException)
            {
                // Only FormatException is caught. An exception from Set_Register falls outside
                // this try and propagates.
                return;
            }

            // A new AccessData is created on each click, so no data-access state carries over
            // between requests.
            AccessData.AccessData oFunction = new AccessData.AccessData();

            if (oFunction.Set_Register(entrada))
            {
                // After a successful save the form still holds its values. Resetting them is left
                // to the Clear button.
                ModalPopupExtender1.Show();
            }
        }

      /// <summary>
      /// Resets exactly the controls that txtSave_Click reads: checkboxes are unchecked, text boxes
      /// are emptied and drop-downs go back to their first item.
      /// </summary>
      public void ClearControls()
        {
             chkAttending.Checked=false;
            ddlType.SelectedIndex=0;
            txtFistName.Text="";
            txtFamilyName.Text="";
            ddlParticipantType.SelectedIndex=0;
            txtSegment.Text="";
            txtAssociateCost.Text="";
            txtSiteCode.Text="";
            txtTel.Text="";
            txtMobile.Text="";
            txtMail.Text="";
            ddlSpecialDietary.SelectedIndex=0;
            chkCelebratingSep2014.Checked=false;
            txtAirlineArrival.Text="";
            txtFlightArrival.Text="";
            txtOrigenArrival.Text="";
            // A date box emptied here is saved as 01/01/1900 if Save is pressed next.
            txtDateArrival.Text="";
            txtTimeArrivalH.Text="";
            txtDestinationArrival.Text="";
            txtDateDepature.Text="";
            txtAirlineDepature.Text="";
            txtOriginDepature.Text="";
            txtTimeDepatureH.Text="";
            txtFligthDepature.Text="";
            txtDestinationDepature.Text="";
            ddlRoomPrefe.SelectedIndex=0;
            txtDateCheckIn.Text="";
            txtCheckOutDate.Text="";
        }

        /// <summary>
        /// Only resets the controls. No record is saved or removed.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
           ClearControls();
        }
    }
}
