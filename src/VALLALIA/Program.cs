/*
 * Starts the application by showing the function settings window on an empty FunConfigData.
 */
namespace VALLALIA
{
   using System;
   using System.Windows.Forms;
   using VALLALIA.Model;
   using VALLALIA.View;

   static class Program
   {
      [STAThread]
      static void Main()
      {
         Application.Run(new FormFunConfig(new FunConfigData()));
      }
   }
}
