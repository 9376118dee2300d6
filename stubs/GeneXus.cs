// Stand-in for the GeneXus .NET runtime, which no registry here serves: only the types and members
// that src/ calls. No DBMS stands behind the data stores: a data store's server time is this
// machine's clock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
namespace GeneXus.Application {
   public interface IGxContext
   {
      int Gx_err { get; set; }
      IGxDataStore GetDataStore( String name );
      void SetDefaultTheme( String theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      internal readonly Dictionary<String, IGxDataStore> dataStores = new Dictionary<String, IGxDataStore>();
      private String theme ;

      public int Gx_err { get; set; }

      public IGxDataStore GetDataStore( String name )
      {
         return dataStores[name] ;
      }

      public void SetDefaultTheme( String theme )
      {
         this.theme = theme;
      }

      public void SetSubmitInitialConfig( IGxContext context )
      {
         theme = ((GxContext)context).theme;
      }

      public void CloseConnections( )
      {
         // No DBMS stands behind the data stores, so no connection is open; the context stays usable.
      }
   }

}

namespace GeneXus.Procedure {
   public abstract class GXProcedure
   {
      protected IGxContext context ;
      protected bool IsMain ;

      public abstract void initialize( );

      public abstract void cleanup( );

      protected void exitApplication( )
      {
         // A library has no application of its own to end; the caller goes on.
      }

      protected WaitCallback PropagateCulture( WaitCallback action )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         CultureInfo uiCulture = CultureInfo.CurrentUICulture;
         return state => {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
            action(state);
         };
      }
   }

}

namespace GeneXus.Data {
   public interface IGxDataStore
   {
      DateTime ServerNow( );
   }

}

namespace GeneXus.Data.ADO {
   public class GxDataStore : IGxDataStore
   {
      public DateTime ServerNow( )
      {
         return DateTime.Now ;
      }
   }

}

namespace GeneXus.Data.NTier {
   public static class DataStoreUtil
   {
      // The data stores that this project's procedures ask for.
      public static void LoadDataStores( IGxContext context )
      {
         ((GxContext)context).dataStores["Default"] = new GxDataStore();
         ((GxContext)context).dataStores["AFPrivado"] = new GxDataStore();
      }
   }

   public interface IDataStoreProvider
   {
      DateTime ServerNow( );
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      private IGxDataStore dataStore ;

      /// <summary>
      /// The helper and parms are ignored here and the store is always the one named Default, while
      /// the GeneXus runtime takes the store's name from the helper.
      /// </summary>
      public DataStoreProvider( IGxContext context ,
                                IDataStoreHelper helper ,
                                Object[][] parms )
      {
         dataStore = context.GetDataStore("Default");
      }

      public DateTime ServerNow( )
      {
         return dataStore.ServerNow() ;
      }
   }

   public interface IDataStoreHelper
   {
   }

   public class DataStoreHelperBase
   {
   }

   public interface ICursor
   {
   }

   public interface IFieldGetter
   {
   }

   public interface IFieldSetter
   {
   }

}

namespace GeneXus.Data.NTier.ADO {
   public class Cursor : GeneXus.Data.NTier.ICursor
   {
   }

   public class CursorDef
   {
   }

}

namespace GeneXus.Utils {
   public static class StringUtil
   {
      public static String Trim( String s )
      {
         return s.Trim(' ') ;
      }

      public static String Str( decimal value ,
                                int length ,
                                int decimals )
      {
         return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length) ;
      }

      public static int StrCmp( String a ,
                                String b )
      {
         return String.CompareOrdinal(a, b) ;
      }
   }

   public static class DateTimeUtil
   {
      public static int Day( DateTime d ) { return d.Day ; }

      public static int Month( DateTime d ) { return d.Month ; }

      public static int Year( DateTime d ) { return d.Year ; }

      public static int Hour( DateTime d ) { return d.Hour ; }

      public static int Minute( DateTime d ) { return d.Minute ; }

      public static int Second( DateTime d ) { return d.Second ; }

      public static DateTime ServerNow( IGxContext context ,
                                        GeneXus.Data.NTier.IDataStoreProvider provider )
      {
         return provider.ServerNow() ;
      }
   }

   public static class NumberUtil
   {
      public static double Random( )
      {
         return System.Random.Shared.NextDouble() ;
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( String source ,
                                         Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }

}
