<%@ Page Language="C#" AutoEventWireup="false" Inherits="Login.TWebForm1" %>
<html>
<body>
  <form runat="server">
    <asp:Button id="Button1" runat="server" Text="Sign in" />
  </form>
</body>
</html>
