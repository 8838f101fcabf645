<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<Cliente>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Clientes</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Clientes</h2>
    <p><%: Html.ActionLink("Nuevo", "Nuevo") %></p>
    <table>
        <tr><th>Código</th><th>Nombre</th><th>Apellidos</th><th>Fecha de alta</th><th>Fecha de baja</th><th></th></tr>
    <% foreach (var item in Model) { %>
        <tr>
            <td><%: item.Codigo %></td>
            <td><%: item.Nombre %></td>
            <td><%: item.Apellidos %></td>
            <td><%: item.FechaAlta.ToShortDateString() %></td>
            <td><%: item.FechaBaja.HasValue ? item.FechaBaja.Value.ToShortDateString() : "" %></td>
            <td>
                <%: Html.ActionLink("Detalles", "Detalles", new { id = item.ClienteId }) %> |
                <%: Html.ActionLink("Editar", "Editar", new { id = item.ClienteId }) %> |
                <%: Html.ActionLink("Baja", "Baja", new { id = item.ClienteId }) %>
            </td>
        </tr>
    <% } %>
    </table>
</asp:Content>
