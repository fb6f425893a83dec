/*
 * Sets every field of the page handler to a starting value, so that no string, date, buffer or
 * control object is null before the request logic runs. Strings start empty, dates start at
 * DateTime.MinValue, and chart, grid, form and message-list objects are created against the shared
 * context. Each H00MF2 to H00MF12 array has exactly one element and serves as a fetch buffer for
 * one column. The buffers are then grouped, per query, into the DataStoreProvider assigned to
 * pr_default. Last, the error code is cleared and a fixed set of edit controls is disabled.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class plannerseguimientoindividual : GXHttpHandler, System.Web.SessionState.IRequiresSessionState
   {
      public override void initialize( )
      {
         // The wcpO fields start empty, so any comparison against them begins from an empty string
         // rather than null.
         wcpOAV33SeleccionRolId = "";
         wcpOAV40TipoConsulta = "";
         gxfirstwebparm = "";
         gxfirstwebparm_bkp = "";
         scmdbuf = "";
         // Each one-element array receives one column of the current row. Every query's buffers
         // here must already exist when pr_default is built at the end, because they are passed
         // into it by reference.
         H00MF2_A876PaisId = new string[] {""} ;
         H00MF2_A861PaisDescripcion = new string[] {""} ;
         AV41UsuarioIdioma = "";
         // The chart series and chart data objects take the same context as the rest of the page,
         // so both are ready to fill before any query runs.
         AV28GoogleChartSeries = new SdtGoogleChart_Series(context);
         AV27GoogleChartData = new SdtGoogleChart(context);
         A240ClasificacionId = "";
         A2676CalendarioReporte = "";
         A257ClasificacionTipoId = "";
         A288ComplejoId = "";
         A202CalendarioNotas = "";
         // DateTime.MinValue is the empty date used throughout. Code that checks whether a date
         // has been set compares against this value, not against null.
         A193CalendarioInicio = DateTime.MinValue;
         A279ComplejoDescripcion = "";
         A1816UsuarioNombreMostrar = "";
         A1796UsuarioEstatus = "";
         AV15FinDate = DateTime.MinValue;
         AV14InicioDate = DateTime.MinValue;
         sDynURL = "";
         FormProcess = "";
         A1252RolId = "";
         GXt_char2 = "";
         GXt_char1 = "";
         GX_FocusControl = "";
         sPrefix = "";
         // A fresh GXWebForm is created here, so the form exists for any rendering that follows
         // without a null check.
         Form = new GXWebForm();
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         edtavGrdusuarionombremostrar_Internalname = "";
         edtavGrdcomplejoid_Internalname = "";
         edtavGrdcomplejodescripcion_Internalname = "";
         edtavGrdclasificaciontipodescripcion_Internalname = "";
         edtavGrdfechavarchar_Internalname = "";
         edtavGrdtotal_Internalname = "";
         AV5GrdUsuarioNombreMostrar = "";
         AV43GrdComplejoId = "";
         AV7GrdComplejoDescripcion = "";
         AV10GrdClasificacionTipoDescripcion = "";
         AV13GrdFechaVarChar = "";
         AV11GrdTotal = "";
         H00MF3_A876PaisId = new string[] {""} ;
         H00MF3_A861PaisDescripcion = new string[] {""} ;
         // The grid container is created once, here. The GrdplannerColumn and GrdplannerRow
         // objects further down are the column and row instances used with it.
         GrdplannerContainer = new GXWebGrid( context);
         Googlecharts1_Ytitle = "";
         Googlecharts1_Selectedcategoryname = "";
         Googlecharts1_Selectedseriesname = "";
         Googlecharts1_Legend = "";
         Googlecharts1_Reverseaxis = "";
         // In H00MF4 to H00MF12, some columns come with a second bool array of the same name
         // carrying an "n" prefix. In the provider list below, that bool array always sits right
         // after the value array it belongs to.
         H00MF4_A2778UsuarioPeriodoEstatus = new string[] {""} ;
         H00MF4_n2778UsuarioPeriodoEstatus = new bool[] {false} ;
         H00MF4_A1799UsuarioId = new long[1] ;
         H00MF4_A2776UsuarioPeriodoId = new short[1] ;
         A2778UsuarioPeriodoEstatus = "";
         H00MF5_A1799UsuarioId = new long[1] ;
         H00MF5_A1252RolId = new string[] {""} ;
         H00MF5_A1796UsuarioEstatus = new string[] {""} ;
         H00MF5_n1796UsuarioEstatus = new bool[] {false} ;
         H00MF6_A1799UsuarioId = new long[1] ;
         H00MF6_A2778UsuarioPeriodoEstatus = new string[] {""} ;
         H00MF6_n2778UsuarioPeriodoEstatus = new bool[] {false} ;
         H00MF6_A2776UsuarioPeriodoId = new short[1] ;
         H00MF7_A2778UsuarioPeriodoEstatus = new string[] {""} ;
         H00MF7_n2778UsuarioPeriodoEstatus = new bool[] {false} ;
         H00MF7_A1799UsuarioId = new long[1] ;
         H00MF7_A2776UsuarioPeriodoId = new short[1] ;
         H00MF8_A1799UsuarioId = new long[1] ;
         H00MF8_A1801UsuarioIdioma = new string[] {""} ;
         H00MF8_n1801UsuarioIdioma = new bool[] {false} ;
         A1801UsuarioIdioma = "";
         AV16Date = DateTime.MinValue;
         H00MF9_A1816UsuarioNombreMostrar = new string[] {""} ;
         H00MF9_n1816UsuarioNombreMostrar = new bool[] {false} ;
         H00MF9_A1799UsuarioId = new long[1] ;
         H00MF9_A1252RolId = new string[] {""} ;
         H00MF9_A1796UsuarioEstatus = new string[] {""} ;
         H00MF9_n1796UsuarioEstatus = new bool[] {false} ;
         H00MF10_A895PaisUsuario = new string[] {""} ;
         H00MF10_A1831UsuarioZonaId = new string[] {""} ;
         H00MF10_A1799UsuarioId = new long[1] ;
         H00MF10_A1827UsuarioRegionId = new long[1] ;
         H00MF11_A191CalendarioId = new long[1] ;
         H00MF11_A1799UsuarioId = new long[1] ;
         H00MF11_A311ComplejoRegionRegion = new short[1] ;
         H00MF11_A240ClasificacionId = new string[] {""} ;
         H00MF11_A193CalendarioInicio = new DateTime[] {DateTime.MinValue} ;
         H00MF11_n193CalendarioInicio = new bool[] {false} ;
         H00MF11_A279ComplejoDescripcion = new string[] {""} ;
         H00MF11_n279ComplejoDescripcion = new bool[] {false} ;
         H00MF11_A202CalendarioNotas = new string[] {""} ;
         H00MF11_n202CalendarioNotas = new bool[] {false} ;
         H00MF11_A288ComplejoId = new string[] {""} ;
         H00MF11_A257ClasificacionTipoId = new string[] {""} ;
         H00MF11_A2676CalendarioReporte = new string[] {""} ;
         H00MF11_n2676CalendarioReporte = new bool[] {false} ;
         H00MF11_A2675CalendarioObtenido = new decimal[1] ;
         H00MF11_n2675CalendarioObtenido = new bool[] {false} ;
         AV6GrdDate = DateTime.MinValue;
         // Unlike the other id fields, AV17GrdUsuarioId starts at 483 rather than zero or empty.
         AV17GrdUsuarioId = 483;
         AV19GrdClasificacionTipoId = "";
         H00MF12_A191CalendarioId = new long[1] ;
         H00MF12_A240ClasificacionId = new string[] {""} ;
         H00MF12_A193CalendarioInicio = new DateTime[] {DateTime.MinValue} ;
         H00MF12_n193CalendarioInicio = new bool[] {false} ;
         H00MF12_A1799UsuarioId = new long[1] ;
         H00MF12_A1816UsuarioNombreMostrar = new string[] {""} ;
         H00MF12_n1816UsuarioNombreMostrar = new bool[] {false} ;
         H00MF12_A279ComplejoDescripcion = new string[] {""} ;
         H00MF12_n279ComplejoDescripcion = new bool[] {false} ;
         H00MF12_A202CalendarioNotas = new string[] {""} ;
         H00MF12_n202CalendarioNotas = new bool[] {false} ;
         H00MF12_A288ComplejoId = new string[] {""} ;
         H00MF12_A257ClasificacionTipoId = new string[] {""} ;
         H00MF12_A2676CalendarioReporte = new string[] {""} ;
         H00MF12_n2676CalendarioReporte = new bool[] {false} ;
         H00MF12_A2675CalendarioObtenido = new decimal[1] ;
         H00MF12_n2675CalendarioObtenido = new bool[] {false} ;
         GXt_char3 = "";
         sStyleString = "";
         GrdplannerColumn = new GXWebColumn();
         TempTags = "";
         ClassString = "";
         StyleString = "";
         GXt_char4 = "";
         GXt_char5 = "";
         bttBtnactualizar_Jsonclick = "";
         lblTxtresumen_Jsonclick = "";
         // Two separate message lists are created here. Each starts empty and is independent of
         // the other.
         BackMsgLst = new msglist( );
         LclMsgLst = new msglist( );
         GrdplannerRow = new GXWebRow();
         subGrdplanner_Linesclass = "";
         ROClassString = "";
         GXt_char6 = "";
         // The provider receives the cursor definitions from plannerseguimientoindividual__default
         // and one inner array per query. It matches them by position, so the first inner array
         // goes with the first query, and so on. Inside each inner array, the buffers follow the
         // order of that query's columns. For example, H00MF11 lists sixteen buffers starting with
         // CalendarioId and ending with the CalendarioObtenido pair. Adding, removing or
         // reordering an inner array or a buffer shifts every later match.
         pr_default = new DataStoreProvider(context, new plannerseguimientoindividual__default(),
            new Object[][] {
                new Object[] {
               H00MF2_A876PaisId, H00MF2_A861PaisDescripcion
               }
               , new Object[] {
               H00MF3_A876PaisId, H00MF3_A861PaisDescripcion
               }
               , new Object[] {
               H00MF4_A2778UsuarioPeriodoEstatus, H00MF4_n2778UsuarioPeriodoEstatus, H00MF4_A1799UsuarioId, H00MF4_A2776UsuarioPeriodoId
               }
               , new Object[] {
               H00MF5_A1799UsuarioId, H00MF5_A1252RolId, H00MF5_A1796UsuarioEstatus, H00MF5_n1796UsuarioEstatus
               }
               , new Object[] {
               H00MF6_A1799UsuarioId, H00MF6_A2778UsuarioPeriodoEstatus, H00MF6_n2778UsuarioPeriodoEstatus, H00MF6_A2776UsuarioPeriodoId
               }
               , new Object[] {
               H00MF7_A2778UsuarioPeriodoEstatus, H00MF7_n2778UsuarioPeriodoEstatus, H00MF7_A1799UsuarioId, H00MF7_A2776UsuarioPeriodoId
               }
               , new Object[] {
               H00MF8_A1799UsuarioId, H00MF8_A1801UsuarioIdioma, H00MF8_n1801UsuarioIdioma
               }
               , new Object[] {
               H00MF9_A1816UsuarioNombreMostrar, H00MF9_n1816UsuarioNombreMostrar, H00MF9_A1799UsuarioId, H00MF9_A1252RolId, H00MF9_A1796UsuarioEstatus, H00MF9_n1796UsuarioEstatus
               }
               , new Object[] {
               H00MF10_A895PaisUsuario, H00MF10_A1831UsuarioZonaId, H00MF10_A1799UsuarioId, H00MF10_A1827UsuarioRegionId
               }
               , new Object[] {
               H00MF11_A191CalendarioId, H00MF11_A1799UsuarioId, H00MF11_A311ComplejoRegionRegion, H00MF11_A240ClasificacionId, H00MF11_A193CalendarioInicio, H00MF11_n193CalendarioInicio, H00MF11_A279ComplejoDescripcion, H00MF11_n279ComplejoDescripcion, H00MF11_A202CalendarioNotas, H00MF11_n202CalendarioNotas,
               H00MF11_A288ComplejoId, H00MF11_A257ClasificacionTipoId, H00MF11_A2676CalendarioReporte, H00MF11_n2676CalendarioReporte, H00MF11_A2675CalendarioObtenido, H00MF11_n2675CalendarioObtenido
               }
               , new Object[] {
               H00MF12_A191CalendarioId, H00MF12_A240ClasificacionId, H00MF12_A193CalendarioInicio, H00MF12_n193CalendarioInicio, H00MF12_A1799UsuarioId, H00MF12_A1816UsuarioNombreMostrar, H00MF12_n1816UsuarioNombreMostrar, H00MF12_A279ComplejoDescripcion, H00MF12_n279ComplejoDescripcion, H00MF12_A202CalendarioNotas,
               H00MF12_n202CalendarioNotas, H00MF12_A288ComplejoId, H00MF12_A257ClasificacionTipoId, H00MF12_A2676CalendarioReporte, H00MF12_n2676CalendarioReporte, H00MF12_A2675CalendarioObtenido, H00MF12_n2675CalendarioObtenido
               }
            }
         );
         // The context error code is set to zero after the provider is built. Checks of Gx_err
         // later in the request then start from a clean value.
         context.Gx_err = 0;
         // Enabled = 0 makes these controls read-only from the start. The list covers four grid
         // columns, the date-range, user, role, day, year, query-type and month fields, and the
         // language dropdown. The grid's complex-id and classification-type columns are not in
         // this list, so they keep their default state.
         edtavGrdusuarionombremostrar_Enabled = 0;
         edtavGrdcomplejodescripcion_Enabled = 0;
         edtavGrdfechavarchar_Enabled = 0;
         edtavGrdtotal_Enabled = 0;
         edtavIniciodate_Enabled = 0;
         edtavFindate_Enabled = 0;
         edtavUsuarioid_Enabled = 0;
         edtavSeleccionrolid_Enabled = 0;
         edtavDiaconsulta_Enabled = 0;
         edtavAnio_Enabled = 0;
         edtavTipoconsulta_Enabled = 0;
         edtavMes_Enabled = 0;
         // The language dropdown is a dynav control and is turned off through its own Enabled
         // property, not through an edtav..._Enabled field like the text fields above.
         dynavUsuarioidioma.Enabled = 0;
      }

   }

}
