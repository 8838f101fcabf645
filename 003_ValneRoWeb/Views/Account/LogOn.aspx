<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Iniciar sesión</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Iniciar sesión</h2>
    <%: Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <p>Nombre de usuario: <%: Html.TextBox("userName") %></p>
        <p>Contraseña: <%: Html.Password("password") %></p>
        <p><input type="submit" value="Iniciar sesión" /></p>
    <% } %>
</asp:Content>
