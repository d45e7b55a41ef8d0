<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Mail.aspx.cs" Inherits="Capatilityweek.Mail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Contact</title>
</head>
<body>
    <form id="formmail" runat="server">
        <p>Name: <asp:TextBox ID="txtNombre" runat="server" /></p>
        <p>E-mail: <asp:TextBox ID="txtCorreo" runat="server" /></p>
        <p>Message:<br /><asp:TextBox ID="txtMensaje" runat="server" TextMode="MultiLine" Rows="6" Columns="50" /></p>
        <asp:Button ID="Button1" runat="server" Text="Send" OnClick="Button1_Click" />
    </form>
</body>
</html>
