<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Cliente>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Cliente</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Cliente</h2>
    <p>Código: <%: Model.Codigo %></p>
    <p>Nombre: <%: Model.Nombre %></p>
    <p>Apellidos: <%: Model.Apellidos %></p>
    <p>Fecha de alta: <%: Model.FechaAlta.ToShortDateString() %></p>
    <p>Fecha de baja: <%: Model.FechaBaja.HasValue ? Model.FechaBaja.Value.ToShortDateString() : "" %></p>
    <p><%: Html.ActionLink("Editar", "Editar", new { id = Model.ClienteId }) %> | <%: Html.ActionLink("Volver", "Index") %></p>
</asp:Content>
