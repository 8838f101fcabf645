<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OrdenTrabajo>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar orden de trabajo</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar orden de trabajo</h2>
    <% using (Html.BeginForm("Guardar", "OrdenesTrabajo")) { %>
        <%: Html.ValidationSummary() %>
        <%: Html.Hidden("OrdenTrabajoId", Model.OrdenTrabajoId) %>
        <%: Html.Hidden("UsuarioId", Model.UsuarioId) %>
        <%: Html.Hidden("ServicioId", Model.ServicioId) %>
        <p>Fecha: <%: Html.TextBox("Fecha", Model.Fecha) %></p>
        <p>Fecha de lectura: <%: Html.TextBox("FechaLectura", Model.FechaLectura) %></p>
        <p>Cantidad: <%: Html.TextBox("Cantidad", Model.Cantidad) %></p>
        <p>Comentarios: <%: Html.TextArea("Comentarios", Model.Comentarios) %></p>
        <p><input type="submit" value="Guardar" /> <%: Html.ActionLink("Volver", "Index") %></p>
    <% } %>
</asp:Content>
