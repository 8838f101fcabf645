<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Medida>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar medida</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar medida de <%: ((Compañia)ViewData["Company"]).Nombre %></h2>
    <% using (Html.BeginForm("Guardar", "Medidas")) { %>
        <% Html.RenderPartial("Formulario", Model); %>
    <% } %>
</asp:Content>
