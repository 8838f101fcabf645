<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<OrdenTrabajo>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Órdenes de trabajo</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Órdenes de trabajo</h2>
    <p><%: Html.ActionLink("Nueva", "Nueva") %></p>
    <table>
        <tr><th>Fecha</th><th>Fecha de lectura</th><th>Cantidad</th><th>Comentarios</th><th></th></tr>
    <% foreach (var item in Model) { %>
        <tr>
            <td><%: item.Fecha.ToShortDateString() %></td>
            <td><%: item.FechaLectura %></td>
            <td><%: item.Cantidad %></td>
            <td><%: item.Comentarios %></td>
            <td>
                <%: Html.ActionLink("Detalles", "Detalles", new { id = item.OrdenTrabajoId }) %> |
                <%: Html.ActionLink("Editar", "Editar", new { id = item.OrdenTrabajoId }) %> |
                <%: Html.ActionLink("Eliminar", "Eliminar", new { id = item.OrdenTrabajoId }) %>
            </td>
        </tr>
    <% } %>
    </table>
</asp:Content>
