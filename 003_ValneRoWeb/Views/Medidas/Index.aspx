<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<Medida>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Medidas</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% var company = (Compañia)ViewData["Company"]; %>
    <h2>Medidas de <%: company.Nombre %></h2>
    <p><%: Html.ActionLink("Nueva", "Nueva", new { id = company.CompañiaId }) %></p>
    <table>
        <tr><th>Código</th><th>Nombre</th><th>Unidades</th><th>Fecha de alta</th><th>Fecha de baja</th><th></th></tr>
    <% foreach (var item in Model) { %>
        <tr>
            <td><%: item.Codigo %></td>
            <td><%: item.Nombre %></td>
            <td><%: item.Unidades %></td>
            <td><%: item.FechaAlta.ToShortDateString() %></td>
            <td><%: item.FechaBaja.HasValue ? item.FechaBaja.Value.ToShortDateString() : "" %></td>
            <td>
                <%: Html.ActionLink("Detalles", "Detalles", new { id = item.MedidaId }) %> |
                <%: Html.ActionLink("Editar", "Editar", new { id = item.MedidaId }) %> |
                <%: Html.ActionLink("Baja", "Baja", new { id = item.MedidaId }) %>
            </td>
        </tr>
    <% } %>
    </table>
</asp:Content>
