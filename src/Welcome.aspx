<%@ Page Language="C#" AutoEventWireup="false" Inherits="Welcome.TWebForm1" %>
<html>
<body>
  <form runat="server">
    <asp:Label id="Label1" runat="server" Text="Name:" />
    <asp:Label id="lbName" runat="server" /><br />
    <asp:Label id="lb" runat="server" Text="User data:" />
    <asp:Label id="lbUserData" runat="server" />
  </form>
</body>
</html>
