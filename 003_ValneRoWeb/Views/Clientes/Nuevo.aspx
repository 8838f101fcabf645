<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Cliente>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo cliente</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo cliente</h2>
    <% using (Html.BeginForm("GuardarNuevo", "Clientes")) { %>
        <% Html.RenderPartial("Formulario", Model); %>
    <% } %>
</asp:Content>
