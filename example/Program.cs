using System;
using System.Globalization;
namespace GeneXus.Programs {
   // A caller: prints the digit string for a date-time and TIPO, then a new id.
   public class Program
   {
      public static void Main( String[] args )
      {
         DateTime fecha_hora = DateTime.Parse(args[0], CultureInfo.InvariantCulture);
         Console.WriteLine(new prc_cws_cadena_fechahora().executeUdp(fecha_hora, args[1]));
         Console.WriteLine(new aprc_cws_retornar_id().executeUdp());
      }
   }

}
