/*
 * Builds a text identifier from the server's current date and time followed by a random number.
 * Each public entry point clears the output, calls initialize to create the data store provider,
 * then runs executePrivate. executePrivate asks prc_cws_cadena_fechahora for the timestamp digits
 * under the shared context and appends the trimmed random digits. The companion helper class
 * defines no cursors, so pr_default serves here only to read the server time.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class aprc_cws_retornar_id : GXProcedure
   {
      public aprc_cws_retornar_id( )
      {
         // Parameterless construction owns a fresh context, so IsMain is set and cleanup will
         // close that context's connections.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Construction with a caller's context shares it, and because IsMain is false, cleanup
      /// leaves the caller's connections open.
      /// </summary>
      public aprc_cws_retornar_id( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( out String aP0_Gx_Id )
      {
         this.Gx_Id = "" ;
         // initialize must run before executePrivate, because it creates pr_default, which
         // executePrivate needs to read the server time.
         initialize();
         executePrivate();
         aP0_Gx_Id=this.Gx_Id;
      }

      public String executeUdp( )
      {
         execute(out aP0_Gx_Id);
         return Gx_Id ;
      }

      public void executeSubmit( out String aP0_Gx_Id )
      {
         aprc_cws_retornar_id objaprc_cws_retornar_id;
         objaprc_cws_retornar_id = new aprc_cws_retornar_id();
         objaprc_cws_retornar_id.Gx_Id = "" ;
         objaprc_cws_retornar_id.context.SetSubmitInitialConfig(context);
         objaprc_cws_retornar_id.initialize();
         // The queued instance gets its own context, configured from this one, and is initialized
         // before queuing, so it runs apart from the caller.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objaprc_cws_retornar_id);
         aP0_Gx_Id=this.Gx_Id;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((aprc_cws_retornar_id)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         // The random value is scaled by 10,000,000, and the cast to long drops any fraction.
         AV8Id = (long)(NumberUtil.Random( )*10000000);
         GXt_char1 = Gx_Id;
         // Type "T" asks for day, month, year, hour, minute and second as one digit string.
         // Passing context makes the callee share it, so the callee's cleanup leaves these
         // connections open.
         new prc_cws_cadena_fechahora(context ).execute( DateTimeUtil.ServerNow( context, pr_default), "T", out  GXt_char1) ;
         Gx_Id = GXt_char1;
         // Str with width 18 and no decimals pads with spaces, which Trim removes, so the random
         // part varies in length. For example, a random value of 42 appends "42", while 1234567
         // appends "1234567".
         Gx_Id = StringUtil.Trim( Gx_Id) + StringUtil.Trim( StringUtil.Str( (decimal)(AV8Id), 18, 0));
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

      public override void initialize( )
      {
         GXt_char1 = "";
         pr_default = new DataStoreProvider(context, new aprc_cws_retornar_id__default(),
            new Object[][] {
            }
         );
         context.Gx_err = 0;
      }

      private long AV8Id ;
      private String GXt_char1 ;
      private String Gx_Id ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private String aP0_Gx_Id ;
   }

   /// <summary>
   /// Data store helper with no cursors: getCursors returns an empty array, and the result and
   /// parameter switches have no cases.
   /// </summary>
   public class aprc_cws_retornar_id__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      /// <summary>
      /// Static, so it is shared by all instances and filled once, on the first call to
      /// cursorDefinitions.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
      }
   }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
      }
   }

}

}
