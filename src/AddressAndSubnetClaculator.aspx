<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddressAndSubnetClaculator.cs" Inherits="IPAddressCalculator.AddressAndSubnetClaculator" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>IP Address and Subnet Calculator</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>IP address: <asp:TextBox ID="txtIPAddress" runat="server" /></p>
        <p>Prefix length (0 to 32): <asp:TextBox ID="txtNetMask" runat="server" /></p>
        <p><asp:Button ID="btnCalculate" runat="server" Text="Calculate" OnClick="btnCalculate_Click" /></p>
        <p><asp:Label ID="lblError" runat="server" EnableViewState="false" /></p>
        <p><asp:Label ID="lblSubnet" runat="server" /></p>
        <p><asp:Label ID="lblNetWork" runat="server" /></p>
        <p><asp:Label ID="lblBroadCast" runat="server" /></p>
    </form>
</body>
</html>
