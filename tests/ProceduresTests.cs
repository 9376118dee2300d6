/*
 * Runs both procedures through execute, executeUdp and executeSubmit, once with a context the
 * procedure builds itself and once with a caller's context from CallerContext, and checks the
 * digit strings they return.
 */
using System;
using System.Globalization;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using Xunit;
namespace GeneXus.Programs {
   public class ProceduresTests
   {
      /// <summary>
      /// LoadDataStores has to run first, because GetDataStore indexes the dictionary and throws on
      /// a name that was never registered.
      /// </summary>
      private static IGxContext CallerContext( )
      {
         IGxContext context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         return context ;
      }

      /// <summary>
      /// For 2024-03-05 09:07:03, "T" pads each part to two digits: 05 03 2024 09 07 03. "F" stops
      /// after the year, and lowercase "t" matches neither, so it gives an empty string.
      /// </summary>
      [Theory]
      [InlineData("T", "05032024090703")]
      [InlineData("F", "05032024")]
      [InlineData("t", "")]
      public void CadenaFechahora_gives_each_TIPO_its_string_with_single_digits_padded( String tipo ,
                                                                                       String expected )
      {
         new prc_cws_cadena_fechahora().execute( new DateTime(2024, 3, 5, 9, 7, 3), tipo, out String fecha_hoy);
         Assert.Equal(expected, fecha_hoy);
      }

      [Fact]
      public void CadenaFechahora_with_a_callers_context_leaves_two_digit_parts_as_they_are( )
      {
         Assert.Equal("25122024235948", new prc_cws_cadena_fechahora(CallerContext()).executeUdp( new DateTime(2024, 12, 25, 23, 59, 48), "T"));
      }

      [Fact]
      public void RetornarId_is_the_server_time_string_followed_by_1_to_7_random_digits( )
      {
         // Cut to whole seconds because the id's 14-digit prefix has no fraction, so an id from
         // the same second still parses at or after before.
         DateTime before = new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);
         new aprc_cws_retornar_id().execute( out String id);
         String udpId = new aprc_cws_retornar_id(CallerContext()).executeUdp( );
         DateTime after = DateTime.Now;
         foreach ( String each in new String[] { id, udpId } )
         {
            Assert.Matches("^[0-9]{15,21}$", each);
            Assert.InRange(DateTime.ParseExact(each.Substring(0, 14), "ddMMyyyyHHmmss", CultureInfo.InvariantCulture), before, after);
         }
      }

      [Fact]
      public void Submitted_procedures_run_on_the_pool_to_their_end( )
      {
         // A queued run that throws ends the test process, which fails the run.
         long done = ThreadPool.CompletedWorkItemCount;
         new prc_cws_cadena_fechahora().executeSubmit( DateTime.Now, "T", out String fecha_hoy);
         new aprc_cws_retornar_id().executeSubmit( out String id);
         // Waits up to 5000 ms for two more completed pool items. SpinUntil gives false on
         // timeout, which fails the assert.
         Assert.True(SpinWait.SpinUntil(() => ThreadPool.PendingWorkItemCount == 0 && ThreadPool.CompletedWorkItemCount >= done + 2, 5000));
      }
   }

}
