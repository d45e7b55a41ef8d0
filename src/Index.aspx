<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="Capatilityweek.Index" ValidateRequest="false" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Event registration</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/blank.gif" AlternateText="" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:Panel ID="PanelSecurity" runat="server">
                <asp:Label ID="Label1" runat="server" Text="Access code" />
                <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
                <asp:Button ID="btnRegister" runat="server" Text="Enter" OnClick="btnRegister_Click" />
                <asp:Label ID="lblResponse" runat="server" />
            </asp:Panel>
            <div id="Principal" runat="server">
                <table>
                <tr><td>Attending</td><td><asp:CheckBox ID="chkAttending" runat="server" /></td></tr>
                <tr><td>Type</td><td><asp:DropDownList ID="ddlType" runat="server">
                    <asp:ListItem>Employee</asp:ListItem><asp:ListItem>Partner</asp:ListItem><asp:ListItem>Customer</asp:ListItem>
                </asp:DropDownList></td></tr>
                <tr><td>First name</td><td><asp:TextBox ID="txtFistName" runat="server" /></td></tr>
                <tr><td>Family name</td><td><asp:TextBox ID="txtFamilyName" runat="server" /></td></tr>
                <tr><td>Companion type</td><td><asp:DropDownList ID="ddlType2" runat="server">
                    <asp:ListItem>None</asp:ListItem><asp:ListItem>Spouse</asp:ListItem><asp:ListItem>Guest</asp:ListItem>
                </asp:DropDownList></td></tr>
                <tr><td>Companion first name</td><td><asp:TextBox ID="txtFirstName2" runat="server" /></td></tr>
                <tr><td>Companion family name</td><td><asp:TextBox ID="txtFamilyName2" runat="server" /></td></tr>
                <tr><td>Participant type</td><td><asp:DropDownList ID="ddlParticipantType" runat="server">
                    <asp:ListItem>Attendee</asp:ListItem><asp:ListItem>Speaker</asp:ListItem><asp:ListItem>Organizer</asp:ListItem>
                </asp:DropDownList></td></tr>
                <tr><td>Segment</td><td><asp:TextBox ID="txtSegment" runat="server" /></td></tr>
                <tr><td>Associate cost</td><td><asp:TextBox ID="txtAssociateCost" runat="server" /></td></tr>
                <tr><td>Site code</td><td><asp:TextBox ID="txtSiteCode" runat="server" /></td></tr>
                <tr><td>Office phone</td><td><asp:TextBox ID="txtTel" runat="server" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtTel" Mask="(999)999-9999" /></td></tr>
                <tr><td>Mobile</td><td><asp:TextBox ID="txtMobile" runat="server" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtMobile" Mask="(999)999-9999" /></td></tr>
                <tr><td>Company e-mail</td><td><asp:TextBox ID="txtMail" runat="server" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtMail" ErrorMessage="Invalid e-mail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
                <tr><td>Special dietary</td><td><asp:DropDownList ID="ddlSpecialDietary" runat="server">
                    <asp:ListItem>None</asp:ListItem><asp:ListItem>Vegetarian</asp:ListItem><asp:ListItem>Vegan</asp:ListItem><asp:ListItem>Other</asp:ListItem>
                </asp:DropDownList> Other: <asp:TextBox ID="txtOtherSpecifi" runat="server" /></td></tr>
                <tr><td>Dinner on 2 September</td><td><asp:CheckBox ID="chkCelebratingSep2014" runat="server" /></td></tr>
                <tr><th colspan="2">Arrival</th></tr>
                <tr><td>Date</td><td><asp:TextBox ID="txtDateArrival" runat="server" />
                    <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtDateArrival" /></td></tr>
                <tr><td>Time</td><td><asp:TextBox ID="txtTimeArrivalH" runat="server" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender4" runat="server" TargetControlID="txtTimeArrivalH" Mask="99:99" /></td></tr>
                <tr><td>Airline</td><td><asp:TextBox ID="txtAirlineArrival" runat="server" /></td></tr>
                <tr><td>Flight no.</td><td><asp:TextBox ID="txtFlightArrival" runat="server" /></td></tr>
                <tr><td>Origin</td><td><asp:TextBox ID="txtOrigenArrival" runat="server" /></td></tr>
                <tr><td>Destination</td><td><asp:TextBox ID="txtDestinationArrival" runat="server" /></td></tr>
                <tr><th colspan="2">Departure</th></tr>
                <tr><td>Date</td><td><asp:TextBox ID="txtDateDepature" runat="server" />
                    <ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtDateDepature" /></td></tr>
                <tr><td>Time</td><td><asp:TextBox ID="txtTimeDepatureH" runat="server" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtTimeDepatureH" Mask="99:99" /></td></tr>
                <tr><td>Airline</td><td><asp:TextBox ID="txtAirlineDepature" runat="server" /></td></tr>
                <tr><td>Flight no.</td><td><asp:TextBox ID="txtFligthDepature" runat="server" /></td></tr>
                <tr><td>Origin</td><td><asp:TextBox ID="txtOriginDepature" runat="server" /></td></tr>
                <tr><td>Destination</td><td><asp:TextBox ID="txtDestinationDepature" runat="server" /></td></tr>
                <tr><td>Transfer required</td><td><asp:CheckBox ID="chkTransferRequired" runat="server" /></td></tr>
                <tr><th colspan="2">Hotel</th></tr>
                <tr><td>Room preference</td><td><asp:DropDownList ID="ddlRoomPrefe" runat="server">
                    <asp:ListItem>Single</asp:ListItem><asp:ListItem>Double</asp:ListItem><asp:ListItem>Shared</asp:ListItem>
                </asp:DropDownList></td></tr>
                <tr><td>Check-in date</td><td><asp:TextBox ID="txtDateCheckIn" runat="server" />
                    <ajaxToolkit:CalendarExtender ID="CalendarExtender3" runat="server" TargetControlID="txtDateCheckIn" /></td></tr>
                <tr><td>Check-out date</td><td><asp:TextBox ID="txtCheckOutDate" runat="server" />
                    <ajaxToolkit:CalendarExtender ID="CalendarExtender4" runat="server" TargetControlID="txtCheckOutDate" /></td></tr>
                </table>
                <asp:Button ID="txtSave" runat="server" Text="Save" OnClick="txtSave_Click" />
                <asp:Button ID="btnClear" runat="server" Text="Clear" OnClick="btnClear_Click" CausesValidation="false" />
            </div>
            <asp:Panel ID="panelExito" runat="server">Registration saved.</asp:Panel>
            <a id="lnkPopup" runat="server"></a>
            <asp:Panel ID="pnlResultado" runat="server">
                <asp:Label ID="Label2" runat="server" Text="Your registration has been saved." />
                <asp:Button ID="btnCancel" runat="server" Text="OK" OnClick="OkButton_Click" CausesValidation="false" />
            </asp:Panel>
            <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="lnkPopup" PopupControlID="pnlResultado" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Image ID="Image2" runat="server" ImageUrl="~/Images/blank.gif" AlternateText="" />
    </form>
</body>
</html>
