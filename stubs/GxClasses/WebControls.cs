// Stand-in for GeneXus's runtime (gxclasses): GeneXus.WebControls, the HTML writers (GxWebStd), the form, combo boxes
// and the grid (GXWebGrid/GXWebColumn/GXWebRow) with its JSON, drawn in the browser by gxclient.js.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.WebControls
{
   public static class GxWebStd
   {
      static string clientScript;

      static string E( string s ) { return HttpUtility.HtmlAttributeEncode( s ?? "" ).Replace( ">", "&gt;" ); }

      static string Attr( string name, string value )
      {
         return String.IsNullOrEmpty( value ) ? "" : " " + name + "=\"" + E( value ) + "\"";
      }

      static string Hidden( int visible ) { return visible == 0 ? " style=\"display:none\"" : ""; }

      public static void gx_html_headers( IGxContext context, GXWebForm form )
      {
         if ( clientScript == null )
            using ( StreamReader r = new StreamReader( typeof( GxWebStd ).Assembly.GetManifestResourceStream( "gxclient.js" ) ) )
               clientScript = r.ReadToEnd( );
         StringBuilder sb = new StringBuilder( "<!DOCTYPE html><html><head><meta charset=\"utf-8\">" );
         for ( int i = 1; i <= form.Metaequiv.ItemCount; i++ )
            sb.Append( "<meta" + Attr( "http-equiv", form.Metaequiv.getItemValue( i ) ) + Attr( "content", form.Metaequiv.getItemText( i ) ) + ">" );
         sb.Append( form.Headerrawhtml ).Append( "<script>" ).Append( clientScript ).Append( "</script></head>" );
         context.WriteHtmlText( sb.ToString( ) );
      }

      public static void gx_table_start( IGxContext context, string id, string name, string html, string cls, int border, string align, string tooltip, int cellpadding, int cellspacing, string style, string rules, int fixedLayout )
      {
         context.WriteHtmlText( "<table" + Attr( "id", id ) + Attr( "class", cls ) + " border=\"" + border + "\"" + Attr( "align", align ) + Attr( "title", tooltip )
            + " cellpadding=\"" + cellpadding + "\" cellspacing=\"" + cellspacing + "\"" + Attr( "style", ( style ?? "" ).Trim( ) + ( fixedLayout == 1 ? "table-layout:fixed;" : "" ) )
            + Attr( "rules", rules ) + ( String.IsNullOrEmpty( html ) ? "" : " " + html ) + ">" );
      }

      public static void gx_hidden_field( IGxContext context, string name, string value )
      {
         context.WriteHtmlText( "<input type=\"hidden\" id=\"" + E( name ) + "\" name=\"" + E( name ) + "\" value=\"" + E( value ) + "\">" );
      }

      public static void gx_msg_list( IGxContext context )
      {
         StringBuilder sb = new StringBuilder( "<div id=\"gxErrorViewer\">" );
         for ( int i = 1; i <= context.GX_msglist.ItemCount; i++ )
            sb.Append( "<span>" + HttpUtility.HtmlEncode( context.GX_msglist.getItemText( i ) ) + "</span>" );
         context.WriteHtmlText( sb.Append( "</div>" ).ToString( ) );
      }

      public static void gx_label_ctrl( IGxContext context, string ctrlName, string caption, string cls )
      {
         context.WriteHtmlText( "<span" + Attr( "id", ctrlName ) + Attr( "class", cls ) + ">" + HttpUtility.HtmlEncode( caption ) + "</span>" );
      }

      public static void gx_button_ctrl( IGxContext context, string ctrlName, string caption, int visible, string jsonclick )
      {
         context.WriteHtmlText( "<input type=\"button\"" + Attr( "id", ctrlName ) + Attr( "name", ctrlName ) + " value=\"" + E( caption ) + "\""
            + Attr( "onclick", jsonclick ) + Hidden( visible ) + ">" );
      }

      public static void gx_single_line_edit( IGxContext context, string ctrlName, string value, int length, int visible, int enabled, string jsonclick )
      {
         context.WriteHtmlText( "<input type=\"text\"" + Attr( "id", ctrlName ) + Attr( "name", ctrlName ) + " value=\"" + E( value ) + "\" size=\"" + length
            + "\" maxlength=\"" + length + "\"" + ( enabled == 0 ? " readonly" : "" ) + Attr( "onclick", jsonclick ) + Hidden( visible ) + ">" );
      }

      public static void gx_combobox_ctrl( IGxContext context, GXCombobox combo, string ctrlName, string currentValue, int visible, string jsonclick )
      {
         StringBuilder sb = new StringBuilder( "<select" + Attr( "id", ctrlName ) + ( combo.Enabled == 0 ? " disabled" : Attr( "name", ctrlName ) )
            + Attr( "onclick", jsonclick ) + Hidden( visible ) + ">" );
         for ( int i = 1; i <= combo.ItemCount; i++ )
            sb.Append( "<option value=\"" + E( combo.getItemValue( i ) ) + "\"" + ( StringUtil.StrCmp( combo.getItemValue( i ), currentValue ) == 0 ? " selected" : "" )
               + ">" + HttpUtility.HtmlEncode( combo.getItemText( i ) ) + "</option>" );
         sb.Append( "</select>" );
         if ( combo.Enabled == 0 )
            sb.Append( "<input type=\"hidden\" name=\"" + E( ctrlName ) + "\" value=\"" + E( currentValue ) + "\">" );
         context.WriteHtmlText( sb.ToString( ) );
      }
   }

   public class GXWebForm
   {
      public GXWebForm( ) { Metaequiv = new GXCombobox( ); Headerrawhtml = ""; Internalname = ""; }
      public string Headerrawhtml { get; set; }
      public GXCombobox Metaequiv { get; private set; }
      public string Internalname { get; set; }
   }

   public class GXCombobox
   {
      List<string[]> items = new List<string[]>( );

      public GXCombobox( ) { Enabled = 1; Name = ""; WebTags = ""; CurrentValue = ""; }
      public int Enabled { get; set; }
      public string Name { get; set; }
      public string WebTags { get; set; }
      public string CurrentValue { get; set; }

      public void removeAllItems( ) { items.Clear( ); }

      public void addItem( string value, string text, int idx )
      {
         if ( idx == 0 )
            items.Add( new string[] { value, text } );
         else
            items.Insert( idx - 1, new string[] { value, text } );
      }

      public int ItemCount { get { return items.Count; } }
      public string getItemValue( int i ) { return items[i - 1][0]; }
      public string getItemText( int i ) { return items[i - 1][1]; }
   }

   public class GXWebGrid
   {
      IGxContext context;
      int wrapped;
      Dictionary<string, object> props = new Dictionary<string, object>( );
      List<object> columns = new List<object>( );
      internal List<GXWebRow> rows = new List<GXWebRow>( );

      public GXWebGrid( IGxContext context ) { this.context = context; }

      public int PageSize { get; set; }
      public void SetIsFreestyle( bool b ) { Freestyle = b; }
      internal bool Freestyle { get; private set; }
      public void SetWrapped( int w ) { wrapped = w; }
      public int GetWrapped( ) { return wrapped; }
      internal IGxContext Context { get { return context; } }

      public void AddObjectProperty( string name, string value ) { props[name] = value; }

      public void AddColumnProperties( GXWebColumn col ) { columns.Add( col.props ); }

      public void AddRow( GXWebRow row ) { rows.Add( row ); }

      public void CloseTag( string tag )
      {
         if ( wrapped == 1 )
            context.WriteHtmlText( tag == "row" ? "</tr>" : "</td>" );
      }

      internal object GetJSONObject( )
      {
         Dictionary<string, object> grid = new Dictionary<string, object>( props );
         grid["Columns"] = columns;
         List<object> rowList = new List<object>( );
         foreach ( GXWebRow r in rows )
            rowList.Add( new Dictionary<string, object> { { "Class", r.Class }, { "Cells", r.cells } } );
         grid["Rows"] = rowList;
         return grid;
      }

      public string ToJavascriptSource( ) { return GxJson.Serialize( GetJSONObject( ) ); }

      public string GridValuesHidden( )
      {
         List<object> values = new List<object>( );
         foreach ( GXWebRow r in rows )
         {
            List<object> cells = new List<object>( );
            foreach ( Dictionary<string, object> c in r.cells )
               cells.Add( c["Value"] );
            values.Add( cells );
         }
         return GxJson.Serialize( values );
      }
   }

   public class GXWebColumn
   {
      internal Dictionary<string, object> props = new Dictionary<string, object>( );

      /// <summary>
      /// isAjax is ignored here; every column is a plain property bag serialized to JSON.
      /// </summary>
      public static GXWebColumn GetNew( bool isAjax ) { return new GXWebColumn( ); }

      public void AddObjectProperty( string name, string value ) { props[name] = value; }
   }

   public class GXWebRow
   {
      GXWebGrid grid;
      internal string Class = "";
      internal List<Dictionary<string, object>> cells = new List<Dictionary<string, object>>( );

      public static GXWebRow GetNew( IGxContext context, GXWebGrid grid ) { return new GXWebRow { grid = grid }; }

      bool Wrapped { get { return grid != null && grid.GetWrapped( ) == 1; } }

      public void AddColumnProperties( string type, int n, bool isAjax, string a, string b )
      {
         if ( type == "cell" && Wrapped )
            grid.Context.WriteHtmlText( "<td" + b + ">" );
      }

      public void AddColumnProperties( string type, int n, bool isAjax, string a, string cls, string c )
      {
         if ( type == "row" )
            Class = cls;
      }

      public void AddColumnProperties( string type, int n, bool isAjax, object[] props )
      {
         // Only "edit" cells are kept in this stub, so other kinds of grid controls add nothing to
         // the row or its JSON.
         if ( type != "edit" )
            return;
         int o = props.Length - 28;   // 29 items when props[2] is the formatted value
         Dictionary<string, object> cell = new Dictionary<string, object> {
            { "Name", (string)props[0] }, { "Value", (string)props[1] }, { "Style", (string)props[11 + o] }, { "Visible", Convert.ToInt32( props[13 + o] ) } };
         cells.Add( cell );
         if ( Wrapped && (int)cell["Visible"] != 0 )
            grid.Context.WriteHtmlText( "<span id=\"" + HttpUtility.HtmlAttributeEncode( (string)props[0] ) + "\" style=\"" + HttpUtility.HtmlAttributeEncode( (string)cell["Style"] )
               + "\">" + HttpUtility.HtmlEncode( (string)props[1] ) + "</span>" );
      }
   }
}
