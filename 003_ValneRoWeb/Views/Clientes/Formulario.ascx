<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Cliente>" %>
<%: Html.ValidationSummary(true) %>
<%: Html.Hidden("ClienteId", Model.ClienteId) %>
<%: Html.Hidden("FechaAlta", Model.FechaAlta) %>
<%: Html.Hidden("FechaBaja", Model.FechaBaja) %>
<p>Código: <%: Html.TextBox("Codigo", Model.Codigo) %> <%: Html.ValidationMessage("Codigo") %></p>
<p>Nombre: <%: Html.TextBox("Nombre", Model.Nombre) %> <%: Html.ValidationMessage("Nombre") %></p>
<p>Apellidos: <%: Html.TextBox("Apellidos", Model.Apellidos) %> <%: Html.ValidationMessage("Apellidos") %></p>
<p><input type="submit" value="Guardar" /> <%: Html.ActionLink("Volver", "Index") %></p>
