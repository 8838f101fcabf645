<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Medida>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Medida</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Medida de <%: ((Compañia)ViewData["Company"]).Nombre %></h2>
    <p>Código: <%: Model.Codigo %></p>
    <p>Nombre: <%: Model.Nombre %></p>
    <p>Unidades: <%: Model.Unidades %></p>
    <p>Fecha de alta: <%: Model.FechaAlta.ToShortDateString() %></p>
    <p>Fecha de baja: <%: Model.FechaBaja.HasValue ? Model.FechaBaja.Value.ToShortDateString() : "" %></p>
    <p>Comentarios: <%: Model.Comentarios %></p>
    <p><%: Html.ActionLink("Editar", "Editar", new { id = Model.MedidaId }) %> | <%: Html.ActionLink("Volver", "Index", new { id = Model.CompañiaId }) %></p>
</asp:Content>
