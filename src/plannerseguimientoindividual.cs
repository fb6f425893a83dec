/*
 * Handles web requests for a page that takes a user id, a bimestre, a role id, a query type and a
 * year. A caller either builds the page with its own context or passes one in, and execute copies
 * those five values into fields, runs the web pipeline and copies them back out. INITWEB reads the
 * request parameters in a fixed order and picks one path from the first, decrypted parameter. That
 * path is a dynamic call, an ajax event, a new grid row, a grid refresh that reloads the language
 * combo from a cursor and replays the client's state, or a plain page load that reads the five
 * page parameters. Each GetNextPar call takes the next parameter, so the order of reads must match
 * the order the caller sent them.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
using System.Web.SessionState;
namespace GeneXus.Programs
{
	public partial class plannerseguimientoindividual : GXHttpHandler, IRequiresSessionState
	{
		short AV32Bimestre ;
		short AV30Anio ;
		short wcpOAV32Bimestre ;
		short wcpOAV30Anio ;
		/// <summary>
		/// INITWEB parses the request only while this is 0, so parameters are not consumed twice in
		/// one request.
		/// </summary>
		short nGotPars ;
		/// <summary>
		/// Set to 1 when IsValidAjaxCall rejects the request, and INITWEB then returns at once.
		/// </summary>
		short GxWebError;
		/// <summary>
		/// Row count sent with a gxajaxNewRow_Grdplanner request, read before the row index and its
		/// string form.
		/// </summary>
		short nRC_Grdplanner ;
		/// <summary>
		/// These totals are int, but INITWEB parses them through a short cast, so each incoming
		/// value must lie within -32768..32767.
		/// </summary>
		int AV24TotalAuditoriasOk ;
		int AV25TotalAuditoriasNp ;
		int AV26TotalAuditoriasNr ;
		int AV23TotalAuditoriasPendientes ;
		DateTime A193CalendarioInicio ;
		decimal A2675CalendarioObtenido ;
		string A240ClasificacionId ;
		string A2676CalendarioReporte ;
		string A257ClasificacionTipoId ;
		string A202CalendarioNotas ;
		string A279ComplejoDescripcion ;
		string A1816UsuarioNombreMostrar ;
		/// <summary>
		/// INITWEB resets this to false, and while it stays false the positional page parameters
		/// are read from the request.
		/// </summary>
		bool entryPointCalled ;
		/// <summary>
		/// The n-prefixed flags mark the matching value as null; INITWEB clears each one as soon as
		/// it reads that value from the request.
		/// </summary>
		bool n2675CalendarioObtenido ;
		bool n2676CalendarioReporte ;
		bool n202CalendarioNotas ;
		bool n193CalendarioInicio ;
		bool n279ComplejoDescripcion ;
		bool n1816UsuarioNombreMostrar ;
		bool n1796UsuarioEstatus ;
		short initialized ;
		DateTime AV15FinDate ;
		DateTime AV14InicioDate ;
		DateTime AV16Date ;
		short wbEnd ;
		short wbStart ;
		bool wbLoad ;
		bool Rfr0gs ;
		bool wbErr ;
		string AV5GrdUsuarioNombreMostrar ;
		string AV7GrdComplejoDescripcion ;
		string AV10GrdClasificacionTipoDescripcion ;
		string AV13GrdFechaVarChar ;
		DateTime AV6GrdDate ;
		string AV19GrdClasificacionTipoId ;
		short nDonePA ;
		bool Googlecharts1_Visible ;
		bool returnInSub ;
		short AV34DiaConsulta ;
		short AV31Mes ;
		short AV36MesInicio ;
		short AV38InicioUsuarioPeriodoId ;
		short AV39FinUsuarioPeriodoId ;
		bool n2778UsuarioPeriodoEstatus ;
		string A2778UsuarioPeriodoEstatus ;
		bool n1801UsuarioIdioma ;
		string A1801UsuarioIdioma ;
		short A2776UsuarioPeriodoId ;
		int AV35ContadorAuditoria ;
		short AV22TotalAuditorias ;
		short edtavGrdcomplejodescripcion_Fontbold ;
		short edtavGrdclasificaciontipodescripcion_Fontbold ;
		short edtavGrdfechavarchar_Fontbold ;
		short edtavGrdtotal_Fontbold ;
		short A311ComplejoRegionRegion ;
		short subGrdplanner_Backcolorstyle ;
		short subGrdplanner_Borderwidth ;
		short subGrdplanner_Allowcollapsing ;
		short subGrdplanner_Collapsed ;
		short nGXWrapped ;
		short subGrdplanner_Backstyle ;
		int edtavGrdusuarionombremostrar_Enabled ;
		int edtavGrdcomplejodescripcion_Enabled ;
		int edtavGrdfechavarchar_Enabled ;
		int edtavGrdtotal_Enabled ;
		int edtavIniciodate_Enabled ;
		int edtavFindate_Enabled ;
		int edtavUsuarioid_Enabled ;
		int edtavSeleccionrolid_Enabled ;
		int edtavDiaconsulta_Enabled ;
		int edtavAnio_Enabled ;
		int edtavTipoconsulta_Enabled ;
		int edtavMes_Enabled ;
		int Googlecharts1_Backgroundcolor ;
		int subGrdplanner_Islastpage ;
		int Googlecharts1_Selectedseriesvalue ;
		int Googlecharts1_Axiscolor ;
		int Googlecharts1_Focusbordercolor ;
		int Googlecharts1_Legendbackgroundcolor ;
		int Googlecharts1_Legendtextcolor ;
		int Googlecharts1_Titlecolor ;
		int tblTblvariables_Visible ;
		int bttBtnactualizar_Visible ;
		int edtavGrdusuarionombremostrar_Visible ;
		int edtavGrdcomplejodescripcion_Forecolor ;
		int edtavGrdclasificaciontipodescripcion_Forecolor ;
		int edtavGrdfechavarchar_Forecolor ;
		int edtavGrdtotal_Forecolor ;
		int subGrdplanner_Selectioncolor ;
		int subGrdplanner_Hoveringcolor ;
		int idxLst ;
		int subGrdplanner_Backcolor ;
		int subGrdplanner_Allbackcolor ;
		/// <summary>
		/// Parsed from the first request parameter on a plain load, or from the parameter after the
		/// event name on an ajax event.
		/// </summary>
		long AV29UsuarioId ;
		long wcpOAV29UsuarioId ;
		long A1799UsuarioId ;
		long A1827UsuarioRegionId ;
		long AV17GrdUsuarioId ;
		string AV33SeleccionRolId ;
		string AV40TipoConsulta ;
		string AV41UsuarioIdioma ;
		string A288ComplejoId ;
		string wcpOAV33SeleccionRolId ;
		string wcpOAV40TipoConsulta ;
		/// <summary>
		/// The first request parameter after decryption, compared against the fixed command words;
		/// the _bkp copy keeps the raw text so a plain load can parse the user id from it.
		/// </summary>
		string gxfirstwebparm ;
		string gxfirstwebparm_bkp ;
		string edtavIniciodate_Internalname ;
		string edtavFindate_Internalname ;
		string edtavUsuarioid_Internalname ;
		string edtavSeleccionrolid_Internalname ;
		string edtavDiaconsulta_Internalname ;
		string edtavAnio_Internalname ;
		string edtavTipoconsulta_Internalname ;
		string edtavMes_Internalname ;
		string dynavUsuarioidioma_Internalname ;
		string scmdbuf ;
		string A1796UsuarioEstatus ;
		string sDynURL ;
		string FormProcess ;
		string A1252RolId ;
		string Googlecharts1_Width ;
		string Googlecharts1_Height ;
		string Googlecharts1_Type ;
		string Googlecharts1_Mode ;
		string Googlecharts1_Title ;
		string Googlecharts1_Xtitle ;
		string Googlecharts1_Is3d ;
		string Googlecharts1_Isstacked ;
		string GXt_char2 ;
		string GXt_char1 ;
		string GX_FocusControl ;
		string sPrefix ;
		string sEvt ;
		string EvtGridId ;
		string EvtRowId ;
		string sEvtType ;
		string edtavGrdusuarionombremostrar_Internalname ;
		string edtavGrdcomplejoid_Internalname ;
		string edtavGrdcomplejodescripcion_Internalname ;
		string edtavGrdclasificaciontipodescripcion_Internalname ;
		string edtavGrdfechavarchar_Internalname ;
		string edtavGrdtotal_Internalname ;
		string AV43GrdComplejoId ;
		string AV11GrdTotal ;
		string edtavBimestre_Internalname ;
		string Googlecharts1_Ytitle ;
		string Googlecharts1_Selectedcategoryname ;
		string Googlecharts1_Selectedseriesname ;
		string Googlecharts1_Legend ;
		string Googlecharts1_Reverseaxis ;
		string tblTblvariables_Internalname ;
		string bttBtnactualizar_Internalname ;
		string lblTxtresumen_Caption ;
		string lblTxtresumen_Internalname ;
		string Googlecharts1_Internalname ;
		string GXt_char3 ;
		string sStyleString ;
		string tblTable1_Internalname ;
		string tblTable2_Internalname ;
		string subGrdplanner_Internalname ;
		string TempTags ;
		string ClassString ;
		string StyleString ;
		string edtavIniciodate_Jsonclick ;
		string edtavFindate_Jsonclick ;
		string GXt_char4 ;
		string edtavUsuarioid_Jsonclick ;
		string edtavSeleccionrolid_Jsonclick ;
		string edtavDiaconsulta_Jsonclick ;
		string edtavAnio_Jsonclick ;
		string edtavBimestre_Jsonclick ;
		string edtavTipoconsulta_Jsonclick ;
		string edtavMes_Jsonclick ;
		string dynavUsuarioidioma_Jsonclick ;
		string tblTable4_Internalname ;
		string GXt_char5 ;
		string tblTable3_Internalname ;
		string bttBtnactualizar_Jsonclick ;
		string tblTable5_Internalname ;
		string lblTxtresumen_Jsonclick ;
		string subGrdplanner_Class ;
		string subGrdplanner_Linesclass ;
		string ROClassString ;
		string edtavGrdusuarionombremostrar_Jsonclick ;
		string edtavGrdcomplejoid_Jsonclick ;
		string edtavGrdcomplejodescripcion_Jsonclick ;
		string edtavGrdclasificaciontipodescripcion_Jsonclick ;
		string edtavGrdfechavarchar_Jsonclick ;
		string edtavGrdtotal_Jsonclick ;
		string GXt_char6 ;
		GXWebGrid GrdplannerContainer ;
		GXWebRow GrdplannerRow ;
		GXWebColumn GrdplannerColumn ;
		GXWebForm Form ;
		IGxDataStore dsAuditoriasBI ;
		IGxDataStore dsDefault ;
		long aP0_UsuarioId ;
		short aP1_Bimestre ;
		string aP2_SeleccionRolId ;
		string aP3_TipoConsulta ;
		short aP4_Anio ;
		GXCombobox dynavUsuarioidioma ;
		IDataStoreProvider pr_default ;
		/// <summary>
		/// Cursor buffers: slot 0 holds the current row after execute or readNext on the matching
		/// cursor. The H00MF2 pair supplies the value and the text of each language combo item.
		/// </summary>
		string[] H00MF2_A876PaisId ;
		string[] H00MF2_A861PaisDescripcion ;
		string[] H00MF3_A876PaisId ;
		string[] H00MF3_A861PaisDescripcion ;
		string[] H00MF4_A2778UsuarioPeriodoEstatus ;
		bool[] H00MF4_n2778UsuarioPeriodoEstatus ;
		long[] H00MF4_A1799UsuarioId ;
		short[] H00MF4_A2776UsuarioPeriodoId ;
		long[] H00MF5_A1799UsuarioId ;
		string[] H00MF5_A1252RolId ;
		string[] H00MF5_A1796UsuarioEstatus ;
		bool[] H00MF5_n1796UsuarioEstatus ;
		long[] H00MF6_A1799UsuarioId ;
		string[] H00MF6_A2778UsuarioPeriodoEstatus ;
		bool[] H00MF6_n2778UsuarioPeriodoEstatus ;
		short[] H00MF6_A2776UsuarioPeriodoId ;
		string[] H00MF7_A2778UsuarioPeriodoEstatus ;
		bool[] H00MF7_n2778UsuarioPeriodoEstatus ;
		long[] H00MF7_A1799UsuarioId ;
		short[] H00MF7_A2776UsuarioPeriodoId ;
		long[] H00MF8_A1799UsuarioId ;
		string[] H00MF8_A1801UsuarioIdioma ;
		bool[] H00MF8_n1801UsuarioIdioma ;
		string[] H00MF9_A1816UsuarioNombreMostrar ;
		bool[] H00MF9_n1816UsuarioNombreMostrar ;
		long[] H00MF9_A1799UsuarioId ;
		string[] H00MF9_A1252RolId ;
		string[] H00MF9_A1796UsuarioEstatus ;
		bool[] H00MF9_n1796UsuarioEstatus ;
		string[] H00MF10_A895PaisUsuario ;
		string[] H00MF10_A1831UsuarioZonaId ;
		long[] H00MF10_A1799UsuarioId ;
		long[] H00MF10_A1827UsuarioRegionId ;
		long[] H00MF11_A191CalendarioId ;
		long[] H00MF11_A1799UsuarioId ;
		short[] H00MF11_A311ComplejoRegionRegion ;
		string[] H00MF11_A240ClasificacionId ;
		DateTime[] H00MF11_A193CalendarioInicio ;
		bool[] H00MF11_n193CalendarioInicio ;
		string[] H00MF11_A279ComplejoDescripcion ;
		bool[] H00MF11_n279ComplejoDescripcion ;
		string[] H00MF11_A202CalendarioNotas ;
		bool[] H00MF11_n202CalendarioNotas ;
		string[] H00MF11_A288ComplejoId ;
		string[] H00MF11_A257ClasificacionTipoId ;
		string[] H00MF11_A2676CalendarioReporte ;
		bool[] H00MF11_n2676CalendarioReporte ;
		decimal[] H00MF11_A2675CalendarioObtenido ;
		bool[] H00MF11_n2675CalendarioObtenido ;
		long[] H00MF12_A191CalendarioId ;
		string[] H00MF12_A240ClasificacionId ;
		DateTime[] H00MF12_A193CalendarioInicio ;
		bool[] H00MF12_n193CalendarioInicio ;
		long[] H00MF12_A1799UsuarioId ;
		string[] H00MF12_A1816UsuarioNombreMostrar ;
		bool[] H00MF12_n1816UsuarioNombreMostrar ;
		string[] H00MF12_A279ComplejoDescripcion ;
		bool[] H00MF12_n279ComplejoDescripcion ;
		string[] H00MF12_A202CalendarioNotas ;
		bool[] H00MF12_n202CalendarioNotas ;
		string[] H00MF12_A288ComplejoId ;
		string[] H00MF12_A257ClasificacionTipoId ;
		string[] H00MF12_A2676CalendarioReporte ;
		bool[] H00MF12_n2676CalendarioReporte ;
		decimal[] H00MF12_A2675CalendarioObtenido ;
		bool[] H00MF12_n2675CalendarioObtenido ;
		GeneXus.Application.msglist BackMsgLst ;
		GeneXus.Application.msglist LclMsgLst ;
		SdtGoogleChart AV27GoogleChartData ;
		SdtGoogleChart_Series AV28GoogleChartSeries ;
		/// <summary>
		/// Current grid row as a number and as a four-digit zero-padded string, so row 1 is "0001"
		/// and row 12 is "0012". A new-row request overwrites both from its parameters.
		/// </summary>
		short nGXsfl_31_idx=1 ;
		string sGXsfl_31_idx="0001" ;
		/// <summary>
		/// Standalone construction: creates a fresh context, loads the data stores into it, marks
		/// the page as the main object and applies the theme.
		/// </summary>
		public plannerseguimientoindividual( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			// Both stores are fetched by name from the context, so the names must match stores
			// that LoadDataStores registered.
			dsAuditoriasBI = context.GetDataStore("AuditoriasBI");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetTheme("GeneXusX");
		}

		/// <summary>
		/// Embedded construction reuses the caller's context, so the stores are not reloaded and
		/// IsMain is false; the theme is applied later in INITWEB.
		/// </summary>
		public plannerseguimientoindividual( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
			dsAuditoriasBI = context.GetDataStore("AuditoriasBI");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The five ref parameters become AV fields before the page runs and are written back
		/// afterward, so the caller sees any value the page changed during processing.
		/// </summary>
		public void execute( ref long aP0_UsuarioId ,
							 ref short aP1_Bimestre ,
							 ref string aP2_SeleccionRolId ,
							 ref string aP3_TipoConsulta ,
							 ref short aP4_Anio )
		{
			this.AV29UsuarioId = aP0_UsuarioId;
			this.AV32Bimestre = aP1_Bimestre;
			this.AV33SeleccionRolId = aP2_SeleccionRolId;
			this.AV40TipoConsulta = aP3_TipoConsulta;
			this.AV30Anio = aP4_Anio;
			executePrivate();
			aP0_UsuarioId=this.AV29UsuarioId;
			aP1_Bimestre=this.AV32Bimestre;
			aP2_SeleccionRolId=this.AV33SeleccionRolId;
			aP3_TipoConsulta=this.AV40TipoConsulta;
			aP4_Anio=this.AV30Anio;
		}

		void executePrivate( )
		{
			// isStatic is cleared before webExecute so the request is processed as a dynamic page.
			isStatic = false ;
			webExecute();
		}

		protected override void createObjects( )
		{
			// The language combo is created here because the grid refresh path in INITWEB fills
			// and reads it.
			dynavUsuarioidioma = new GXCombobox();
		}

		protected void INITWEB( )
		{
			// Properties are initialized before any parameter is read, because the branches below
			// depend on the internal control names set up there.
			initialize_properties( ) ;
			if ( nGotPars == 0 )
			{
				entryPointCalled = false;
				gxfirstwebparm = GetNextPar( ) ;
				gxfirstwebparm_bkp = gxfirstwebparm;
				// Decryption uses the "High" level; the result is compared with the command words,
				// while the raw text is kept in the backup.
				gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm, "High") ;
				// Dynamic call: the request must pass ajax validation, then the next parameter
				// names the call to dispatch, and INITWEB returns without reading page parameters.
				if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
				{
					setAjaxCallMode();
					if ( ! IsValidAjaxCall( true) )
					{
						GxWebError = 1;
						return  ;
					}
					dyncall( GetNextPar( )) ;
					return  ;
				}
				else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
				{
					setAjaxEventMode();
					if ( ! IsValidAjaxCall( true) )
					{
						GxWebError = 1;
						return  ;
					}
					gxfirstwebparm = GetNextPar( ) ;
				}
				else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Grdplanner") == 0 )
				{
					// The row count, numeric index and string index arrive in that order, for
					// example "3", "3", "0003". They are read before validation, so they are
					// stored even when the call is then rejected.
					nRC_Grdplanner = (short)(NumberUtil.Val( GetNextPar( ), "."));
					nGXsfl_31_idx = (short)(NumberUtil.Val( GetNextPar( ), "."));
					sGXsfl_31_idx = GetNextPar( );
					setAjaxCallMode();
					if ( ! IsValidAjaxCall( true) )
					{
						GxWebError = 1;
						return  ;
					}
					gxnrGrdplanner_newrow( nRC_Grdplanner, nGXsfl_31_idx, sGXsfl_31_idx) ;
					return  ;
				}
				else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxGridRefresh_Grdplanner") == 0 )
				{
					// Grid refresh: every input is disabled and each Enabled value is echoed to
					// the client. Str pads 0 to a width of 5, and LTrim leaves "0".
					context.Gx_err = 0;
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
					// The combo is cleared and rebuilt on each refresh so items never pile up
					// across requests. Cursor 0 is read until its status is 101, which ends the
					// loop.
					dynavUsuarioidioma.Enabled = 0;
					context.httpAjaxContext.ajax_rsp_assign_prop("", false, dynavUsuarioidioma_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(dynavUsuarioidioma.Enabled), 5, 0)));
					dynavUsuarioidioma.Name = "vUSUARIOIDIOMA";
					dynavUsuarioidioma.WebTags = "";
					dynavUsuarioidioma.removeAllItems();
					/* Using cursor H00MF2 */
					pr_default.execute(0);
					while ( (pr_default.getStatus(0) != 101) )
					{
						dynavUsuarioidioma.addItem(H00MF2_A876PaisId[0], H00MF2_A861PaisDescripcion[0], 0);
						pr_default.readNext(0);
					}
					pr_default.close(0);
					// An empty or blank language defaults to the first combo item, but only when
					// the cursor returned at least one row; otherwise it stays empty.
					if ( ( dynavUsuarioidioma.ItemCount > 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( AV41UsuarioIdioma)) )
					{
						AV41UsuarioIdioma = dynavUsuarioidioma.getItemValue(1);
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV41UsuarioIdioma", AV41UsuarioIdioma);
					}
					// From here 21 values are read in a fixed sequence that must match the
					// client's request. Most are echoed back with ajax_rsp_assign_attri and then
					// passed to the refresh in the same order.
					AV24TotalAuditoriasOk = (short)(NumberUtil.Val( GetNextPar( ), "."));
					AV25TotalAuditoriasNp = (short)(NumberUtil.Val( GetNextPar( ), "."));
					AV26TotalAuditoriasNr = (short)(NumberUtil.Val( GetNextPar( ), "."));
					AV23TotalAuditoriasPendientes = (short)(NumberUtil.Val( GetNextPar( ), "."));
					// The language read from the request replaces any default picked from the
					// combo above.
					AV41UsuarioIdioma = GetNextPar( );
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV41UsuarioIdioma", AV41UsuarioIdioma);
					ajax_req_read_hidden_sdt(GetNextPar( ), AV28GoogleChartSeries);
					ajax_req_read_hidden_sdt(GetNextPar( ), AV27GoogleChartData);
					// Parsed with "." as the decimal separator and echoed with width 10 and 2
					// decimals, so 12.5 goes back as "12.50".
					A2675CalendarioObtenido = NumberUtil.Val( GetNextPar( ), ".");
					n2675CalendarioObtenido = false;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A2675CalendarioObtenido", StringUtil.LTrim( StringUtil.Str( A2675CalendarioObtenido, 10, 2)));
					A240ClasificacionId = GetNextPar( );
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A240ClasificacionId", A240ClasificacionId);
					A2676CalendarioReporte = GetNextPar( );
					n2676CalendarioReporte = false;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A2676CalendarioReporte", A2676CalendarioReporte);
					A257ClasificacionTipoId = GetNextPar( );
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A257ClasificacionTipoId", A257ClasificacionTipoId);
					A288ComplejoId = GetNextPar( );
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A288ComplejoId", A288ComplejoId);
					A1799UsuarioId = (long)(NumberUtil.Val( GetNextPar( ), "."));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1799UsuarioId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1799UsuarioId), 10, 0)));
					A202CalendarioNotas = GetNextPar( );
					n202CalendarioNotas = false;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A202CalendarioNotas", A202CalendarioNotas);
					// The echoed timestamp uses 12-hour time only when the language property
					// time_fmt is "12"; otherwise it uses 24-hour time.
					A193CalendarioInicio = context.localUtil.ParseDTimeParm( GetNextPar( )) ;
					n193CalendarioInicio = false;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A193CalendarioInicio", context.localUtil.TToC( A193CalendarioInicio, 10, 8, ((StringUtil.StrCmp(context.GetLanguageProperty("time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty("date_fmt")), "/", ":", " "));
					A279ComplejoDescripcion = GetNextPar( );
					n279ComplejoDescripcion = false;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A279ComplejoDescripcion", A279ComplejoDescripcion);
					A1816UsuarioNombreMostrar = GetNextPar( );
					n1816UsuarioNombreMostrar = false;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1816UsuarioNombreMostrar", A1816UsuarioNombreMostrar);
					A1796UsuarioEstatus = GetNextPar( );
					n1796UsuarioEstatus = false;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1796UsuarioEstatus", A1796UsuarioEstatus);
					// Dates are parsed from request parameters and echoed in the "99/99/99"
					// picture.
					AV15FinDate = context.localUtil.ParseDateParm( GetNextPar( ));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15FinDate", context.localUtil.Format(AV15FinDate, "99/99/99"));
					AV33SeleccionRolId = GetNextPar( );
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV33SeleccionRolId", AV33SeleccionRolId);
					AV14InicioDate = context.localUtil.ParseDateParm( GetNextPar( ));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14InicioDate", context.localUtil.Format(AV14InicioDate, "99/99/99"));
					// Validation runs only after every refresh parameter is read, so a rejected
					// call still consumes and echoes all of them.
					setAjaxCallMode();
					if ( ! IsValidAjaxCall( true) )
					{
						GxWebError = 1;
						return  ;
					}
					// The arguments follow the same order as the reads above; reordering either
					// side would pair values with the wrong parameters.
					gxgrGrdplanner_refresh( AV24TotalAuditoriasOk, AV25TotalAuditoriasNp, AV26TotalAuditoriasNr, AV23TotalAuditoriasPendientes, AV41UsuarioIdioma, AV28GoogleChartSeries, AV27GoogleChartData, A2675CalendarioObtenido, A240ClasificacionId, A2676CalendarioReporte, A257ClasificacionTipoId, A288ComplejoId, A1799UsuarioId, A202CalendarioNotas, A193CalendarioInicio, A279ComplejoDescripcion, A1816UsuarioNombreMostrar, A1796UsuarioEstatus, AV15FinDate, AV33SeleccionRolId, AV14InicioDate) ;
					return  ;
				}
				else
				{
					// A plain request is checked with false instead of true. If it passes, the raw
					// first parameter is restored, because on this path it carries the user id and
					// not an encrypted command.
					if ( ! IsValidAjaxCall( false) )
					{
						GxWebError = 1;
						return  ;
					}
					gxfirstwebparm = gxfirstwebparm_bkp;
				}
				if ( ! entryPointCalled )
				{
					// The user id comes from the first parameter and is echoed with width 10.
					AV29UsuarioId = (long)(NumberUtil.Val( gxfirstwebparm, "."));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV29UsuarioId", StringUtil.LTrim( StringUtil.Str( (decimal)(AV29UsuarioId), 10, 0)));
					// When the first parameter is the literal "viewer", the other four page
					// parameters are not read and keep their current values.
					if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") != 0 )
					{
						// The remaining page parameters arrive in this order: bimestre, role id,
						// query type and year. The bimestre and year are echoed with width 4.
						AV32Bimestre = (short)(NumberUtil.Val( GetNextPar( ), "."));
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32Bimestre", StringUtil.LTrim( StringUtil.Str( (decimal)(AV32Bimestre), 4, 0)));
						AV33SeleccionRolId = GetNextPar( );
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV33SeleccionRolId", AV33SeleccionRolId);
						AV40TipoConsulta = GetNextPar( );
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV40TipoConsulta", AV40TipoConsulta);
						AV30Anio = (short)(NumberUtil.Val( GetNextPar( ), "."));
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV30Anio", StringUtil.LTrim( StringUtil.Str( (decimal)(AV30Anio), 4, 0)));
					}
				}
			}
			// The theme is applied on every path that reaches the end, which covers an embedded
			// page whose constructor did not set it.
			context.SetTheme("GeneXusX");
		}

	}

}
