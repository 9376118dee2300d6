/*
 * Formats a DateTime as a digit string of day, month and year, optionally followed by hour, minute
 * and second. execute copies the inputs into fields, clears the output, runs initialize and then
 * executePrivate. executePrivate splits the value into parts, pads each two-digit part with a zero
 * and joins the parts according to the type code. Type "T" yields fourteen digits for a four-digit
 * year, "F" yields only the first eight, and any other code leaves the result empty. executeSubmit
 * does the same work on a separate instance queued to the thread pool.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prc_cws_cadena_fechahora : GXProcedure
   {
      public prc_cws_cadena_fechahora( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Shares the caller's context, as when aprc_cws_retornar_id calls this procedure, and with
      /// IsMain false, cleanup skips closing connections.
      /// </summary>
      public prc_cws_cadena_fechahora( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( DateTime aP0_Fecha_hora ,
                           String aP1_TIPO ,
                           out String aP2_FECHA_HOY )
      {
         this.AV14Fecha_hora = aP0_Fecha_hora;
         this.AV20TIPO = aP1_TIPO;
         // Cleared so that a type other than "T" or "F" returns an empty string rather than text
         // left from an earlier call on this instance.
         this.AV15FECHA_HOY = "" ;
         initialize();
         executePrivate();
         aP2_FECHA_HOY=this.AV15FECHA_HOY;
      }

      public String executeUdp( DateTime aP0_Fecha_hora ,
                                String aP1_TIPO )
      {
         execute(aP0_Fecha_hora, aP1_TIPO, out aP2_FECHA_HOY);
         return AV15FECHA_HOY ;
      }

      public void executeSubmit( DateTime aP0_Fecha_hora ,
                                 String aP1_TIPO ,
                                 out String aP2_FECHA_HOY )
      {
         prc_cws_cadena_fechahora objprc_cws_cadena_fechahora;
         objprc_cws_cadena_fechahora = new prc_cws_cadena_fechahora();
         objprc_cws_cadena_fechahora.AV14Fecha_hora = aP0_Fecha_hora;
         objprc_cws_cadena_fechahora.AV20TIPO = aP1_TIPO;
         objprc_cws_cadena_fechahora.AV15FECHA_HOY = "" ;
         objprc_cws_cadena_fechahora.context.SetSubmitInitialConfig(context);
         objprc_cws_cadena_fechahora.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objprc_cws_cadena_fechahora);
         aP2_FECHA_HOY=this.AV15FECHA_HOY;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prc_cws_cadena_fechahora)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         AV13DAY = (short)(DateTimeUtil.Day( AV14Fecha_hora));
         AV18MONTH = (short)(DateTimeUtil.Month( AV14Fecha_hora));
         AV21YEAR = (short)(DateTimeUtil.Year( AV14Fecha_hora));
         AV16HOUR = (short)(DateTimeUtil.Hour( AV14Fecha_hora));
         AV17MINUT = (short)(DateTimeUtil.Minute( AV14Fecha_hora));
         AV19SECOND = (short)(DateTimeUtil.Second( AV14Fecha_hora));
         // Values below 10 get a leading zero, so each part is two characters: day 5 becomes "05",
         // while day 17 stays "17". Str with width 2 and no decimals pads with spaces, which Trim
         // strips before the zero is added.
         AV8CAR_DIA = ((AV13DAY<10) ? "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV13DAY), 2, 0)) : StringUtil.Trim( StringUtil.Str( (decimal)(AV13DAY), 2, 0)));
         AV10CAR_MES = ((AV18MONTH<10) ? "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV18MONTH), 2, 0)) : StringUtil.Trim( StringUtil.Str( (decimal)(AV18MONTH), 2, 0)));
         AV9CAR_HORA = ((AV16HOUR<10) ? "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV16HOUR), 2, 0)) : StringUtil.Trim( StringUtil.Str( (decimal)(AV16HOUR), 2, 0)));
         AV11CAR_MINUTO = ((AV17MINUT<10) ? "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV17MINUT), 2, 0)) : StringUtil.Trim( StringUtil.Str( (decimal)(AV17MINUT), 2, 0)));
         AV12CAR_SEGUNDO = ((AV19SECOND<10) ? "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV19SECOND), 2, 0)) : StringUtil.Trim( StringUtil.Str( (decimal)(AV19SECOND), 2, 0)));
         // Only the codes "T" and "F" set the output. With "T", the time parts follow the year, so
         // hour 9, minute 7 and second 3 append "090703".
         if ( StringUtil.StrCmp(AV20TIPO, "T") == 0 )
         {
            // The year is trimmed but not zero-padded, so a year below 1000 gives a shorter string
            // than fourteen digits.
            AV15FECHA_HOY = AV8CAR_DIA + AV10CAR_MES + StringUtil.Trim( StringUtil.Str( (decimal)(AV21YEAR), 4, 0)) + AV9CAR_HORA + AV11CAR_MINUTO + AV12CAR_SEGUNDO;
         }
         else if ( StringUtil.StrCmp(AV20TIPO, "F") == 0 )
         {
            AV15FECHA_HOY = AV8CAR_DIA + AV10CAR_MES + StringUtil.Trim( StringUtil.Str( (decimal)(AV21YEAR), 4, 0));
         }
         // cleanup runs after the output is set, and execute copies AV15FECHA_HOY to its out
         // parameter only after this method returns.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Only the padded part strings are reset here, since the numeric parts are overwritten on
      /// each run before they are read.
      /// </summary>
      public override void initialize( )
      {
         AV8CAR_DIA = "";
         AV10CAR_MES = "";
         AV9CAR_HORA = "";
         AV11CAR_MINUTO = "";
         AV12CAR_SEGUNDO = "";
         context.Gx_err = 0;
      }

      private short AV13DAY ;
      private short AV18MONTH ;
      private short AV21YEAR ;
      private short AV16HOUR ;
      private short AV17MINUT ;
      private short AV19SECOND ;
      private DateTime AV14Fecha_hora ;
      private String AV20TIPO ;
      private String AV15FECHA_HOY ;
      private String AV8CAR_DIA ;
      private String AV10CAR_MES ;
      private String AV9CAR_HORA ;
      private String AV11CAR_MINUTO ;
      private String AV12CAR_SEGUNDO ;
      private String aP2_FECHA_HOY ;
   }

}
