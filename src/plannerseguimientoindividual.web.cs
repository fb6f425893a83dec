/*
 * Serves the individual planner tracking web panel for one HTTP request. Unless the request is an
 * ajax call, webExecute runs the once-only PAMF2 setup, WSMF2 for reset and event dispatch, and
 * WEMF2 for refresh and closing the page. PAMF2 saves the incoming parameters into the wcpO
 * fields, from which WBMF0 rebuilds the form's post URL, and fills the language combo. Markup
 * comes from nested wb_table methods: each start method opens its table and calls the inner one,
 * and each method ending in e closes what is still open and returns control outward.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class plannerseguimientoindividual : GXHttpHandler, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// isAjaxCallMode is checked again after each step, so a step that turns the request into an
      /// ajax call stops full-page rendering; WSMF2 also needs GxWebError to be 0. cleanup runs on
      /// every path.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
         INITWEB( ) ;
         if ( ! isAjaxCallMode( ) )
         {
            PAMF2( ) ;
            if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
            {
               WSMF2( ) ;
               if ( ! isAjaxCallMode( ) )
               {
                  WEMF2( ) ;
               }
            }
         }
         cleanup();
      }

      protected void PAMF2( )
      {
         // nDonePA makes this block run once per instance, even if PAMF2 is called again.
         if ( nDonePA == 0 )
         {
            // Snapshot of the parameters as received; WBMF0 builds the post URL from these copies,
            // so later changes to the live fields do not change where the form posts.
            wcpOAV29UsuarioId = AV29UsuarioId;
            wcpOAV32Bimestre = AV32Bimestre;
            wcpOAV33SeleccionRolId = AV33SeleccionRolId;
            wcpOAV40TipoConsulta = AV40TipoConsulta;
            wcpOAV30Anio = AV30Anio;
            dynload_actions( ) ;
            nDonePA = 1;
         }
      }

      protected void dynload_actions( )
      {
         // The combo is emptied before loading, so calling this again, as dyncall does, does not
         // duplicate items.
         dynavUsuarioidioma.Name = "vUSUARIOIDIOMA";
         dynavUsuarioidioma.WebTags = "";
         dynavUsuarioidioma.removeAllItems();
         /* Using cursor H00MF3 */
         pr_default.execute(1);
         while ( (pr_default.getStatus(1) != 101) )
         {
            dynavUsuarioidioma.addItem(H00MF3_A876PaisId[0], H00MF3_A861PaisDescripcion[0], 0);
            pr_default.readNext(1);
         }
         pr_default.close(1);
         // The language gets a default only when it is blank after RTrim and there is at least one
         // option; with no rows it stays blank. getItemValue(1) takes the item at position 1, and
         // AssignAttri sends the new value to the client.
         if ( ( dynavUsuarioidioma.ItemCount > 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( AV41UsuarioIdioma)) )
         {
            AV41UsuarioIdioma = dynavUsuarioidioma.getItemValue(1);
            AssignAttri("", false, "AV41UsuarioIdioma", AV41UsuarioIdioma);
         }
         /* End function dynload_actions */
      }

      /// <summary>
      /// Ajax refresh of the language combo: rebuilds its items and returns the whole combo in the
      /// response; any other event name does nothing.
      /// </summary>
      protected void dyncall( string AjaxEvtName )
      {
         if ( StringUtil.StrCmp(AjaxEvtName, "vUSUARIOIDIOMA") == 0 )
         {
            dynload_actions( ) ;
            context.httpAjaxContext.ajax_rsp_assign_combo(dynavUsuarioidioma_Internalname, dynavUsuarioidioma);
         }
      }

      protected void gxnrGrdplanner_newrow( short nRC_Grdplanner ,
                                            short nGXsfl_31_idx ,
                                            string sGXsfl_31_idx )
      {
         // Each row's control names are the base names plus the sGXsfl_31_idx suffix, which gives
         // every grid row distinct control ids.
         this.nGXsfl_31_idx = nGXsfl_31_idx;
         this.sGXsfl_31_idx = sGXsfl_31_idx;
         edtavGrdusuarionombremostrar_Internalname = "vGRDUSUARIONOMBREMOSTRAR_"+sGXsfl_31_idx;
         edtavGrdcomplejoid_Internalname = "vGRDCOMPLEJOID_"+sGXsfl_31_idx;
         edtavGrdcomplejodescripcion_Internalname = "vGRDCOMPLEJODESCRIPCION_"+sGXsfl_31_idx;
         edtavGrdclasificaciontipodescripcion_Internalname = "vGRDCLASIFICACIONTIPODESCRIPCION_"+sGXsfl_31_idx;
         edtavGrdfechavarchar_Internalname = "vGRDFECHAVARCHAR_"+sGXsfl_31_idx;
         edtavGrdtotal_Internalname = "vGRDTOTAL_"+sGXsfl_31_idx;
         // Nothing here changes this.nGXsfl_31_idx, so the loop ends only if sendrow_312 advances
         // it past nRC_Grdplanner.
         while ( this.nGXsfl_31_idx <= nRC_Grdplanner )
         {
            sendrow_312( ) ;
         }
         // The grid container is sent once, after all the rows have been written.
         context.httpAjaxContext.ajax_rsp_assign_grid("_Grdplanner", GrdplannerContainer);
         /* End function gxnrGrdplanner_newrow */
      }

      protected void gxgrGrdplanner_refresh( int AV24TotalAuditoriasOk ,
                                             int AV25TotalAuditoriasNp ,
                                             int AV26TotalAuditoriasNr ,
                                             int AV23TotalAuditoriasPendientes ,
                                             string AV41UsuarioIdioma ,
                                             SdtGoogleChart_Series AV28GoogleChartSeries ,
                                             SdtGoogleChart AV27GoogleChartData ,
                                             decimal A2675CalendarioObtenido ,
                                             string A240ClasificacionId ,
                                             string A2676CalendarioReporte ,
                                             string A257ClasificacionTipoId ,
                                             string A288ComplejoId ,
                                             long A1799UsuarioId ,
                                             string A202CalendarioNotas ,
                                             DateTime A193CalendarioInicio ,
                                             string A279ComplejoDescripcion ,
                                             string A1816UsuarioNombreMostrar ,
                                             string A1796UsuarioEstatus ,
                                             DateTime AV15FinDate ,
                                             string AV33SeleccionRolId ,
                                             DateTime AV14InicioDate )
      {
         // The parameters have the same names as the fields, so this. is needed to store the
         // client's values before RFMF2 runs on them.
         this.AV24TotalAuditoriasOk = AV24TotalAuditoriasOk;
         this.AV25TotalAuditoriasNp = AV25TotalAuditoriasNp;
         this.AV26TotalAuditoriasNr = AV26TotalAuditoriasNr;
         this.AV23TotalAuditoriasPendientes = AV23TotalAuditoriasPendientes;
         this.AV41UsuarioIdioma = AV41UsuarioIdioma;
         this.AV28GoogleChartSeries = AV28GoogleChartSeries;
         this.AV27GoogleChartData = AV27GoogleChartData;
         this.A2675CalendarioObtenido = A2675CalendarioObtenido;
         this.A240ClasificacionId = A240ClasificacionId;
         this.A2676CalendarioReporte = A2676CalendarioReporte;
         this.A257ClasificacionTipoId = A257ClasificacionTipoId;
         this.A288ComplejoId = A288ComplejoId;
         this.A1799UsuarioId = A1799UsuarioId;
         this.A202CalendarioNotas = A202CalendarioNotas;
         this.A193CalendarioInicio = A193CalendarioInicio;
         this.A279ComplejoDescripcion = A279ComplejoDescripcion;
         this.A1816UsuarioNombreMostrar = A1816UsuarioNombreMostrar;
         this.A1796UsuarioEstatus = A1796UsuarioEstatus;
         this.AV15FinDate = AV15FinDate;
         this.AV33SeleccionRolId = AV33SeleccionRolId;
         this.AV14InicioDate = AV14InicioDate;
         RFMF2( ) ;
         // Chart data is sent after RFMF2, so the client gets the values as they stand after the
         // refresh.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV27GoogleChartData", this.AV27GoogleChartData);
         /* End function gxgrGrdplanner_refresh */
      }

      protected void STARTMF2( )
      {
         // Resetting wbLoad lets WBMF0 write the page head and form again; wjLoc, nUserReturn and
         // wbErr are the conditions EVTMF2 checks before it dispatches.
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         context.wjLoc = "";
         context.nUserReturn = 0;
         wbErr = false;
         STRUPMF0( ) ;
      }

      protected void WSMF2( )
      {
         STARTMF2( ) ;
         EVTMF2( ) ;
      }

      protected void EVTMF2( )
      {
         // Events are read only from POST requests, and only when no redirect location is set,
         // nUserReturn is not 1 and no error is flagged.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) && ! wbErr )
            {
               /* Read Web Panel buttons. */
               sEvt = cgiGet( "_EventName");
               if ( StringUtil.StrCmp(sEvt, "'ACTUALIZAR'") == 0 )
               {
                  /* Execute user event: 'Actualizar' */
                  E11MF2 ();
               }
            }
         }
      }

      protected void WEMF2( )
      {
         // Rfr0gs is set before RFMF2 runs.
         Rfr0gs = true;
         RFMF2( ) ;
         RenderHtmlCloseFormMF2( ) ;
      }

      protected void RenderHtmlCloseFormMF2( )
      {
         /* Send hidden variables. */
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV27GoogleChartData", AV27GoogleChartData);
         }
         else
         {
            GxWebStd.gx_hidden_field( context, "vGOOGLECHARTDATA", AV27GoogleChartData.ToJSonString( ));
         }
         /* Send saved values. */
         GxWebStd.gx_hidden_field( context, "nRC_Grdplanner", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_Grdplanner), 4, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Width", StringUtil.RTrim( Googlecharts1_Width));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Height", StringUtil.RTrim( Googlecharts1_Height));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Type", StringUtil.RTrim( Googlecharts1_Type));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Mode", StringUtil.RTrim( Googlecharts1_Mode));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Title", StringUtil.RTrim( Googlecharts1_Title));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Xtitle", StringUtil.RTrim( Googlecharts1_Xtitle));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Ytitle", StringUtil.RTrim( Googlecharts1_Ytitle));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Selectedcategoryname", StringUtil.RTrim( Googlecharts1_Selectedcategoryname));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Selectedseriesname", StringUtil.RTrim( Googlecharts1_Selectedseriesname));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Selectedseriesvalue", StringUtil.LTrim( StringUtil.NToC( (decimal)(Googlecharts1_Selectedseriesvalue), 9, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Axiscolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(Googlecharts1_Axiscolor), 9, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Backgroundcolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(Googlecharts1_Backgroundcolor), 9, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Focusbordercolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(Googlecharts1_Focusbordercolor), 9, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Is3d", StringUtil.RTrim( Googlecharts1_Is3d));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Isstacked", StringUtil.RTrim( Googlecharts1_Isstacked));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Legend", StringUtil.RTrim( Googlecharts1_Legend));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Legendbackgroundcolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(Googlecharts1_Legendbackgroundcolor), 9, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Legendtextcolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(Googlecharts1_Legendtextcolor), 9, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Reverseaxis", StringUtil.RTrim( Googlecharts1_Reverseaxis));
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Titlecolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(Googlecharts1_Titlecolor), 9, 0, ".", "")));
         // The boolean is written as the literal text true or false.
         GxWebStd.gx_hidden_field( context, "GOOGLECHARTS1_Visible", (Googlecharts1_Visible ? "true" : "false"));
         GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
         // _EventName is written empty, so a later post carries no event unless the button sets
         // one.
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         // Closes the form and body opened in WBMF0 and the html document begun by the header
         // call.
         context.WriteHtmlTextNl( "</form>") ;
         context.WriteHtmlTextNl( "</body>") ;
         context.WriteHtmlTextNl( "</html>") ;
      }

      protected void WBMF0( )
      {
         // Head, body and form tag are written only while wbLoad is false; wb_table1_2_MF2e sets
         // it to true, so a later pass runs the table chain without writing them again.
         if ( ! wbLoad )
         {
            GxWebStd.gx_html_headers( context, Form);
            FormProcess = "";
            context.WriteHtmlText( "<body"+FormProcess+">") ;
            // The form posts back to this page with the five saved parameters in this order: user
            // id (10 digits), Bimestre (4 digits), role id, query type and year (4 digits).
            sDynURL = formatLink("plannerseguimientoindividual.aspx", new object[] {StringUtil.LTrimStr( (decimal)(wcpOAV29UsuarioId), 10, 0),StringUtil.LTrimStr( (decimal)(wcpOAV32Bimestre), 4, 0),StringUtil.RTrim( wcpOAV33SeleccionRolId),StringUtil.RTrim( wcpOAV40TipoConsulta),StringUtil.LTrimStr( (decimal)(wcpOAV30Anio), 4, 0)});
            context.WriteHtmlTextNl( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" action=\""+sDynURL+"\">") ;
            GxWebStd.gx_msg_list( context);
            wb_table1_2_MF2( true) ;
         }
         else
         {
            // With false the nested table methods still run through their chain but write no
            // markup.
            wb_table1_2_MF2( false) ;
         }
      }

      protected void wb_table1_2_MF2e( bool wbgen )
      {
         // Set whatever wbgen is, which marks the page as loaded for later WBMF0 calls.
         wbLoad = true;
      }

      /// <summary>
      /// Opens table 3 and its first cell, then hands off to table 5; wb_table5_11_MF2e writes the
      /// rest of table 3.
      /// </summary>
      protected void wb_table3_8_MF2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable3_Internalname, tblTable3_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            wb_table5_11_MF2( true) ;
         }
         else
         {
            wb_table5_11_MF2( false) ;
         }
      }

      protected void wb_table5_11_MF2e( bool wbgen )
      {
         // Runs once table 5 is closed: ends its cell, adds a row holding the chart container, and
         // closes table 3.
         if ( wbgen )
         {
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td style=\""+"text-align:"+context.GetCssProperty( "Align", "center")+"\">") ;
            /* User Defined Control */
            context.WriteHtmlText( "<div id=\""+Googlecharts1_Internalname+"Container\" data-gx-uc=\""+Googlecharts1_Internalname+"\" data-gx-data=\"vGOOGLECHARTDATA\"></div>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            /* End of table */
            context.WriteHtmlText( "</table>") ;
            wb_table3_8_MF2e( true) ;
         }
         else
         {
            wb_table3_8_MF2e( false) ;
         }
      }

      /// <summary>
      /// Writes the summary label and the refresh button in one row, closes table 5 and continues
      /// through its e method.
      /// </summary>
      protected void wb_table5_11_MF2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable5_Internalname, tblTable5_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxtresumen_Internalname, lblTxtresumen_Caption, "TextBlock");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Button */
            bttBtnactualizar_Jsonclick = "gx.evt.execEvt(\"'ACTUALIZAR'\");";
            GxWebStd.gx_button_ctrl( context, bttBtnactualizar_Internalname, context.GetMessage( "Actualizar", ""), bttBtnactualizar_Visible, bttBtnactualizar_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            /* End of table */
            context.WriteHtmlText( "</table>") ;
            wb_table5_11_MF2e( true) ;
         }
         else
         {
            wb_table5_11_MF2e( false) ;
         }
      }

      /// <summary>
      /// Wraps the variables table in table 4; closing runs back through wb_table6_53_MF2e to
      /// wb_table4_50_MF2e.
      /// </summary>
      protected void wb_table4_50_MF2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable4_Internalname, tblTable4_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            wb_table6_53_MF2( true) ;
         }
         else
         {
            wb_table6_53_MF2( false) ;
         }
      }

      protected void wb_table6_53_MF2e( bool wbgen )
      {
         if ( wbgen )
         {
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            /* End of table */
            context.WriteHtmlText( "</table>") ;
            wb_table4_50_MF2e( true) ;
         }
         else
         {
            wb_table4_50_MF2e( false) ;
         }
      }

      protected void wb_table6_53_MF2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            // A hidden variables table is still written with display:none, so its fields remain in
            // the page markup.
            if ( tblTblvariables_Visible == 0 )
            {
               sStyleString = sStyleString + "display:none;";
            }
            GxWebStd.gx_table_start( context, tblTblvariables_Internalname, tblTblvariables_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavIniciodate_Internalname, context.localUtil.Format(AV14InicioDate, "99/99/99"), 8, 1, edtavIniciodate_Enabled, edtavIniciodate_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavFindate_Internalname, context.localUtil.Format(AV15FinDate, "99/99/99"), 8, 1, edtavFindate_Enabled, edtavFindate_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavUsuarioid_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV29UsuarioId), 10, 0, ".", "")), 10, 1, edtavUsuarioid_Enabled, edtavUsuarioid_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavSeleccionrolid_Internalname, StringUtil.RTrim( AV33SeleccionRolId), 20, 1, edtavSeleccionrolid_Enabled, edtavSeleccionrolid_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavDiaconsulta_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV34DiaConsulta), 4, 0, ".", "")), 4, 1, edtavDiaconsulta_Enabled, edtavDiaconsulta_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavAnio_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV30Anio), 4, 0, ".", "")), 4, 1, edtavAnio_Enabled, edtavAnio_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavBimestre_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV32Bimestre), 4, 0, ".", "")), 4, 1, 1, edtavBimestre_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavTipoconsulta_Internalname, StringUtil.RTrim( AV40TipoConsulta), 20, 1, edtavTipoconsulta_Enabled, edtavTipoconsulta_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavMes_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV31Mes), 4, 0, ".", "")), 4, 1, edtavMes_Enabled, edtavMes_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Dynamic combo box */
            dynavUsuarioidioma.CurrentValue = StringUtil.RTrim( AV41UsuarioIdioma);
            GxWebStd.gx_combobox_ctrl( context, dynavUsuarioidioma, dynavUsuarioidioma_Internalname, dynavUsuarioidioma.CurrentValue, 1, dynavUsuarioidioma_Jsonclick);
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            /* End of table */
            context.WriteHtmlText( "</table>") ;
            wb_table6_53_MF2e( true) ;
         }
         else
         {
            wb_table6_53_MF2e( false) ;
         }
      }
   }
}
