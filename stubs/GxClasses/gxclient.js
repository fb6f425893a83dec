/* Stand-in for GeneXus's browser scripts: draws the grids and the chart user controls from the page's hidden fields
   and runs user events (gx.evt.execEvt). Plain script, no external loads. */
var gx = {
  val: function (id) {
    var e = document.getElementById(id) || document.getElementsByName(id)[0];
    return e ? e.value : "";
  },
  json: function (id) {
    try { return JSON.parse(gx.val(id) || "null"); } catch (e) { return null; }
  },
  el: function (tag, text, parent) {
    var e = document.createElement(tag);
    if (text !== undefined && text !== null) e.textContent = text;
    if (parent) parent.appendChild(e);
    return e;
  },
  evt: {
    execEvt: function (name) {
      var h = document.getElementById("_EventName") || document.getElementsByName("_EventName")[0];
      if (h) h.value = name;
      document.forms[0].submit();
    }
  },
  drawGrid: function (base) {
    var div = document.getElementById(base + "ContainerDiv"), grid = gx.json(base + "ContainerData");
    if (!div || !grid) return;
    var table = gx.el("table");
    table.className = grid.Class || "";
    (grid.Rows || []).forEach(function (row) {
      var tr = gx.el("tr", null, table);
      tr.className = row.Class || "";
      (row.Cells || []).forEach(function (cell) {
        if (cell.Visible == 0) return;
        var td = gx.el("td", cell.Value, tr);
        td.id = cell.Name;
        td.setAttribute("style", cell.Style || "");
      });
    });
    div.innerHTML = "";
    div.appendChild(table);
  },
  drawChart: function (div) {
    var name = div.getAttribute("data-gx-uc"), data = gx.json(div.getAttribute("data-gx-data")) || {};
    var cats = data.Categories || [];
    div.innerHTML = "";
    gx.el("h3", gx.val(name + "_Title"), div);
    gx.el("small", gx.val(name + "_Type"), div);
    (data.Series || []).forEach(function (s) {
      var vals = s.Values || [], max = Math.max.apply(null, vals.concat([1]));
      var table = gx.el("table", null, div);
      gx.el("caption", s.Name, table);
      cats.forEach(function (c, i) {
        var tr = gx.el("tr", null, table), v = vals[i] || 0;
        gx.el("td", c, tr);
        gx.el("td", String(v), tr);
        var bar = gx.el("div", null, gx.el("td", null, tr));
        bar.setAttribute("style", "background:#4682b4;height:1em;width:" + Math.round(200 * v / max) + "px");
      });
    });
  }
};
document.addEventListener("DOMContentLoaded", function () {
  var hidden = document.querySelectorAll("input[type=hidden]");
  for (var i = 0; i < hidden.length; i++) {
    var n = hidden[i].name || hidden[i].id;
    if (/ContainerData$/.test(n)) gx.drawGrid(n.substring(0, n.length - "ContainerData".length));
  }
  var charts = document.querySelectorAll("div[data-gx-uc]");
  for (var j = 0; j < charts.length; j++) gx.drawChart(charts[j]);
});
