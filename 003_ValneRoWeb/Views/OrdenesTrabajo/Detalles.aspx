<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OrdenTrabajo>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Orden de trabajo</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Orden de trabajo</h2>
    <p>Fecha: <%: Model.Fecha.ToShortDateString() %></p>
    <p>Fecha de lectura: <%: Model.FechaLectura %></p>
    <p>Cantidad: <%: Model.Cantidad %></p>
    <p>Comentarios: <%: Model.Comentarios %></p>
    <p><%: Html.ActionLink("Editar", "Editar", new { id = Model.OrdenTrabajoId }) %> | <%: Html.ActionLink("Volver", "Index") %></p>
</asp:Content>
