<%@ Page Language="C#" CodeFile="Customers.aspx.cs" Inherits="Customers" %>
<!DOCTYPE html>
<html>
<head><title><%= SEOTitle() %></title></head>
<body>
<form id="form1" runat="server">
<h1><%= SEOTitle() %></h1>
<asp:Repeater ID="CustomerList" runat="server">
<HeaderTemplate><table>
<tr><th>code</th><th>name</th></tr>
</HeaderTemplate>
<ItemTemplate><tr><td><%# Eval("cCusCode") %></td><td><%# Eval("cCusName") %></td></tr>
</ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
</form>
</body>
</html>
