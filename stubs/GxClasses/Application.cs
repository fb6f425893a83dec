// Stand-in for GeneXus's runtime (gxclasses): the request context (GeneXus.Application: IGxContext, GxContext, msglist,
// LocalUtil, HttpAjaxContext) of a Spanish application (dates DMY, 24 h, decimal point ".", thousands ",").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      LocalUtil localUtil { get; }
      HttpAjaxContext httpAjaxContext { get; }
      msglist GX_msglist { get; }
      short Gx_err { get; set; }
      string wjLoc { get; set; }
      short nUserReturn { get; set; }
      short wbGlbDoneStart { get; set; }
      HttpContext HttpContext { get; set; }
      string GetMessage( string id, string lang );
      string GetMessage( string id, object[] args );
      string GetLanguageProperty( string name );
      void WriteHtmlText( string s );
      void WriteHtmlTextNl( string s );
      void SetTheme( string theme );
      string GetRequestMethod( );
      bool isAjaxRequest( );
      string GetCssProperty( string prop, string value );
      string BuildHTMLColor( int color );
      IGxDataStore GetDataStore( string name );
      void CloseConnections( );
      void CommitDataStores( string callerName, params IDataStoreProvider[] providers );
   }

   public partial class GxContext : IGxContext
   {
      static readonly Dictionary<string, string> language = new Dictionary<string, string> {
         { "date_fmt", "DMY" }, { "time_fmt", "24" }, { "decimal_point", "." }, { "thousand_sep", "," } };
      static readonly Dictionary<string, string> messages = new Dictionary<string, string> {
         { "GXM_faildate", "Fecha no válida en {0}" }, { "GXM_badnum", "Número no válido en {0}" } };

      internal StringBuilder Buffer = new StringBuilder( );
      internal int AjaxMode;   // 0 page, 1 ajax call, 2 ajax event

      public GxContext( )
      {
         GX_msglist = new msglist( );
         httpAjaxContext = new HttpAjaxContext( );
         httpAjaxContext.Messages = GX_msglist;
         localUtil = new LocalUtil( DateTimeUtil.MapDateFormat( GetLanguageProperty( "date_fmt" ) ) );
         wjLoc = "";
      }

      public LocalUtil localUtil { get; private set; }
      public HttpAjaxContext httpAjaxContext { get; private set; }
      public msglist GX_msglist { get; private set; }
      public short Gx_err { get; set; }
      public string wjLoc { get; set; }
      public short nUserReturn { get; set; }
      public short wbGlbDoneStart { get; set; }
      public HttpContext HttpContext { get; set; }
      internal string Theme { get; private set; }

      /// <summary>
      /// This stub ignores lang, knows only two message ids and fills their {0} with a fixed
      /// phrase, while GeneXus looks the text up for the given language; any other id comes back
      /// unchanged.
      /// </summary>
      public string GetMessage( string id, string lang )
      {
         string text;
         return messages.TryGetValue( id, out text ) ? String.Format( text, "el campo" ) : id;
      }

      public string GetMessage( string id, object[] args )
      {
         string text;
         return String.Format( messages.TryGetValue( id, out text ) ? text : id, args );
      }

      public string GetLanguageProperty( string name )
      {
         string value;
         return language.TryGetValue( name, out value ) ? value : "";
      }

      public void WriteHtmlText( string s )
      {
         if ( ! isAjaxRequest( ) )
            Buffer.Append( s );
      }

      public void WriteHtmlTextNl( string s )
      {
         WriteHtmlText( s + "\n" );
      }

      public void SetTheme( string theme ) { Theme = theme; }

      public string GetRequestMethod( )
      {
         return HttpContext == null ? "GET" : HttpContext.Request.HttpMethod;
      }

      public bool isAjaxRequest( ) { return AjaxMode != 0; }

      public string GetCssProperty( string prop, string value ) { return value; }

      public string BuildHTMLColor( int color )
      {
         return "#" + (color & 0xFFFFFF).ToString( "X6" );
      }
   }

   public class msglist
   {
      internal List<string[]> Items = new List<string[]>( );   // text, attName

      public int DisplayMode { get; set; }

      /// <summary>
      /// The message type is dropped here, so every item is kept alike, while the GeneXus message
      /// list records each item's type.
      /// </summary>
      public void addItem( string text, int type, string attName )
      {
         Items.Add( new string[] { text, attName } );
      }

      public int ItemCount { get { return Items.Count; } }

      public string getItemText( int i ) { return Items[i - 1][0]; }
   }

   public class LocalUtil
   {
      int dateFmt;   // DateTimeUtil.MapDateFormat code of the language

      public LocalUtil( int dateFmt ) { this.dateFmt = dateFmt; }

      static DateTime Parse( string s, params string[] formats )
      {
         DateTime d;
         return DateTime.TryParseExact( s, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d ) ? d : DateTime.MinValue;
      }

      public DateTime ParseDTimeParm( string s ) { return Parse( s, "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd" ); }

      public DateTime ParseDateParm( string s ) { return Parse( s, "yyyy-MM-dd" ); }

      // The date in the order of fmt (0 MDY, 1 DMY, 2 YMD), with a 2- or 4-digit year.
      static string DatePart( DateTime d, int fmt, string sep, bool longYear )
      {
         string y = longYear ? d.Year.ToString( "0000" ) : (d.Year % 100).ToString( "00" );
         string m = d.Month.ToString( "00" ), dd = d.Day.ToString( "00" );
         return fmt == 0 ? m + sep + dd + sep + y : fmt == 2 ? y + sep + m + sep + dd : dd + sep + m + sep + y;
      }

      public string TToC( DateTime dt, int lenDate, int lenTime, int ampm, int dateFmt, string dsep, string tsep, string dtsep )
      {
         if ( dt == DateTime.MinValue )
            return "";
         string time = ( ampm == 1 ? dt.ToString( "hh", CultureInfo.InvariantCulture ) : dt.Hour.ToString( "00" ) ) + tsep + dt.Minute.ToString( "00" );
         if ( lenTime >= 8 )
            time += tsep + dt.Second.ToString( "00" );
         if ( ampm == 1 )
            time += dt.Hour < 12 ? " AM" : " PM";
         return DatePart( dt, dateFmt, dsep, lenDate >= 10 ) + ( lenTime > 0 ? dtsep + time : "" );
      }

      /// <summary>
      /// Only the picture's length is used here (10 or more gives a 4-digit year) and the separator
      /// is always "/", while GeneXus follows the picture itself.
      /// </summary>
      public string Format( DateTime d, string picture )
      {
         return d == DateTime.MinValue ? "" : DatePart( d, dateFmt, "/", picture.Length >= 10 );
      }

      public string Format( string s, string picture )
      {
         s = s ?? "";
         return s.Length > picture.Length ? s.Substring( 0, picture.Length ) : s;
      }

      public DateTime YMDToD( int y, int m, int d )
      {
         if ( y < 1 || y > 9999 || m < 1 || m > 12 || d < 1 || d > DateTime.DaysInMonth( y, m ) )
            return DateTime.MinValue;
         return new DateTime( y, m, d );
      }

      public string DToC( DateTime d, int dateFmt, string sep )
      {
         return d == DateTime.MinValue ? "" : DatePart( d, dateFmt, sep, true );
      }

      static bool IsBlankDate( string s )
      {
         return ( s ?? "" ).Trim( ' ', '/', '-', '.' ).Length == 0;
      }

      public short VCDate( string s, int dateFmt )
      {
         return (short)( IsBlankDate( s ) || CToD( s, dateFmt ) != DateTime.MinValue ? 1 : 0 );
      }

      public DateTime CToD( string s, int dateFmt )
      {
         if ( IsBlankDate( s ) )
            return DateTime.MinValue;
         string[] p = s.Trim( ).Split( '/', '-', '.' );
         int a, b, c;
         if ( p.Length != 3 || ! int.TryParse( p[0], out a ) || ! int.TryParse( p[1], out b ) || ! int.TryParse( p[2], out c ) )
            return DateTime.MinValue;
         string ys = dateFmt == 2 ? p[0] : p[2];
         int y = dateFmt == 2 ? a : c;
         if ( ys.Length <= 2 )
            y += y < 50 ? 2000 : 1900;
         return dateFmt == 0 ? YMDToD( y, a, b ) : dateFmt == 2 ? YMDToD( y, b, c ) : YMDToD( y, b, a );
      }

      public decimal CToN( string s, string decimalPoint, string thousandSep )
      {
         s = ( s ?? "" ).Trim( );
         if ( ! String.IsNullOrEmpty( thousandSep ) )
            s = s.Replace( thousandSep, "" );
         if ( ! String.IsNullOrEmpty( decimalPoint ) && decimalPoint != "." )
            s = s.Replace( decimalPoint, "." );
         decimal v;
         return decimal.TryParse( s, NumberStyles.Float, CultureInfo.InvariantCulture, out v ) ? v : 0;
      }
   }

   public class HttpAjaxContext
   {
      internal msglist Messages;
      Dictionary<string, object> values = new Dictionary<string, object>( );
      Dictionary<string, Dictionary<string, object>> props = new Dictionary<string, Dictionary<string, object>>( );
      Dictionary<string, GxUserType> sdts = new Dictionary<string, GxUserType>( );
      Dictionary<string, GXWebGrid> grids = new Dictionary<string, GXWebGrid>( );
      Dictionary<string, object> combos = new Dictionary<string, object>( );

      public void ajax_rsp_assign_attri( string cmpCtx, bool sendAjax, string attName, string value )
      {
         values[attName] = value;
      }

      public void ajax_rsp_assign_prop( string cmpCtx, bool sendAjax, string ctrlName, string propName, string value )
      {
         if ( ! props.ContainsKey( ctrlName ) )
            props[ctrlName] = new Dictionary<string, object>( );
         props[ctrlName][propName] = value;
      }

      public void ajax_rsp_assign_sdt_attri( string cmpCtx, bool sendAjax, string attName, GxUserType sdt )
      {
         sdts[attName] = sdt;
      }

      public void ajax_rsp_assign_grid( string gridName, GXWebGrid grid )
      {
         grids[gridName] = grid;
      }

      public void ajax_rsp_assign_combo( string ctrlName, GXCombobox combo )
      {
         List<object> items = new List<object>( );
         for ( int i = 1; i <= combo.ItemCount; i++ )
            items.Add( new Dictionary<string, object> { { "c", combo.getItemValue( i ) }, { "d", combo.getItemText( i ) } } );
         combos[ctrlName] = items;
      }

      public string getJSONResponse( )
      {
         Dictionary<string, object> sdtJson = new Dictionary<string, object>( ), gridJson = new Dictionary<string, object>( );
         foreach ( KeyValuePair<string, GxUserType> s in sdts )
            sdtJson[s.Key] = s.Value.GetJSONObject( );
         foreach ( KeyValuePair<string, GXWebGrid> g in grids )
            gridJson[g.Key] = g.Value.GetJSONObject( );
         List<object> msgs = new List<object>( );
         if ( Messages != null )
            foreach ( string[] m in Messages.Items )
               msgs.Add( new Dictionary<string, object> { { "text", m[0] }, { "att", m[1] } } );
         return GxJson.Serialize( new Dictionary<string, object> {
            { "gxValues", values }, { "gxProps", props }, { "gxSdts", sdtJson }, { "gxGrids", gridJson },
            { "gxCombos", combos }, { "gxMessages", msgs } } );
      }
   }
}
