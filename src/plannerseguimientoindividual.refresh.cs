/*
 * Prepares and refreshes a page that shows a grid of rows next to a chart, and reads the values a
 * user posts back. RFMF2 sets the grid's page size and builds the internal names of each column
 * control for the current row. Only when no redirect location is set and the user-return flag is
 * not 1 does it run E13MF2 and then WBMF0. STRUPMF0 turns off the input controls, runs E12MF2, and
 * then either parses and checks the posted form fields on a POST or calls dynload_actions on any
 * other request. GXStart runs only E12MF2.
 */
using System;
using System.Xml.Serialization;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http;
using System.Web.Security;
namespace GeneXus.Programs {
   public partial class plannerseguimientoindividual : GXHttpHandler, System.Web.SessionState.IRequiresSessionState
   {
      protected void RFMF2( )
      {
         // The page size comes from subGrdplanner_Recordsperpage, which returns -1 in this class,
         // so the grid container gets -1 as its size.
         GrdplannerContainer.PageSize = subGrdplanner_Recordsperpage( );
         // The value 31 matches the _31 suffix of the row-index fields, and the same value is
         // later given to wbEnd before WBMF0 runs.
         wbStart = 31;
         nGXsfl_31_idx = 1;
         // The row index is turned into a four-character zero-padded string. For example, index 1
         // gives "1" after Str and LTrim, then "0001" after PadL, so the total column is named
         // vGRDTOTAL_0001.
         sGXsfl_31_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( (decimal)(nGXsfl_31_idx), 4, 0)), 4, "0");
         edtavGrdusuarionombremostrar_Internalname = "vGRDUSUARIONOMBREMOSTRAR_"+sGXsfl_31_idx;
         edtavGrdcomplejoid_Internalname = "vGRDCOMPLEJOID_"+sGXsfl_31_idx;
         edtavGrdcomplejodescripcion_Internalname = "vGRDCOMPLEJODESCRIPCION_"+sGXsfl_31_idx;
         edtavGrdclasificaciontipodescripcion_Internalname = "vGRDCLASIFICACIONTIPODESCRIPCION_"+sGXsfl_31_idx;
         edtavGrdfechavarchar_Internalname = "vGRDFECHAVARCHAR_"+sGXsfl_31_idx;
         edtavGrdtotal_Internalname = "vGRDTOTAL_"+sGXsfl_31_idx;
         // The event and the grid output run only when context.wjLoc is empty or blank after RTrim
         // and nUserReturn is not 1. Otherwise the method ends once the control names are set.
         if ( String.IsNullOrEmpty( StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
         {
            // The column names are assigned again from the same sGXsfl_31_idx, just before E13MF2
            // runs, so every column control is named for row 0001.
            edtavGrdusuarionombremostrar_Internalname = "vGRDUSUARIONOMBREMOSTRAR_"+sGXsfl_31_idx;
            edtavGrdcomplejoid_Internalname = "vGRDCOMPLEJOID_"+sGXsfl_31_idx;
            edtavGrdcomplejodescripcion_Internalname = "vGRDCOMPLEJODESCRIPCION_"+sGXsfl_31_idx;
            edtavGrdclasificaciontipodescripcion_Internalname = "vGRDCLASIFICACIONTIPODESCRIPCION_"+sGXsfl_31_idx;
            edtavGrdfechavarchar_Internalname = "vGRDFECHAVARCHAR_"+sGXsfl_31_idx;
            edtavGrdtotal_Internalname = "vGRDTOTAL_"+sGXsfl_31_idx;
            // E13MF2 runs before wbEnd is set and WBMF0 is called, so anything it changes is
            // already in place when WBMF0 runs.
            E13MF2 ();
            wbEnd = 31;
            WBMF0( ) ;
         }
      }

      /// <summary>
      /// The four pager helpers each return -1, so page count, record count, records per page and
      /// current page are all reported as -1.
      /// </summary>
      protected int subGrdplanner_Pagecount( )
      {
         return -1;
      }

      protected int subGrdplanner_Recordcount( )
      {
         return -1;
      }

      protected int subGrdplanner_Recordsperpage( )
      {
         return -1;
      }

      protected int subGrdplanner_Currentpage( )
      {
         return -1;
      }

      /// <summary>
      /// Runs the start-up sequence for a request: disables controls, runs E12MF2, then reads
      /// posted input or loads dynamic lists.
      /// </summary>
      protected void STRUPMF0( )
      {
         context.Gx_err = 0;
         // The four grid column controls only have their Enabled fields set to 0. Each control
         // that follows is also sent to the Ajax response, with 0 formatted by Str(…, 5, 0) and
         // LTrim as "0".
         edtavGrdusuarionombremostrar_Enabled = 0;
         edtavGrdcomplejodescripcion_Enabled = 0;
         edtavGrdfechavarchar_Enabled = 0;
         edtavGrdtotal_Enabled = 0;
         edtavIniciodate_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavIniciodate_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavIniciodate_Enabled), 5, 0)));
         edtavFindate_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavFindate_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavFindate_Enabled), 5, 0)));
         edtavUsuarioid_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavUsuarioid_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUsuarioid_Enabled), 5, 0)));
         edtavSeleccionrolid_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavSeleccionrolid_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavSeleccionrolid_Enabled), 5, 0)));
         edtavDiaconsulta_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavDiaconsulta_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavDiaconsulta_Enabled), 5, 0)));
         edtavAnio_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavAnio_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavAnio_Enabled), 5, 0)));
         edtavTipoconsulta_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavTipoconsulta_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavTipoconsulta_Enabled), 5, 0)));
         edtavMes_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavMes_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavMes_Enabled), 5, 0)));
         dynavUsuarioidioma.Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, dynavUsuarioidioma_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(dynavUsuarioidioma.Enabled), 5, 0)));
         // wbGlbDoneStart is 0 while E12MF2 runs and is set to 1 right after it.
         context.wbGlbDoneStart = 0;
         E12MF2 ();
         context.wbGlbDoneStart = 1;
         // Posted values are read only when the request method is exactly "POST". Any other method
         // goes to dynload_actions instead.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // The chart data is read from the hidden field vGOOGLECHARTDATA into
            // AV27GoogleChartData.
            ajax_req_read_hidden_sdt(cgiGet( "vGOOGLECHARTDATA"), AV27GoogleChartData);
            // VCDate returns 0 when the posted text is not a valid date in the language's
            // date_fmt. In that case an error message is added for the field, focus is moved to
            // it, wbErr is set, and the variable is reset to DateTime.MinValue and echoed with the
            // 99/99/99 picture.
            if ( context.localUtil.VCDate( cgiGet( edtavIniciodate_Internalname), (short)(DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")))) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new object[] {"Inicio Date"}), 1, "vINICIODATE");
               GX_FocusControl = edtavIniciodate_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV14InicioDate = DateTime.MinValue;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
            }
            else
            {
               // A valid date is converted with CToD using the same date_fmt mapping that was used
               // to check it, so the check and the conversion agree on the format.
               AV14InicioDate = context.localUtil.CToD( cgiGet( edtavIniciodate_Internalname), DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
            }
            // Fin Date follows the same rule as Inicio Date: a failed check sets wbErr and resets
            // AV15FinDate to DateTime.MinValue.
            if ( context.localUtil.VCDate( cgiGet( edtavFindate_Internalname), (short)(DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")))) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new object[] {"Fin Date"}), 1, "vFINDATE");
               GX_FocusControl = edtavFindate_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV15FinDate = DateTime.MinValue;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            else
            {
               AV15FinDate = context.localUtil.CToD( cgiGet( edtavFindate_Internalname), DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
            }
            // The posted day is parsed with the language's decimal point and thousands separator
            // and must fall between 0 and 9999. For example, "10000" is above 9999, so the field
            // is flagged, wbErr is set and AV34DiaConsulta becomes 0.
            if ( ( ( context.localUtil.CToN( cgiGet( edtavDiaconsulta_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtavDiaconsulta_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) > Convert.ToDecimal( 9999 )) ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vDIACONSULTA");
               GX_FocusControl = edtavDiaconsulta_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV34DiaConsulta = 0;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV34DiaConsulta", StringUtil.LTrim( StringUtil.Str( (decimal)(AV34DiaConsulta), 4, 0)));
            }
            else
            {
               // A value inside the range is cast to short. For example, "12" becomes 12 and is
               // echoed back as "12" through Str(…, 4, 0) and LTrim.
               AV34DiaConsulta = (short)(context.localUtil.CToN( cgiGet( edtavDiaconsulta_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV34DiaConsulta", StringUtil.LTrim( StringUtil.Str( (decimal)(AV34DiaConsulta), 4, 0)));
            }
            // The year and the bimester have no range check. Their parsed numbers are cast
            // straight to short and echoed to the Ajax response.
            AV30Anio = (short)(context.localUtil.CToN( cgiGet( edtavAnio_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV30Anio", StringUtil.LTrim( StringUtil.Str( (decimal)(AV30Anio), 4, 0)));
            AV32Bimestre = (short)(context.localUtil.CToN( cgiGet( edtavBimestre_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
            // The month uses the same 0 to 9999 check as the day. A value outside that range sets
            // wbErr and resets AV31Mes to 0.
            if ( ( ( context.localUtil.CToN( cgiGet( edtavMes_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtavMes_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) > Convert.ToDecimal( 9999 )) ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vMES");
               GX_FocusControl = edtavMes_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV31Mes = 0;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV31Mes", StringUtil.LTrim( StringUtil.Str( (decimal)(AV31Mes), 4, 0)));
            }
            else
            {
               AV31Mes = (short)(context.localUtil.CToN( cgiGet( edtavMes_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV31Mes", StringUtil.LTrim( StringUtil.Str( (decimal)(AV31Mes), 4, 0)));
            }
            // The combo's name, its current value and AV41UsuarioIdioma all take the same posted
            // string, and the variable is echoed to the Ajax response.
            dynavUsuarioidioma.Name = dynavUsuarioidioma_Internalname;
            dynavUsuarioidioma.CurrentValue = cgiGet( dynavUsuarioidioma_Internalname);
            AV41UsuarioIdioma = cgiGet( dynavUsuarioidioma_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV41UsuarioIdioma", AV41UsuarioIdioma);
            /* Read saved values. */
            nRC_Grdplanner = (short)(context.localUtil.CToN( cgiGet( "nRC_Grdplanner"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            // The chart's settings come back from hidden GOOGLECHARTS1_* fields. Text settings are
            // stored as posted, while the colors and the selected series value are parsed with
            // CToN and cast to int.
            Googlecharts1_Width = cgiGet( "GOOGLECHARTS1_Width");
            Googlecharts1_Height = cgiGet( "GOOGLECHARTS1_Height");
            Googlecharts1_Type = cgiGet( "GOOGLECHARTS1_Type");
            Googlecharts1_Mode = cgiGet( "GOOGLECHARTS1_Mode");
            Googlecharts1_Title = cgiGet( "GOOGLECHARTS1_Title");
            Googlecharts1_Xtitle = cgiGet( "GOOGLECHARTS1_Xtitle");
            Googlecharts1_Ytitle = cgiGet( "GOOGLECHARTS1_Ytitle");
            Googlecharts1_Selectedcategoryname = cgiGet( "GOOGLECHARTS1_Selectedcategoryname");
            Googlecharts1_Selectedseriesname = cgiGet( "GOOGLECHARTS1_Selectedseriesname");
            Googlecharts1_Selectedseriesvalue = (int)(context.localUtil.CToN( cgiGet( "GOOGLECHARTS1_Selectedseriesvalue"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            Googlecharts1_Axiscolor = (int)(context.localUtil.CToN( cgiGet( "GOOGLECHARTS1_Axiscolor"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            Googlecharts1_Backgroundcolor = (int)(context.localUtil.CToN( cgiGet( "GOOGLECHARTS1_Backgroundcolor"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            Googlecharts1_Focusbordercolor = (int)(context.localUtil.CToN( cgiGet( "GOOGLECHARTS1_Focusbordercolor"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            Googlecharts1_Is3d = cgiGet( "GOOGLECHARTS1_Is3d");
            Googlecharts1_Isstacked = cgiGet( "GOOGLECHARTS1_Isstacked");
            Googlecharts1_Legend = cgiGet( "GOOGLECHARTS1_Legend");
            Googlecharts1_Legendbackgroundcolor = (int)(context.localUtil.CToN( cgiGet( "GOOGLECHARTS1_Legendbackgroundcolor"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            Googlecharts1_Legendtextcolor = (int)(context.localUtil.CToN( cgiGet( "GOOGLECHARTS1_Legendtextcolor"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            Googlecharts1_Reverseaxis = cgiGet( "GOOGLECHARTS1_Reverseaxis");
            Googlecharts1_Titlecolor = (int)(context.localUtil.CToN( cgiGet( "GOOGLECHARTS1_Titlecolor"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            // Visibility is the only chart setting turned into a bool, using StrToBool.
            Googlecharts1_Visible = StringUtil.StrToBool( cgiGet( "GOOGLECHARTS1_Visible"));
         }
         else
         {
            // On a request that is not a POST, no form fields are read and only the dynamic load
            // actions run.
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Unlike STRUPMF0, this runs E12MF2 without disabling controls or reading posted values, and
      /// then returns if returnInSub is set.
      /// </summary>
      protected void GXStart( )
      {
         E12MF2 ();
         if (returnInSub) return;
      }
   }
}
