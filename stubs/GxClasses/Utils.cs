// Stand-in for GeneXus's runtime (gxclasses): GeneXus.Utils string, number and date functions (StringUtil, NumberUtil,
// DateTimeUtil, GXUtil) as the generated code calls them.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using GeneXus.Application;
using GeneXus.Data;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static int StrCmp( string a, string b )
      {
         return Math.Sign( String.CompareOrdinal( ( a ?? "" ).TrimEnd( ' ' ), ( b ?? "" ).TrimEnd( ' ' ) ) );
      }

      public static string LTrim( string s ) { return ( s ?? "" ).TrimStart( ' ' ); }
      public static string RTrim( string s ) { return ( s ?? "" ).TrimEnd( ' ' ); }
      public static string Trim( string s ) { return ( s ?? "" ).Trim( ' ' ); }

      static string Fit( string s, int len )
      {
         return s.Length > len ? new string( '*', len ) : s.PadLeft( len );
      }

      public static string Str( decimal v, int len, int dec )
      {
         return Fit( Math.Round( v, dec, MidpointRounding.AwayFromZero ).ToString( "F" + dec, CultureInfo.InvariantCulture ), len );
      }

      public static string PadL( string s, int len, string fill )
      {
         s = s ?? "";
         return s.Length >= len ? s.Substring( 0, len ) : s.PadLeft( len, String.IsNullOrEmpty( fill ) ? ' ' : fill[0] );
      }

      public static string LTrimStr( decimal v, int len, int dec ) { return LTrim( Str( v, len, dec ) ); }

      public static string NToC( decimal v, int len, int dec, string decimalPoint, string thousandSep )
      {
         string s = Math.Round( v, dec, MidpointRounding.AwayFromZero ).ToString( ( String.IsNullOrEmpty( thousandSep ) ? "0" : "#,0" )
            + ( dec > 0 ? "." + new string( '0', dec ) : "" ), CultureInfo.InvariantCulture );
         s = s.Replace( ",", "\u0001" ).Replace( ".", decimalPoint ).Replace( "\u0001", thousandSep ?? "" );
         return Fit( s, len );
      }

      public static bool StrToBool( string s )
      {
         s = Trim( s ).ToLowerInvariant( );
         return s == "true" || s == "1";
      }
   }

   public static class NumberUtil
   {
      public static decimal Val( string s, string decimalPoint )
      {
         string dp = String.IsNullOrEmpty( decimalPoint ) ? "." : decimalPoint;
         Match m = Regex.Match( s ?? "", @"^\s*[-+]?(\d+(" + Regex.Escape( dp ) + @"\d*)?|" + Regex.Escape( dp ) + @"\d+)" );
         decimal v;
         return m.Success && decimal.TryParse( m.Value.Trim( ).Replace( dp, "." ), NumberStyles.Float, CultureInfo.InvariantCulture, out v ) ? v : 0;
      }
   }

   public static class DateTimeUtil
   {
      // 0 MDY, 1 DMY, 2 YMD: the codes LocalUtil understands.
      public static int MapDateFormat( string fmt )
      {
         fmt = ( fmt ?? "" ).ToUpperInvariant( );
         return fmt.StartsWith( "MDY" ) ? 0 : fmt.StartsWith( "YMD" ) ? 2 : 1;
      }

      public static int MapDateTimeFormat( string fmt ) { return MapDateFormat( fmt ); }

      public static DateTime ResetTime( DateTime d ) { return d.Date; }

      public static DateTime DAdd( DateTime d, int days ) { return d.AddDays( days ); }

      public static int Year( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Year; }
      public static int Month( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Month; }
      public static int Day( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Day; }

      public static DateTime DateEndOfMonth( DateTime d )
      {
         return d == DateTime.MinValue ? d : new DateTime( d.Year, d.Month, DateTime.DaysInMonth( d.Year, d.Month ) );
      }

      public static DateTime AddMth( DateTime d, int months ) { return d == DateTime.MinValue ? d : d.AddMonths( months ); }

      public static DateTime ServerDate( IGxContext context, string dataStore )
      {
         return ((GxDataStore)context.GetDataStore( dataStore )).ServerDate( );
      }
   }

   public static class GXUtil
   {
      public static int RGB( int r, int g, int b ) { return ( r & 0xFF ) << 16 | ( g & 0xFF ) << 8 | ( b & 0xFF ); }

      public static void SaveToEventLog( string source, Exception e ) { Console.Error.WriteLine( source + ": " + e ); }
   }

   internal static class GxJson
   {
      internal static string Serialize( object o ) { return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize( o ); }
   }
}
