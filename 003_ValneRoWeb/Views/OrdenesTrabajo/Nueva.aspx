<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<OrdenTrabajo>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nueva orden de trabajo</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nueva orden de trabajo</h2>
    <% using (Html.BeginForm("GuardarNueva", "OrdenesTrabajo")) { %>
        <p>Servicio: <select id="ServicioId" name="ServicioId"></select> <%: Html.ValidationMessage("ServicioId") %></p>
        <div id="servicio"></div>
        <p>Inspector: <select id="UsuarioId" name="UsuarioId"></select> <%: Html.ValidationMessage("UsuarioId") %></p>
        <div id="inspector"></div>
        <p>Fecha: <%: Html.TextBox("Fecha", Model.Fecha) %></p>
        <p>Comentarios: <%: Html.TextArea("Comentarios", Model.Comentarios) %></p>
        <p><input type="submit" value="Guardar" /> <%: Html.ActionLink("Volver", "Index") %></p>
    <% } %>
    <script>
        // The choices and the details of the chosen service and inspector come from the
        // controller's JSON actions.
        var actions = "<%: Url.Content("~/OrdenesTrabajo/") %>";
        var none = "<%: Guid.Empty %>";

        function post(action, done) {
            var request = new XMLHttpRequest();
            request.open("POST", actions + action);
            request.onload = function () { done(JSON.parse(request.responseText)); };
            request.send();
        }

        function fill(select, action, key, text, selected) {
            post(action, function (items) {
                items.forEach(function (item) {
                    select.add(new Option(text(item), item[key], false, item[key] == selected));
                });
            });
        }

        function show(panel, label, text) {
            var line = document.createElement("p");
            line.textContent = label + ": " + text;
            panel.appendChild(line);
        }

        var servicio = document.getElementById("ServicioId");
        var inspector = document.getElementById("UsuarioId");
        fill(servicio, "GetServices", "ServicioId", function (s) { return s.Codigo; }, "<%: Model.ServicioId %>");
        fill(inspector, "GetInspectors", "UsuarioId", function (u) { return u.Nombre + " " + u.Apellidos; }, "<%: Model.UsuarioId %>");

        servicio.onchange = function () {
            var panel = document.getElementById("servicio");
            panel.innerHTML = "";
            if (servicio.value == none) return;
            post("GetClientByServiceId/" + servicio.value, function (c) { show(panel, "Cliente", c.Nombre + " " + c.Apellidos); });
            post("GetAddressByServiceId/" + servicio.value, function (d) { show(panel, "Dirección", d.Nombre + ", " + d.CodigoPostal + " " + d.Poblacion + " (" + d.Provincia + ")"); });
            post("GetCompanyByServiceId/" + servicio.value, function (c) { show(panel, "Compañía", c.Nombre); });
            post("GetMeasureByServiceId/" + servicio.value, function (m) { show(panel, "Medida", m.Nombre + " (" + m.Unidades + ")"); });
        };

        inspector.onchange = function () {
            var panel = document.getElementById("inspector");
            panel.innerHTML = "";
            if (inspector.value == none) return;
            post("GetInspectorById/" + inspector.value, function (u) { show(panel, "Inspector", u.Codigo + " - " + u.NombreUsuario); });
        };
    </script>
</asp:Content>
