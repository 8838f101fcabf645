<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Medida>" %>
<%: Html.Hidden("MedidaId", Model.MedidaId) %>
<%: Html.Hidden("CompañiaId", Model.CompañiaId) %>
<%: Html.Hidden("FechaAlta", Model.FechaAlta) %>
<%: Html.Hidden("FechaBaja", Model.FechaBaja) %>
<p>Código: <%: Html.TextBox("Codigo", Model.Codigo) %> <%: Html.ValidationMessage("Codigo") %></p>
<p>Nombre: <%: Html.TextBox("Nombre", Model.Nombre) %> <%: Html.ValidationMessage("Nombre") %></p>
<p>Unidades: <%: Html.TextBox("Unidades", Model.Unidades) %> <%: Html.ValidationMessage("Unidades") %></p>
<p>Comentarios: <%: Html.TextArea("Comentarios", Model.Comentarios) %></p>
<p><input type="submit" value="Guardar" /> <%: Html.ActionLink("Volver", "Index", new { id = Model.CompañiaId }) %></p>
