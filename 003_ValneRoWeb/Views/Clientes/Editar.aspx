<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Cliente>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar cliente</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar cliente</h2>
    <% using (Html.BeginForm("Guardar", "Clientes")) { %>
        <% Html.RenderPartial("Formulario", Model); %>
    <% } %>
</asp:Content>
